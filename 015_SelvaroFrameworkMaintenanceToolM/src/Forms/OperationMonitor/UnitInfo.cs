/*
 * UnitInfo stores its CH address, serial and last-modified text inside a tsvFileInfo, so edits on
 * a row change the file key directly. tsvFileInfo builds the output folder and file name from the
 * SettingFile formats and parses those fields back from file names.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
	partial class ReportDataOutputForm_DTR
	{
		internal class UnitInfo
		{
			private string m_type;

			/// <summary>
			/// 対になるCLユニットアドレス
			/// </summary>
			public int AddressCL
			{
				// Derived, not stored: for example, CH 11 gives CL 61.
				get { return GetPairedCLAddressFromCHAddress(AddressCH); }
			}

			public string Type
			{
				get { return m_type; }
				set { m_type = value; }
			}
			public int AddressCH
			{
				get { return TsvInfo.AddressCH; }
				set { TsvInfo.AddressCH = value; }
			}
			public string SerialNo
			{
				get { return TsvInfo.SerialNo; }
				set { TsvInfo.SerialNo = value; }
			}

			public string LastModified
			{
				get { return TsvInfo.LastModified; }
				set { TsvInfo.LastModified = value; }
			}


			public tsvFileInfo TsvInfo { get; set; }


			public UnitInfo(int addressCH, string type)
			{
				TsvInfo = new tsvFileInfo(addressCH);
				Type = type;
			}

			/// <summary>
			/// An empty or unparsable LastModified counts as not updated.
			/// </summary>
			public bool IsUpdated(DateTime dispDateTime)
			{
				DateTime lastModified;
				if (!DateTime.TryParse(LastModified, out lastModified)) { return false; }
				return lastModified > dispDateTime;
			}
		}

		internal class tsvFileInfo
		{
			public int AddressCH { get; set; }
			public string AccessNo { get; set; }
			public string SerialNo { get; set; }
			public string LastModified { get; set; }

			public tsvFileInfo(int chAddress)
			{
				AddressCH = chAddress;
				AccessNo = "";
				SerialNo = "";
				LastModified = "";
			}


			public static string GetDirectoryPath(string basePath, string accessNo)
			{
				// The access-number folder joined with the fixed suffix, with any trailing
				// backslash removed.
				return Path.Combine(basePath, Path.Combine(accessNo, SettingFile.TsvDirectorySuffix)).TrimEnd(new char[] { '\\' });
			}

			public string GetDirectoryPath(string basePath)
			{
				return GetDirectoryPath(basePath, AccessNo);
			}

			public string GetFileName()
			{
				return String.Format(SettingFile.TsvFileNameFormat, AccessNo, SerialNo, AddressCH);
			}

			public static tsvFileInfo LoadFromFile(string filePath)
			{
				var fileName = Path.GetFileName(filePath);

				// Tries the primary name pattern first and falls back to the DTR pattern. Names
				// matching neither give null.
				var match = Regex.Match(fileName, MatchFileNameFormat, RegexOptions.IgnoreCase);
				if (!match.Success)
				{
          match = Regex.Match(fileName, MatchFileNameFormat_DTR, RegexOptions.IgnoreCase);
          if (!match.Success)
          {
            return null;
          }
				}

				var item = new tsvFileInfo(int.Parse(match.Groups["ChAddress"].Value));
				item.AccessNo = match.Groups["AccessNo"].Value;
				item.SerialNo = match.Groups["SerialNo"].Value;

				// LastModified is filled only for names matching the primary pattern, so files
				// matched only by the DTR pattern keep an empty value.
				match = Regex.Match(fileName, MatchFileNameFormat, RegexOptions.IgnoreCase);
				if (match.Success)
				{
					item.LastModified = File.GetLastWriteTime(filePath).ToString(Properties.Resources.MonitorTrendForm_001);
				}

				return item;
			}


			public bool IsSameFile(tsvFileInfo other)
			{
				// Needs this object's LastModified, so it is called on items loaded from files,
				// with the row's TsvInfo as the argument. Serial numbers match ignoring case.
				if (string.IsNullOrEmpty(this.LastModified)) return false;
				if (AccessNo.Equals(other.AccessNo))
				{
					if (AddressCH.Equals(other.AddressCH))
					{
						if (SerialNo.ToUpper().Equals(other.SerialNo.ToUpper()))
						{
							return true;
						}
					}
				}
				return false;
			}
		}
	}
}
