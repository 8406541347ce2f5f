// Stand-in for the MN converter's own maintenance functions (part of the M-NET system stand-in, see Program.cs): the requests that the
// driver sends to the converter's own address, HD 00 and the request code CM (the table is in the driver's
// MNConverterDriver.ErrorReport.cs), answered HD (CM+0x80) and the operands. It keeps each setting as the operands it was sent and gives
// it back on the matching Mon request; it starts empty/zero (mode None, no text, no codes, no unit, no report). A test report
// (ReqErrorReport) is logged with its result: no modem or report line is behind the stand-in, so it fails as ErrorModem.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace MnetSystem {
	sealed class Converter {
		const int LogSize = 10;
		const byte ErrorModem = 1;
		const byte NoResult = 0xFF;

		readonly MNModel model;
		byte mode;
		byte? address;
		// SetModem's operands; MonModem puts the server/tool selection (00 = server: no request sets it) before the resend count
		byte[] modem = new byte[6];
		byte[] telNo = new byte[4];
		byte[] text = new byte[0];
		byte[] errorCodes = new byte[1];
		byte[] maskCodes = new byte[0];
		byte[] units = new byte[48];
		byte[] reportTime = new byte[2];
		// kept as sent: no request reads it back
		byte[] serialProtocol = new byte[0];
		byte lastResult = NoResult;
		int serialNo;
		readonly List<byte[]> log = new List<byte[]>();

		public Converter(MNModel model) {
			this.model = model;
		}

		/// <summary>The reply's operands to a frame SA DA BC HD CM OP… sent to the converter, or null for a request it does not know.</summary>
		public byte[] Answer(byte[] frame) {
			byte[] operands = frame.Skip(5).ToArray();
			byte self = address ?? frame[1];
			byte[] none = new byte[0];
			switch (frame[4]) {
				case 0x00: return new[] { (byte)model };
				case 0x01: return Encoding.ASCII.GetBytes(Assembly.GetExecutingAssembly().GetName().Version.ToString());
				case 0x02: return new[] { mode, (byte)model };
				case 0x03: mode = operands.FirstOrDefault(); return none;
				case 0x04: return new[] { self };
				case 0x05: address = operands.FirstOrDefault(); return none;
				case 0x06: return modem.Take(5).Concat(new byte[] { 0 }).Concat(modem.Skip(5)).ToArray();
				case 0x07: modem = operands; return none;
				case 0x08: return telNo;
				case 0x09: telNo = operands; return none;
				case 0x0A: return text;
				case 0x0B: text = operands; return none;
				case 0x0C: return errorCodes;
				case 0x0D: errorCodes = operands; return none;
				case 0x0E: return maskCodes;
				case 0x0F: maskCodes = operands; return none;
				case 0x10: return units;
				case 0x11: units = operands; return none;
				case 0x12: units = new byte[units.Length]; return none;
				case 0x13: return reportTime;
				case 0x14: reportTime = operands; return none;
				case 0x15: return none;
				case 0x16:
					// serial number (2 bytes), the converter's address, no error code (a test report), the result
					lastResult = ErrorModem;
					serialNo++;
					log.Add(new byte[] { (byte)(serialNo >> 8), (byte)serialNo, self, 0, lastResult });
					if (log.Count > LogSize) {
						log.RemoveAt(0);
					}
					return none;
				case 0x17: return new[] { lastResult };
				case 0x18: return log.SelectMany(record => record).ToArray();
				case 0x19: log.Clear(); return none;
				// a reset keeps the settings, as the converter keeps them over a restart
				case 0x1A: return none;
				case 0x1B: serialProtocol = operands; return none;
				default: return null;
			}
		}
	}
}
