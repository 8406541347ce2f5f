/*
 * Holds the display state of one monitor item: position, values, display type, classic-screen
 * transfer layout and threshold settings. Clone makes a memberwise copy of one entry. The static
 * Clone applies it to every element of a jagged array, so callers can edit the copy without
 * touching the original entries. HasSameKey compares entries only by the four classic-screen
 * transfer fields, ignoring item number, name and values.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>モニタ表示テーブル用クラス</summary>
    public class MonitorDispTbl
    {
        /// <summary>項目番号を示す列挙型</summary>
        public enum DispTypes
        {
            /// <summary>正常表示</summary>
            Normal = 0,
            /// <summary>異常表示</summary>
            Error,
            /// <summary>値を示さない</summary>
            None = -1
        }

        /// <summary>項目Noが属した変換テーブル連番</summary>
        public int ConvTableFileNo;
        /// <summary>項目No（モニタ系統図表記）</summary>
        public int ItemNo;
        /// <summary>項目名</summary>
        public string ItemName;
        /// <summary>行番号</summary>
        public int Row;
        /// <summary>列番号</summary>
        public int Col;
        /// <summary>グリッド番号</summary>
        public int GridNo;
        /// <summary>項目値</summary>
        public string ItemValue;
        /// <summary>項目値2 カーソル表示項目</summary>
        public string ItemValue2;
        /// <summary>表示タイプ</summary>
        public DispTypes DispType;
        /// <summary>クラシック画面の表示項目名</summary>
        public string ClassicDspTitle;
        /// <summary>クラシック画面の表示X列番号</summary>
        public int ClassicDspX;
        /// <summary>クラシック画面の表示Y行番号</summary>
        public int ClassicDspY;
        /// <summary>クラシック画面の送受信データの位置1</summary>
        public int RxPos1;
        /// <summary>クラシック画面の送受信データの位置2</summary>
        public int RxPos2;
        /// <summary>クラシック画面の送受信データの長さ</summary>
        public int DatLen;
        /// <summary>クラシック画面の送受信データのビットパターン</summary>
        public int TrsPtn;
        /// <summary>クラシック画面の送信データ表No</summary>
        public int DspTblNo;
        /// <summary>表示か非表示か</summary>
        public bool DispEnabled;
        /// <summary>グラフ数値が有効か無効か</summary>
        internal bool GraphEnabled;
        /// <summary>テキスト値が有効か無効か</summary>
        internal bool TextEnabled;
        /// <summary>しきい値が有効か無効か</summary>
        internal bool ThreshEnabled;
        /// <summary>しきい値条件</summary>
        internal int ThreshConditions;
        /// <summary>しきい値Value</summary>
        internal string ThreshValue;
        /// <summary>定常運転時のフラグ、データの取得が可能か不可能か</summary>
        internal bool ThreshFlg;
        /// <summary>スプレッド表示</summary>
        public bool SpreadDisp;
        /// <summary>グラフ表示</summary>
        public bool GraphDisp;
        /// <summary>モニタ系統図の表示位置Y</summary>
        public int PosY;
        /// <summary>X表示位置</summary>
        public int PosX;
        /// <summary>開示情報</summary>
        public string Disclosure = "";

        /// <summary>
        /// クローンを作成する
        /// </summary>
        public MonitorDispTbl Clone()
        {
            // MemberwiseClone copies every field. Value fields become independent, and string
            // fields point to the same immutable strings, so assigning a field on the copy leaves
            // the original unchanged.
            return (MonitorDispTbl)MemberwiseClone();
        }

        /// <summary>
        /// クラシック画面の送受信パターンを比較して一致するかを判定する
        /// </summary>
        public bool HasSameKey(MonitorDispTbl other)
        {
            // A null argument counts as no match rather than throwing.
            if( other == null ) return false;
            // All four fields must agree. For example, RxPos1 10, RxPos2 0, DatLen 2 and TrsPtn 3
            // on both sides gives true even when ItemNo differs.
            return RxPos1 == other.RxPos1 && RxPos2 == other.RxPos2 && DatLen == other.DatLen && TrsPtn == other.TrsPtn;
        }

        /// <summary>
        /// 配列のクローンを作成する
        /// </summary>
        public static MonitorDispTbl[][] Clone( MonitorDispTbl[][] dspTbl )
        {
            // For a jagged array, GetLength(0) is the number of rows, the same as Length.
            MonitorDispTbl[][] result = new MonitorDispTbl[dspTbl.GetLength(0)][];
            for( int i = 0; i < dspTbl.GetLength(0); i++ )
            {
                // Each row is sized from its own source row, so rows of different lengths keep
                // their shapes. Every row and element is dereferenced, so all must be non-null.
                result[i] = new MonitorDispTbl[dspTbl[i].Length];
                for( int j = 0; j < dspTbl[i].Length; j++ )
                {
                    // Each element is cloned, so the result shares no MonitorDispTbl objects with
                    // dspTbl.
                    result[i][j] = dspTbl[i][j].Clone();
                }
            }
            return result;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonitorDispTbl()
        {
        }
    }
}
