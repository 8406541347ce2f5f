/*
 * Exposes a COM-visible bridge that forwards unit transmit, receive and poll requests to an IMnet
 * instance. SetMonitorManagerInstance must supply that instance before any other member is used,
 * because every member dereferences _mnet. The Transmit and Receive overloads fill in an empty
 * requestID and false flags where the caller omits them, then call IMnet directly on the caller's
 * thread. The Poll and MultiPoll overloads run the IMnet call on a background worker thread, join
 * it and rethrow any exception it captured. MultiPoll converts between the caller's arrays, whose
 * element 0 is skipped, and zero-based arrays for IMnet.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// The fixed GUIDs on this interface and on Bridge give COM clients a stable identity for the
    /// type and the class.
    /// </summary>
    [Guid("a2eaa122-ec82-4799-a85a-13b164a1eae7")]
    public interface IBridge
    {
        /// <summary>
        /// Reads straight from _mnet, so it throws if SetMonitorManagerInstance has not been called
        /// yet.
        /// </summary>
        int SelfMnetAddress{get;}
        void SetMonitorManagerInstance(object obj);
        int Transmit(Int16 unitAddress, string txCommand);
        int Transmit(Int16 unitAddress, string txCommand, string requestID);
        int Transmit(Int16 unitAddress, string txCommand, string requestID, bool isAckNoWait);
        int Transmit(Int16 unitAddress, string txCommand, string requestID, bool isAckNoWait, bool isMultiRxFrame);

        int Receive(Int16 unitAddress, out string rxCommand);
        int Receive(Int16 unitAddress, out string rxCommand, string requestID);

        string Poll(Int16 unitAddress, string txCommand);
        string Poll(Int16 unitAddress, string txCommand, string requestID);

        void MultiPoll(ref object unitAddresses, ref object txCommands, ref object rxCommands);
        void MultiPoll(ref object unitAddresses, ref object txCommands, ref object rxCommands, string requestID);
    }

    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients reach Bridge only
    /// through IBridge.
    /// </summary>
    [Guid("a2eaa122-ec82-4799-a85a-13b164a1eae9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Bridge : IBridge
    {
        /// <summary>
        /// Stays null until SetMonitorManagerInstance assigns it; the constructor leaves it unset.
        /// </summary>
        private IMnet _mnet;

        public int SelfMnetAddress
        {
            get { return _mnet.SelfMnetAddress; }
        }

        public Bridge()
        {
        }


        public void SetMonitorManagerInstance(object obj)
        {
            // The cast throws InvalidCastException if obj does not implement IMnet. A null obj is
            // stored as null, and later calls then fail on it.
            _mnet = (IMnet) obj;
        }

        public int Transmit(Int16 unitAddress, string txCommand)
        {
            // With no requestID given, the empty string is passed; isAckNoWait defaults to false.
            return transmitProc(unitAddress, txCommand, "", false, false);
        }

        public int Transmit(Int16 unitAddress, string txCommand, string requestID)
        {
            return transmitProc(unitAddress, txCommand, requestID, false, false);
        }

        public int Transmit(Int16 unitAddress, string txCommand, string requestID, bool isAckNoWait)
        {
            return transmitProc(unitAddress, txCommand, requestID, isAckNoWait, false);
        }

        public int Transmit(Int16 unitAddress, string txCommand, string requestID, bool isAckNoWait, bool isMultiRxFrame)
        {
            return transmitProc(unitAddress, txCommand, requestID, isAckNoWait, isMultiRxFrame);
        }


        private int transmitProc(Int16 unitAddress, string txCommand, string requestID, bool isAckNoWait, bool isMultiRxFrame)
        {
            // Only the unit address, command, requestID and isAckNoWait reach IMnet.Transmit.
            return _mnet.Transmit(unitAddress, txCommand, requestID, isAckNoWait);
        }


        public int Receive(Int16 unitAddress, out string rxCommand)
        {
            // The received text comes back through the out parameter, and the int result is
            // whatever IMnet.Receive returns.
            return receiveProc(unitAddress, out rxCommand, "");
        }

        public int Receive(Int16 unitAddress, out string rxCommand, string requestID)
        {
            return receiveProc(unitAddress, out rxCommand, requestID);
        }

        private int receiveProc(Int16 unitAddress, out string rxCommand, string requestID)
        {
            return _mnet.Receive(unitAddress, out rxCommand, requestID);
        }

        public string Poll(Int16 unitAddress, string txCommand)
        {
            string rxCommand = "";
            Exception error = null;
            // The poll runs on a worker thread, and the caller waits for it with Join. If pollProc
            // throws, the exception is captured on that worker thread and rethrown to the caller
            // here.
            Thread th = new Thread(delegate()
                                {
                                    try
                                    {
                                        rxCommand = pollProc(unitAddress, txCommand, "");
                                    }
                                    catch (Exception ex)
                                    {
                                        error = ex;
                                    }
                                });
            th.IsBackground = true;
            th.Start();
            th.Join();
            if (error != null) throw error;
            return rxCommand;

        }

        public string Poll(Int16 unitAddress, string txCommand, string requestID)
        {

            string rxCommand = "";
            Exception error = null;
            // Same worker-thread pattern as the overload above, with the caller's requestID passed
            // through.
            Thread th = new Thread(delegate()
                                       {
                                           try
                                           {
                                               rxCommand = pollProc(unitAddress, txCommand, requestID);
                                           }
                                           catch (Exception ex)
                                           {
                                               error = ex;
                                           }
                                       });
            th.IsBackground = true;
            th.Start();
            th.Join();
            if (error != null) throw error;
            return rxCommand;

        }

        private string pollProc(Int16 unitAddress, string txCommand, string requestID)
        {
            return _mnet.Poll(unitAddress, txCommand, requestID);
        }

        public void MultiPoll(ref object unitAddresses, ref object txCommands, ref object rxCommands)
        {
            // C# anonymous methods cannot capture ref parameters, so the arrays are copied into
            // locals that the worker thread can write.
            object unitAdr = unitAddresses;
            object txCmds = txCommands;
            object rxCmds = rxCommands;
            Exception error = null;
            Thread th = new Thread(delegate()
                                       {
                                           try
                                           {
                                               multiPollProc(ref unitAdr, ref txCmds, ref rxCmds, "");
                                           }
                                           catch (Exception ex)
                                           {
                                               error = ex;
                                           }
                                       });
            th.IsBackground = true;
            th.Start();
            th.Join();
            // When the worker fails, the exception is rethrown before the copy-back, so the
            // caller's ref arguments keep their original values.
            if (error != null) throw error;
            unitAddresses = unitAdr;
            txCommands = txCmds;
            rxCommands = rxCmds;
        }

        public void MultiPoll(ref object unitAddresses, ref object txCommands, ref object rxCommands, string requestID)
        {
            object unitAdr = unitAddresses;
            object txCmds = txCommands;
            object rxCmds = rxCommands;
            Exception error = null;
            Thread th = new Thread(delegate()
                                       {
                                           try
                                           {
                                               multiPollProc(ref unitAdr, ref txCmds, ref rxCmds, requestID);
                                           }
                                           catch (Exception ex)
                                           {
                                               error = ex;
                                           }
                                       });
            th.IsBackground = true;
            th.Start();
            th.Join();
            if (error != null) throw error;
            unitAddresses = unitAdr;
            txCommands = txCmds;
            rxCommands = rxCmds;

        }

        private void multiPollProc(ref object unitAddresses, ref object txCommands, ref object rxCommands, string requestID)
        {
            // The caller's arrays skip index 0: for unitAddresses {0, 5, 7}, uAddrs becomes {5,
            // 7}. The argument must be an Int16[] or the cast throws. An empty array gives a
            // length of -1 and the allocation throws.
            int[] uAddrs = new int[((Int16[])(unitAddresses)).Length - 1];   
            for (int i = 0; i < uAddrs.Length; i++)
            {
                int tmp = ((Int16[])(unitAddresses))[i + 1];
                uAddrs[i] = tmp;
            }

            // txCommands is trimmed the same way and must be a string[]; its trimmed length sets
            // how many flags are built.
            string[] txCmds = new string[((string[])(txCommands)).Length - 1];
            for (int i = 0; i < txCmds.Length; i++)
            {
                string tmp = ((string[])(txCommands))[i + 1];
                txCmds[i] = tmp;
            }

            string[] rxCmds;
            // Every command gets a true flag, so IMnet.MultiPoll receives one true entry for each
            // trimmed command.
            bool[] flags = new bool[txCmds.Length];
            for(int i = 0; i < txCmds.Length; i ++)
            {
                flags[i] = true;
            }
            _mnet.MultiPoll(uAddrs, txCmds, flags, requestID, out rxCmds);

            // The replies are shifted back to start at index 1, which keeps the caller's index-0
            // convention. For replies {"a", "b"}, rbuf is {null, "a", "b"}, and element 0 stays
            // null.
            string[] rbuf = new string[rxCmds.Length + 1];
            for (int i = 1; i < rbuf.Length; i++)
            {
                string tmp = rxCmds[i - 1];
                rbuf[i] = tmp;
            }
            // The ref parameter is replaced with a clone of the rebuilt array, not filled in
            // place, so the array the caller passed in is left unchanged.
            rxCommands = rbuf.Clone();
        }
    }
}
