namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Message texts read by name whose resource is not in the tree: each is the words of its name.
    /// </summary>
    internal static class MessageMaster
    {
        internal static string MessageQuestionCheck
        {
            get { return "Question check"; }
        }
    }
}
