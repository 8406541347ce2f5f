using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common
{
    /// <summary>
    /// 中断要求（checkAbortion）で処理を打ち切るときの例外
    /// </summary>
    public class UserCancelException : Exception
    {
    }
}
