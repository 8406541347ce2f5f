namespace Selvaro.Framework.CommunicationEngine.Mnet
{
    public partial class CommandSet
    {
        // The command-class codes are not in the tree; like MnetConst.MNET_CMD_CLASS_*, each holds
        // its own name, which no frame matches.
        public const string CMD_ATR_OR_PACTOR = nameof(CMD_ATR_OR_PACTOR);
        public const string CMD_SELF_CHECK_DATA = nameof(CMD_SELF_CHECK_DATA);
    }
}
