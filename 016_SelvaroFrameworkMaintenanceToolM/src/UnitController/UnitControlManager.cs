using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitController
{
    /// <summary>
    /// ユニット制御ライブラリの管理クラス(デバッグ画面が保持する)
    /// </summary>
    public class UnitControlManager
    {
    }

    /// <summary>
    /// ユニット制御の通信スレッド
    /// </summary>
    public class UnitControlCommunicationThread
    {
        /// <summary>スレッド状態</summary>
        public enum ThreadStatus
        {
        }
    }

    /// <summary>
    /// ユニット制御スレッド
    /// </summary>
    public class UnitControlThread
    {
        /// <summary>スレッド状態</summary>
        public enum ThreadStatus
        {
        }
    }

    /// <summary>
    /// ユニット制御変数の表示マスタ(制御変数毎の情報の一覧)
    /// </summary>
    public class UnitCtrDspMaster : List<UnitCtrDspMaster.Item>
    {
        /// <summary>
        /// 制御変数の情報
        /// </summary>
        public class Item
        {
            /// <summary>名称</summary>
            public string Name { get; set; }
            /// <summary>ローカル名称</summary>
            public string LocalName { get; set; }
            /// <summary>表示値</summary>
            public string DispData { get; set; }
            /// <summary>種類</summary>
            public object Type { get; set; }
            /// <summary>単位</summary>
            public string Unit { get; set; }
            /// <summary>符号</summary>
            public bool Signiture { get; set; }
            /// <summary>バイト数</summary>
            public int Size { get; set; }
            /// <summary>ToString変換バイト数</summary>
            public int ToStringPtr { get; set; }
            /// <summary>FromString変換バイト数</summary>
            public int FromStringPtr { get; set; }
            /// <summary>ToString変換オフセット値</summary>
            public int Offset { get; set; }
            /// <summary>倍数</summary>
            public double Magnification { get; set; }
        }
    }
}
