/*
 * Gives a compressor model's name, which is the enum member name.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    /// <summary>
    /// 圧縮機の型式
    /// </summary>
    public class CompressorModel
    {
        /// <summary>型式名(列挙子の名前が型式名)</summary>
        public string ToName(eCompressorModel model)
        {
            // Enum.ToString returns the member name, or the number as text for a value with no
            // named member.
            return model.ToString();
        }
    }
}
