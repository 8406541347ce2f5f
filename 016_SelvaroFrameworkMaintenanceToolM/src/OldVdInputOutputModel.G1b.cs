/*
 * Adds display helpers to the VD input/output model: an empty state text before any read, a filter
 * for contacts that have neither a valid input nor a valid output function number, and a
 * comparison for sorting by function number.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class OldVdInputOutputModel
    {
        public int SlotNumber { get; set; }
        public int ContactNumber { get; set; }
        public OldCdContact Contact { get; set; }
        public ContactState State { get; set; }

        /// <summary>未読み込み(None)は空欄です。</summary>
        public string StateToString()
        {
            // Any other state shows its enum member name.
            return State == ContactState.None ? string.Empty : State.ToString();
        }

        /// <summary>入力(1～4)・出力(6～8)のどちらの機能番号でもない接点は表示しません。</summary>
        public static bool IsNotValidForDisplay(OldVdInputOutputModel model)
        {
            // Contact must be set, because it is dereferenced without a check.
            return !OldCdContact.IsValidInputFunctionNumber(model.Contact.FunctionNumber) && !OldCdContact.IsValidOutputFunctionNumber(model.Contact.FunctionNumber);
        }

        public static int CompareByFunctionNumber(OldVdInputOutputModel x, OldVdInputOutputModel y)
        {
            // Matches Comparison<T>, so it can be passed to List.Sort for ascending
            // function-number order.
            return x.Contact.FunctionNumber.CompareTo(y.Contact.FunctionNumber);
        }
    }
}
