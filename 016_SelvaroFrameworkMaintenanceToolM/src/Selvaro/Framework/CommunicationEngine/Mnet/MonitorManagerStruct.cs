/*
 * Data holders for Mnet request and response exchanges. A CommandSet wraps a list of SessionInfo
 * entries. Each entry pairs a destination address and request command with the response lines that
 * a manager's MultiPolling writes back, plus flags that select multi-response matching. MonTxFrame
 * and MonRxFrame carry an address with string-array command data, and MonitorManagerEventArg
 * bundles one request with its responses for event handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
    public partial class CommandSet : IEnumerable<SessionInfo>
    {
        public string RequestID { get; set; }
        public List<SessionInfo> Commands { get; set; }
        /// <summary>
        /// Count and the indexer read Commands directly, so setting Commands to null makes them
        /// throw.
        /// </summary>
        public int Count { get { return this.Commands.Count; } }

        public SessionInfo this[int index] { get { return this.Commands[index]; } }

        public CommandSet()
        {
            this.RequestID = "";
            this.Commands = new List<SessionInfo>();
        }
        /// <summary>
        /// Chains to the default constructor first so that Commands exists before the session is
        /// added.
        /// </summary>
        public CommandSet(SessionInfo session) : this()
        {
            this.Commands.Add(session);
        }
        public CommandSet(SessionInfo[] sessions) : this()
        {
            this.Commands.AddRange(sessions);
        }

        public void Add(SessionInfo value)
        {
            this.Commands.Add(value);
        }
        public void AddRange(IEnumerable<SessionInfo> value)
        {
            this.Commands.AddRange(value);
        }
        /// <summary>
        /// Implementing IEnumerable together with Add lets a CommandSet be built with
        /// collection-initializer syntax and iterated with foreach.
        /// </summary>
        public IEnumerator<SessionInfo> GetEnumerator()
        {
            return Commands.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public class SessionInfo
    {
        public int SendAddress { get; set; }
        public string RequestCommand { get; set; }
        /// <summary>
        /// Starts as an empty list, but the public setter can make it null, which HasResponse
        /// treats as no response.
        /// </summary>
        public List<string> ResponseCommands { get; set; }
        /// <summary>
        /// 0:受信OK、1:受信NG、2:自単体なのでTX/RXしない
        /// </summary>
        public int ResponseStatus { get; set; }
        /// <summary>
        /// When true, a simulator lookup may return several response lines for this one request.
        /// </summary>
        public bool IsMultiResponse { get; set; }

        public bool IsVirtualCommand { get; set; }
        public bool IsDummyCommand { get; set; }

        public CommOption Option { get; set; }

        /// <summary>
        /// Every constructor chains to the five-argument one; the defaults are address 0, an empty
        /// request, single response, not virtual and no option.
        /// </summary>
        public SessionInfo() : this(0, "", false) { }
        public SessionInfo(int address, string requestCommand, bool isMultiResponse) : this(address, requestCommand, isMultiResponse, false) { }
        public SessionInfo(int address, string requestCommand, bool isMultiResponse, bool isVirtualCommand) : this(address, requestCommand, isMultiResponse, isVirtualCommand, null) { }
        public SessionInfo(int address, string requestCommand, bool isMultiResponse, CommOption option) : this(address, requestCommand, isMultiResponse, false, option) { }
        public SessionInfo(int address, string requestCommand, bool isMultiResponse, bool isVirtualCommand, CommOption option)
        {
            this.SendAddress = address;
            this.RequestCommand = requestCommand;
            this.ResponseCommands = new List<string>();
            this.ResponseStatus = 0;
            this.IsMultiResponse = isMultiResponse;
            this.IsVirtualCommand = isVirtualCommand;
            // IsDummyCommand has no constructor parameter and is set only through its property.
            this.IsDummyCommand = false;
            this.Option = option;
        }
        /// <summary>
        /// True only for a non-null list with at least one line.
        /// </summary>
        public bool HasResponse()
        {
            if (ResponseCommands == null) return false;
            if (ResponseCommands.Count <= 0) return false;
            return true;
        }
    }

    /// <summary>
    /// Shares its name with the kernel base class, which is why the base is written with its full
    /// namespace.
    /// </summary>
    public class CommOption : Selvaro.Framework.CommunicationEngine.Kernel.Mnet.CommOption
    {
        public CommOption()
        {

        }
    }

    public class MonTxFrame
    {
        private int _address;

        private string[] _command;

        private int _progressCount;

        public int Address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }

        public string[] Command
        {
            get
            {
                return this._command;
            }
            set
            {
                this._command = value;
            }
        }

        public int ProgressCount
        {
            get
            {
                return this._progressCount;
            }
            set
            {
                this._progressCount = value;
            }
        }
    }

    public class MonRxFrame
    {
        private int _address;

        private string[] _header;

        private string[] _command;

        public int Address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }

        public string[] Header
        {
            get
            {
                return this._header;
            }
            set
            {
                this._header = value;
            }
        }

        public string[] Command
        {
            get
            {
                return this._command;
            }
            set
            {
                this._command = value;
            }
        }
    }

    public class MonitorManagerEventArg : EventArgs
    {
        public int Address { get; set; }
        public string Request { get; set; } = "";
        /// <summary>
        /// Defaults are non-null, so handlers can read Request, Comment and Responses without null
        /// checks unless a caller sets them to null.
        /// </summary>
        public List<string> Responses { get; set; } = new List<string>();
        public string Comment { get; set; } = "";
    }
}
