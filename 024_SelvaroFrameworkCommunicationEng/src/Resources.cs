namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// Texts of the XmlManager. The two XmlCommandType values are the Command of a request
    /// packet, named after the request types.
    /// </summary>
    internal static class Resources
    {
        internal const string XmlMgrCreationError = "Failed to create the XML communication manager.";

        internal const string G50BaseCreationError = "Failed to create the G50 command base.";

        internal const string ReceiveToken = "Authentication token received: {0}";

        internal const string ReceiveTokenNoting = "No authentication token received.";

        internal const string XmlCommunicationError = "No XML reply was received.";

        internal const string XmlCommandType_Basic = "BasicCommand";

        internal const string XmlCommandType_Setting = "SettingCommand";
    }
}
