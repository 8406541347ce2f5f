/*
 * Exception type for test-run support calculations that can't continue, offering only a message
 * constructor.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    /// <summary>
    /// 試運転支援の演算を続けられないときの例外
    /// </summary>
    public class TestRunException : Exception
    {
        public TestRunException(string message) : base(message) { }
    }
}
