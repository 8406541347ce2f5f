/*
 * Handler signature for diagnostics progress, carrying ProgressEventArgs.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common
{
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs args);
}
