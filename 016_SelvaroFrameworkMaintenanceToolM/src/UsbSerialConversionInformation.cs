namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// USBシリアル変換ケーブル利用時、その情報を下位→上位に渡すためのクラス
    /// </summary>
    public class UsbSerialConversionInformation
    {
        #region 列挙型

        /// <summary>
        /// 利用可能な変換ケーブルのシリーズ列挙値
        /// </summary>
        public enum eSeries
        {
            /// <summary>PAC-SC46AM（P）</summary>
            P,

            /// <summary>PAC-SC46AM-J（M）</summary>
            M,

            /// <summary>E (another version's series: the terminal program gets a code prefix); nothing in this version selects it</summary>
            E,

            /// <summary>F (another version's series); nothing in this version selects it</summary>
            F,

            /// <summary>システムコントローラ (another version's series); nothing in this version selects it</summary>
            SystemController
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// USBシリアル変換ケーブルのドライバから、当該クラスの情報を
        /// ユーザーに編集してもらうかのフラグ 
        /// ユーザーから編集されないならケーブルは使用されず、
        /// 使用するケーブルのシリーズ名はV3の取得実装を使用する
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// USBシリアル変換ケーブルのシリーズ
        /// </summary>
        public eSeries Series { get; set; }

        /// <summary>
        /// USBシリアル変換ケーブルのポート番号
        /// </summary>
        public int ComPortNo { get; set; }

        #endregion
    }
}
