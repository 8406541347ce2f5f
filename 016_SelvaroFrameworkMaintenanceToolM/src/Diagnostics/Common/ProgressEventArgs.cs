/*
 * Event arguments carrying one object, Data, set by the constructor and settable afterwards; null
 * is accepted.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common
{
    /// <summary>
    /// 進捗通知の引数（Data は通知元が渡す対象）
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public object Data { get; set; }

        public ProgressEventArgs(object data) { Data = data; }
    }
}
