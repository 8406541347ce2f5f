/*
 * Exception type with no message or inner exception, since its only constructor passes nothing to
 * the base Exception.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunSupport
{
    /// <summary>
    /// 監視コアの準備処理中に例外が発生した場合にthrowされます。
    /// </summary>
    public class TestRunMonitorPrepareException : Exception
    {
        public TestRunMonitorPrepareException() : base() { }
    }
}
