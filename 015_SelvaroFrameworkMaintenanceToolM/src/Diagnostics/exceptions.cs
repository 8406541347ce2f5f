/*
 * Exception types that end diagnostic steps. AbsProcessBase.checkAbortion throws
 * UserCancelException, and CommErrorException carries the address passed to it.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics
{
    public class UserCancelException : Exception
    {
        public UserCancelException() : base() { }
    }

    public class CommErrorException : Exception
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public int Address { get; private set; }

        public CommErrorException(int address) : base() { Address = address; }
    }

    public class MultiSystemGroupingAllUnitException : Exception
    {
        public MultiSystemGroupingAllUnitException() : base() { }
    }

    public class DriveDataSaveFailureException : Exception
    {
        public DriveDataSaveFailureException() : base() { }
    }
}
