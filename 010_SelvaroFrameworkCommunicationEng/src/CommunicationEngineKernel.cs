/*
 * Chooses the M-NET driver from the runtime type of mnetParam. An MNConverterParam gets an
 * MNConverterDriver, which is also stored back as its modem and error-report interfaces. A
 * G50FamilyParam is handed to CreateG50Mnet, and any other type returns null.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework {
	/// <summary>
	/// 通信エンジンのドライバ生成
	/// </summary>
	public static partial class CommunicationEngineKernel {
		/// <summary>
		/// パラメータの種類に応じたMnetドライバを生成する（Offline・DataStorageはドライバなしでnull）
		/// </summary>
		/// <param name="mnetParam">ドライバの種類を指定するパラメータ（MNコンバータではModemIF・ErrorReportIFを設定する）</param>
		/// <param name="logFileName">通信ログのファイル名</param>
		public static IMnet CreateMnet(ref MnetTypeParam mnetParam, string logFileName)
		{
			IMnet mnet = null;
			// as yields null for other types, so the G50 branch below is tried only when this cast
			// fails.
			MNConverterParam converterParam = mnetParam as MNConverterParam;
			if (converterParam != null) {
				MNConverterDriver driver = new MNConverterDriver(converterParam, logFileName);
				converterParam.ModemIF = driver;
				converterParam.ErrorReportIF = driver;
				mnet = driver;
			}
			else if (mnetParam is G50FamilyParam) {
				// mnet is passed by ref because a partial method cannot return a value. If no
				// implementing part is compiled, the call is dropped and mnet stays null.
				CreateG50Mnet((G50FamilyParam)mnetParam, logFileName, ref mnet);
			}
			return mnet;
		}

		/// <summary>
		/// G50経由（MnetRouter）のドライバ生成（CommunicationEngineKernel.Xml.cs）
		/// </summary>
		static partial void CreateG50Mnet(G50FamilyParam param, string logFileName, ref IMnet mnet);
	}
}
