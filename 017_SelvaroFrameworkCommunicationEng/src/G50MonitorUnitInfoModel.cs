/*
 * Carries one monitored unit's data as public fields with no logic; callers fill and read them
 * directly.
 */
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public class G50MonitorUnitInfoModel
    {
        public int Adrs;
        public int Attr;
        public int ModelCd;
        public int TypeCd;
        public int Location;
        public int Capa;
        public string Romver1;
        public string Romver2;
        public string SubNo;
        public int Mver;
        public string UnitType;
        public int GroupNo;
        public int BunkiNo;
        /// <summary>
        /// Two-dimensional and left null until a caller assigns it; its dimensions are not fixed
        /// here.
        /// </summary>
        public int[,] ConnectInfo;
        /// <summary>
        /// Starts as an empty array rather than null, so callers can enumerate it before any
        /// response commands are assigned.
        /// </summary>
        public string[] ResponseCommands = new string[] { };
        public string UnitTypeName;
        public float MonCommGene;

        #region プロパティ

        /// <summary>
        /// 一括監視を行うかのフラグ
        /// </summary>
        public bool LumpMonitorEnabled;

        /// <summary>
        /// トレンド画面が表示されるかのフラグ
        /// </summary>
        public bool TrendDispEnabled;


        /// <summary>
        /// 旧世代画面が表示されるかのフラグ
        /// </summary>
        public bool OldDispEnabled;

        /// <summary>
        /// 前回のエラー件数
        /// </summary>
        public int PreErrorDataNum;

        /// <summary>
        /// 機器へのコメント（機器登録の際に設定されていた機能が動的に設定されるようになったので、ComboBoxのTextの表示として利用される
        /// </summary>
        public string Comment;

        #endregion
    }
}
