namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    /// <summary>
    /// Parts of a message resource key: a code name followed by Title names the title of that code.
    /// </summary>
    public enum MessageType
    {
        Title
    }
}
