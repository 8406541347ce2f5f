/*
 * Turns a contact's function number into its category and display texts.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class OldCdContact
    {
        /// <summary>VDの機能区分は機能番号の負数です(入力1～4、出力6～8)。</summary>
        public FunctionCategory FunctionNumberToFuncCategory()
        {
            // Example: function number 6 gives category value -6. A number without a matching
            // member gives an unnamed value, and FunctionToString then shows that number.
            return (FunctionCategory)(-FunctionNumber);
        }

        public string FunctionToString()
        {
            return FunctionNumberToFuncCategory().ToString();
        }

        public string FunctionIOCategoryToString()
        {
            // Input is tested first. A number that is valid as neither input nor output gives an
            // empty string.
            return IsValidInputFunctionNumber(FunctionNumber) ? Resources.Input : IsValidOutputFunctionNumber(FunctionNumber) ? Resources.Output : string.Empty;
        }
    }
}
