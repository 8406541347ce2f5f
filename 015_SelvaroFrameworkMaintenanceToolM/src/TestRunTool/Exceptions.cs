/*
 * Exception types that test-run steps throw to end a run: user cancel, a communication error tied
 * to a unit address, failure with an optional error code, and connection to a unit that is not
 * under test.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// ユーザーが処理を中止した場合に探究する例外
    /// </summary>
    public class UserCancelException : Exception
    {
    }

    /// <summary>
    /// 通信エラーが発生した時にスローされます
    /// </summary>
    public class CommErrorException : Exception
    {
        /// <summary>
        /// The unit address whose communication failed, fixed at construction.
        /// </summary>
        public int Address { get; private set; }

        public CommErrorException(int address)
            : base()
        {
            Address = address;
        }
    }

    /// <summary>
    /// 以上かつ中止なしで終了した場合に探究する例外
    /// </summary>
    public class FailureException : Exception
    {
        /// <summary>
        /// Null when the parameterless constructor is used, as runOperationMonitor does.
        /// </summary>
        public TestRunStatus.eErrorCodes? ErrorCode { get; private set; }

        public FailureException(TestRunStatus.eErrorCodes errCode)
            : base()
        {
            ErrorCode = errCode;
        }

        public FailureException()
            : base()
        {
        }
    }

    /// <summary>
    /// テスト運転対象のユニット以外の接続を行った際にスローされます。
    /// </summary>
    public class NotTargetUnitException : Exception
    {
        public NotTargetUnitException()
            : base()
        {
        }
    }
}
