/*
 * Stores remote-connection customers as numbered text files in a RemoteConnectCustomer folder
 * beside the executable. Each file holds the customer name, phone number and tone text on three
 * lines. GetCreatableFileName picks the lowest free number, and CreateSettingFile writes the
 * lines. Lookup and deletion go through GetSettingFileDataModel, which reads every file into path,
 * name, phone and tone rows. GetToneText writes the tone text and GetTone maps it back, so the two
 * must match.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceToolLibrary.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// 遠隔接続の顧客設定ファイル一覧：1件は [0]ファイルパス、[1]顧客名、[2]電話番号、[3]ダイアル方式の表示文字
	/// </summary>
	internal class CustomerFileDataModel
	{
		public List<string[]> SettingFileDataList { get; } = new List<string[]>();
	}

	/// <summary>
	/// 遠隔接続の顧客設定ファイル（1顧客1ファイル：顧客名、電話番号、ダイアル方式の3行）を顧客フォルダで扱う。
	/// ファイル名は番号（3桁）で、空き番号がなくなると作れない
	/// </summary>
	internal class RemoteConnectCustomerFileLibrary
	{
		/// <summary>
		/// Pads the number to three digits: 7 gives 007.txt. Equal-length names make the ordinal
		/// sort in GetSettingFileDataModel follow the number.
		/// </summary>
		private const string FILE_NAME_FORMAT = "{0:000}.txt";

		private const int MAX_FILE_NUMBER = 999;

		private static string CustomerDirectory
		{
			get { return Path.Combine(Application.StartupPath, "RemoteConnectCustomer"); }
		}

		/// <summary>
		/// 作成できるファイルパス（空き番号の最小のもの）。空きがなければnull
		/// </summary>
		public string GetCreatableFileName()
		{
			// Checks 1 through 999 and returns the first unused name, so a deleted 002.txt is
			// reused before 004.txt is made; 000.txt is never produced.
			for (int number = 1; number <= MAX_FILE_NUMBER; number++)
			{
				string path = Path.Combine(CustomerDirectory, string.Format(FILE_NAME_FORMAT, number));
				if (!File.Exists(path))
				{
					return path;
				}
			}
			return null;
		}

		/// <summary>
		/// 顧客名のファイルパス。なければnull
		/// </summary>
		public string GetSettingFileNameFromCustomer(string customerName)
		{
			// Throws DirectoryNotFoundException when the folder is missing, instead of returning
			// null. If two files have the same name, the first in file order wins.
			return (GetSettingFileDataModel() ?? throw new DirectoryNotFoundException(CustomerDirectory)).SettingFileDataList.Where(data => data[1] == customerName).Select(data => data[0]).FirstOrDefault();
		}

		public void CreateSettingFile(string fileName, string customerName, string phoneNumber, MNConverterModemTone tone)
		{
			// Does nothing when the folder already exists, so creating the first customer also
			// creates the folder.
			Directory.CreateDirectory(CustomerDirectory);
			File.WriteAllLines(fileName, new[] { customerName, phoneNumber, GetToneText(tone) }, Encoding.UTF8);
		}

		/// <summary>
		/// 顧客名のファイルを削除する
		/// </summary>
		public void DeleteSettingFile(string customerName)
		{
			// Deletes every file whose customer name matches, not just the first one.
			foreach (string[] data in (GetSettingFileDataModel() ?? throw new DirectoryNotFoundException(CustomerDirectory)).SettingFileDataList.Where(data => data[1] == customerName))
			{
				File.Delete(data[0]);
			}
		}

		/// <summary>
		/// 顧客フォルダの設定ファイルをファイル名順に読む（3行に満たないファイルは除く）。顧客フォルダがなければnull
		/// </summary>
		public CustomerFileDataModel GetSettingFileDataModel()
		{
			if (!Directory.Exists(CustomerDirectory))
			{
				return null;
			}
			CustomerFileDataModel model = new CustomerFileDataModel();
			foreach (string path in Directory.GetFiles(CustomerDirectory, "*.txt").OrderBy(path => path))
			{
				string[] lines = File.ReadAllLines(path, Encoding.UTF8);
				// Files with fewer than three lines are skipped, and any lines after the third are
				// ignored.
				if (lines.Length >= 3)
				{
					model.SettingFileDataList.Add(new[] { path, lines[0], lines[1], lines[2] });
				}
			}
			return model;
		}

		/// <summary>
		/// 表示文字のダイアル方式（ダイアル方式の表示文字の逆。知らない文字はT3）
		/// </summary>
		public static MNConverterModemTone GetTone(string toneText)
		{
			// Text that matches none of the first three tones, including the Type3 text, maps to
			// MakeT3.
			if (toneText == Resources.ToneType_Pulse)
			{
				return MNConverterModemTone.DP;
			}
			if (toneText == Resources.ToneType_Type1)
			{
				return MNConverterModemTone.MakeT1;
			}
			if (toneText == Resources.ToneType_Type2)
			{
				return MNConverterModemTone.MakeT2;
			}
			return MNConverterModemTone.MakeT3;
		}

		/// <summary>
		/// ダイアル方式の表示文字（顧客選択画面が読み戻す。T1～T3以外のトーンはT3）
		/// </summary>
		private static string GetToneText(MNConverterModemTone tone)
		{
			// Any tone other than DP, MakeT1 or MakeT2 is written as Type3 text, so reading it
			// back gives MakeT3.
			switch (tone)
			{
				case MNConverterModemTone.DP:
					return Resources.ToneType_Pulse;
				case MNConverterModemTone.MakeT1:
					return Resources.ToneType_Type1;
				case MNConverterModemTone.MakeT2:
					return Resources.ToneType_Type2;
				default:
					return Resources.ToneType_Type3;
			}
		}
	}
}
