/*
 * Default test-run strings served through one shared instance, where every property returns
 * string.Empty.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    /// <summary>
    /// 試運転支援の既定文字列(文字列はツリーにないため、どの項目も空の文字列)
    /// </summary>
    internal sealed class DefaultStringResources
    {
        /// <summary>
        /// The instance is created once when the type is initialised and exposed read-only, so all
        /// callers share it.
        /// </summary>
        public static DefaultStringResources Instance { get; } = new DefaultStringResources();

        public string CharacterSetCode => string.Empty;
        public string Csv => string.Empty;
        public string Infinity => string.Empty;
        public string Minus => string.Empty;
        public string Ng => string.Empty;
        public string Ok => string.Empty;
        public string PM => string.Empty;
        public string Plus => string.Empty;
    }
}
