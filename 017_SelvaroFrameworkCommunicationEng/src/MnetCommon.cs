/*
 * Provides static helpers for tick-based timing and for judging whether a multi-frame response set
 * is complete. Tick values are kept non-negative so differences can be corrected across
 * wrap-around. IsMultiFrameCommandComplate classifies the request with MnetRegularExpression
 * patterns. It then compares the count carried in the first matching response with the number of
 * distinct matching responses.
 */
using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public static class MnetCommon
	{
		public static int GetTickTime()
		{
			// Masking with int.MaxValue clears the sign bit, so the result always lies in
			// 0..int.MaxValue.
			return Environment.TickCount & 2147483647;
		}

		public static int GetTickDifference(int lastTickCount)
		{
			int num = MnetCommon.GetTickTime() - lastTickCount;
			if (num < 0)
			{
				// Corrects wrap-around, e.g. last 2147483600 and now 50 give -2147483550, plus
				// 2147483647 yields 97.
				num += 2147483647;
			}
			return num;
		}

		public static bool IsMultiFrameCommandComplate(string reqCommand, ICollection<string> rcvCommands, out int rcvTimeout, out MnetCommon.eMultiFrameKind frameKind)
		{
			rcvTimeout = 500;
			// int.MaxValue never equals a list count, so the OperationMonitor branch, which only
			// sets the kind, and unmatched requests return false.
			int num = int.MaxValue;
			frameKind = MnetCommon.eMultiFrameKind.UnKnown;
			List<string> list = new List<string>();
			if (Regex.IsMatch(reqCommand, MnetRegularExpression.LumpMonitorReq, RegexOptions.IgnoreCase))
			{
				rcvTimeout = 3000;
				frameKind = MnetCommon.eMultiFrameKind.LumpMonitor;
				// The two request characters at index 4 and 5 are inserted into the format, tying
				// the response pattern to them.
				string pattern = string.Format(MnetRegularExpression.LumpMonitorResFormat, reqCommand.Substring(4, 2));
				list = rcvCommands.Where(delegate(string f)
				{
					return !string.IsNullOrEmpty(f) && Regex.IsMatch(f, pattern, RegexOptions.IgnoreCase);
				}).Distinct<string>().ToList<string>();
				if (list.Count > 0)
				{
					// Parsed as decimal; a failed parse sets num to 0, which cannot equal the
					// non-empty list count.
					int.TryParse(Regex.Match(list[0], pattern, RegexOptions.IgnoreCase).Groups["time"].Value, out num);
				}
			}
			else if (Regex.IsMatch(reqCommand, MnetRegularExpression.UnitNameMonitorReq, RegexOptions.IgnoreCase))
			{
				list = (from f in rcvCommands.Distinct<string>()
				where !string.IsNullOrEmpty(f) && Regex.IsMatch(f, MnetRegularExpression.UnitNameMonitorRes, RegexOptions.IgnoreCase)
				select f).ToList<string>();
				frameKind = MnetCommon.eMultiFrameKind.UnitNameMonitor;
				if (list.Count > 0 && int.TryParse(Regex.Match(list[0], MnetRegularExpression.UnitNameMonitorRes, RegexOptions.IgnoreCase).Groups["time"].Value, NumberStyles.AllowHexSpecifier, null, out num))
				{
					// The single time digit is parsed as hex and only its low four bits are kept,
					// e.g. 'A' gives 10, so ten distinct responses complete the set.
					num &= 15;
				}
			}
			else if (Regex.IsMatch(reqCommand, MnetRegularExpression.OperationMonitorReq, RegexOptions.IgnoreCase))
			{
				frameKind = MnetCommon.eMultiFrameKind.OperationMonitor;
			}
			return num == list.Count;
		}

		public const int BUF_ADDRESS_MAX = 256;

		public const int LAST_RECV_WAIT_MULTIFRAME = 500;

		public const int LAST_RECV_WAIT_LUMPMON_INFO = 3000;

		public enum eMultiFrameKind
		{
			UnKnown,
			LumpMonitor,
			UnitNameMonitor,
			OperationMonitor
		}
	}
}
