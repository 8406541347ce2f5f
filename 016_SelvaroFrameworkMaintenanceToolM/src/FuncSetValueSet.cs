using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 機能設定値情報
	/// </summary>
	public class FuncSetValueSet
	{
		// 固定長変数
		/// <summary>機能番号</summary>
		private int _functionNumber;
		/// <summary>機能リリース状態は対応か</summary>
		private bool _isCorrespondence;
		/// <summary>機能リリースレベル</summary>
		private FuncReleaseLevel _functionReleaseLevel;
		/// <summary>機能名称</summary>
		private string _functionName;
		/// <summary>機能設定値</summary>
		private bool _functionValue;
		/// <summary>選択可能か</summary>
		private bool _isValidFunction;
		/*********
		 * プロパティ
		 ********/
		/// <summary>機能番号</summary>
		public int FunctionNumber
		{
			get { return this._functionNumber; }
		}
		/// <summary>機能リリース状態は対応か</summary>
		public bool IsCorrespondence
		{
			get { return this._isCorrespondence; }
		}
		/// <summary>機能リリースレベル</summary>
		public FuncReleaseLevel FunctionReleaseLevel
		{
			get { return this._functionReleaseLevel; }
		}
		/// <summary>機能名称</summary>
		public string FunctionName
		{
			get { return this._functionName; }
		}
		/// <summary>機能設定値</summary>
		public bool FunctionValue
		{
			get { return this._functionValue; }
			set { this._functionValue = value; }
		}
		/// <summary>選択可能か</summary>
		public bool IsValidFunction
		{
			get { return this._isValidFunction; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FuncSetValueSet(int funcNumber, bool isCorrespondence,
							   string functionReleaseLevel, string funcName,
							   bool funcValue, FuncReleaseLevel nowReleaseLevel)
				: this(funcNumber, isCorrespondence, CalculateFuncReleaseLevel(functionReleaseLevel), funcName, funcValue, nowReleaseLevel)
		{
		}

		/// <summary>
		/// A function is selectable only when its release level contains every bit of
		/// nowReleaseLevel and its name is non-empty.
		/// </summary>
		public FuncSetValueSet(int funcNumber, bool isCorrespondence,
							   FuncReleaseLevel functionReleaseLevel, string funcName,
							   bool funcValue, FuncReleaseLevel nowReleaseLevel)
		{
			this._functionNumber = funcNumber;
			this._isCorrespondence = isCorrespondence;
			this._functionReleaseLevel = functionReleaseLevel;

			this._functionName = funcName;
			this._functionValue = funcValue;

			//ビット演算で計算範囲外ならエラーとする
			if ((functionReleaseLevel & nowReleaseLevel) != nowReleaseLevel)
			{
				// If any bit of the current level is missing, the name is cleared, which makes the
				// function invalid below. For example, Brinobex|Advanced passes when the current
				// level is Advanced but fails when it is Distributer.
				this._functionName = "";
			}

			//選択可能か
			this._isValidFunction = true;
			// A null or empty name marks the function as not selectable, whether the caller passed
			// it that way or the check above cleared it.
			if ((this._functionName == null) || (this._functionName.Length == 0))
			{
				this._isValidFunction = false;
			}
		}

						
		/// <summary>
		/// オーバーライド
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Writes number, name and the valid flag separated by commas. A function blanked by
			// the level check still gets a line, with an empty name.
			StringBuilder work = new StringBuilder();
			// 機能番号(16進数)
			work.Append(_functionNumber.ToString(NumberFormat.MonDPU_2)).Append(CommaDelimitedStrUtil.CommaStr)
				// 機能名称
				.Append(_functionName).Append(CommaDelimitedStrUtil.CommaStr)
				// 有効な機能かどうか
				.Append(BooleanToString(_isValidFunction));

			return work.ToString();
		}
		/// <summary>
		/// 文字列を変換するメソッド
		/// </summary>
		/// <remarks>有効なら"1"無効なら"0"</remarks>
		/// <param name="setBoolean"></param>
		/// <returns></returns>
		private static string BooleanToString(bool setBoolean)
		{
			string returnString;

			if (setBoolean) returnString = NumberString.A;	// 対応
			else returnString = NumberString.Z;	// 未対応

			return returnString;
		}

		/// <summary>
		/// リリースレベル計算
		/// </summary>
		private static FuncReleaseLevel CalculateFuncReleaseLevel(string releaseLevel)
		{
			// Reads a three-character string, one character per level in the order Brinobex,
			// Advanced, Distributer. A character equal to NumberString.One sets that level, so
			// first and third set gives Brinobex|Distributer. Any other length gives None, and a
			// null string throws on Length.
			FuncReleaseLevel _funcRelease = FuncReleaseLevel.None;

			if (releaseLevel.Length == 3)
			{
				if (releaseLevel.Substring(0, 1) == NumberString.One)
				{
					_funcRelease |= FuncReleaseLevel.Brinobex;
				}
				if (releaseLevel.Substring(1, 1) == NumberString.One)
				{
					_funcRelease |= FuncReleaseLevel.Advanced;
				}
				if (releaseLevel.Substring(2, 1) == NumberString.One)
				{
					_funcRelease |= FuncReleaseLevel.Distributer;
				}
			}
			return _funcRelease;
		}
	}
}
