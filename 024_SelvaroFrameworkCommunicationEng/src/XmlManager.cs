using System;
using System.Collections.Generic;
using System.Timers;

using LogManager;
using Selvaro.Framework.CommunicationEngine.G50Xml;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// G50XMLノード一覧
    /// </summary>
    public interface IXmlManager
    {
        /// <summary>
        /// 通信マネージャを設定する
        /// </summary>
        /// <param name="xmlCommManager">XML通信マネージャ</param>
        void SetXmlCommManager(IXmlCommManager xmlCommManager);

        /// <summary>
        /// 【共通】Base生成
        /// </summary>
        /// <param name="kind">Base種別（NG / それ以外）</param>
        /// <param name="g50Version">設定されたG50バージョン</param>
        /// <returns>成功/失敗</returns>
        bool CreateG50Base(eG50BaseKind kind, float g50Version);

        /// <summary>
        /// AuthToken取得（初回）
        /// </summary>
        /// <param name="getSpan">取得スパン(ミリ秒)</param>
        /// <param name="serialNo">PLC機番</param>
        /// <returns>AuthToken</returns>
        string GetAuthTokenData(int getSpan, string serialNo);

        /// <summary>
        /// AuthToken取得イベント
        /// </summary>
        event EventHandler<EventArgs> GetToken;

        /// <summary>
        /// AuthToken送信(課金情報確認用)
        /// </summary>
        string SendToken { get; }

        /// <summary>
        /// 認証スレッドの再起動API（Stop/Start）
        /// </summary>
        void DisposeAuthTimer();

        /// <summary>
        /// 【NG】システムデータ
        /// </summary>
        /// <returns>取得結果</returns>
        G50SystemDataModel GetG50SystemData(bool isConfirmAuth = false);

        /// <summary>
        /// 【NG】機器情報取得
        /// </summary>
        /// <param name="addresses">取得対象アドレスリスト</param>
        /// <returns>取得結果</returns>
        G50DeviceInfoModel GetG50DeviceInfo(List<int> addresses);

        /// <summary>
        /// 【NG】機能制御情報の取得
        /// </summary>
        /// <param name="userType">ユーザー種別</param>
        /// <returns>取得情報</returns>
        G50FunctionControlDataModel GetG50FunctionControlData(G50FunctionControlIndex userType);

        /// <summary>
        /// 【NG】異常情報取得
        /// </summary>
        /// <returns>取得情報</returns>
        G50AlarmListDataModel GetAlarmListData();

        /// <summary>
        /// 【NG】異常情報設定
        /// </summary>
        /// <param name="priorityLevel">異常要因優先レベル</param>
        /// <returns>設定結果</returns>
        bool SetAlarmListCommand(G50AlarmListPriorityLevel priorityLevel);

        /// <summary>
        /// 【NG】時計機能状態の取得
        /// </summary>
        /// <returns>取得情報</returns>
        G50ClockDataModel GetClockData();

        /// <summary>
        /// 【NG】時計機能状態の設定
        /// </summary>
        /// <returns>設定結果</returns>
        bool SetClockData(G50ClockDataModel data);

        /// <summary>
        /// 【NG】フリーM-NET標準入出力状態の取得
        /// </summary>
        /// <param name="addr">取得対象アドレス</param>
        /// <returns>取得情報</returns>
        G50FreeContactModel GetFreeContactState(int addr);

        /// <summary>
        /// 【NG】フリーM-NET標準入出力状態の設定
        /// </summary>
        /// <returns>設定結果</returns>
        bool SetFreeContactState(int addr, int outContactNo, bool isOn);

        /// <summary>
        /// 【NG】M-NET接続情報の取得
        /// </summary>
        /// <param name="startAddress">開始アドレス</param>
        /// <param name="endAddress">終了アドレス</param>
        /// <returns>取得情報</returns>
        List<G50MnetDataModel> GetG50MnetMinimumData(int startAddress, int endAddress);

        /// <summary>
        /// 【NG】M-NET状態情報の取得
        /// </summary>
        /// <param name="address">アドレスリスト</param>
        /// <returns>取得情報</returns>
        List<G50MnetDataModel> GetG50MnetData(int[] address);
    }

    /// <summary>
    /// Chooses which Base CreateG50Base builds. NextGeneration is 0, so a default value selects the
    /// next-generation Base.
    /// </summary>
    public enum eG50BaseKind
    {
        /// <summary>
        /// Next-generation G50 Base.
        /// </summary>
        NextGeneration = 0, //!< NG:G50
        /// <summary>
        /// Any other controller (G/F50).
        /// </summary>
        Others = 1, //!< それ以外(G/F50)
    }

    /// <summary>
    /// The numbers are assigned explicitly, so renumbering changes what SetAlarmListCommand
    /// receives for the same name.
    /// </summary>
    public enum G50AlarmListPriorityLevel
    {
        /// <summary>
        /// 通信系異常
        /// </summary>
        CommError = 0,

        /// <summary>
        /// 機器系異常（遅延）
        /// </summary>
        UnitErrorDelay = 1,

        /// <summary>
        /// 機器系異常
        /// </summary>
        UnitError = 2,
    }

    /// <summary>
    /// The two values are 7 and 10 with no members between them, so
    /// default(G50FunctionControlIndex) is 0, which is not a named value. Set it explicitly before
    /// passing it to GetG50FunctionControlData, and keep the numbers as they are.
    /// </summary>
    public enum G50FunctionControlIndex
    {
        /// <summary>
        /// 販売会社向け
        /// </summary>
        Distributer = 7,
        /// <summary>
        /// 拡張設定
        /// </summary>
        Advanced = 10,
        /// <summary>
        /// Simulator function (the library's name; its index number is not in the tree, and like every user type
        /// other than Distributer it reads record ai15)
        /// </summary>
        Simulator = -1,
        /// <summary>
        /// M-NET access function (as Simulator: reads record ai15)
        /// </summary>
        Mnet = -2,
    }

    /// <summary>
    /// Enable is 0, so a field or array of this type that was never assigned reads as Enable rather
    /// than Disable.
    /// </summary>
    public enum G50FunctionControlStatus
    {
        /// <summary>
        /// 有効
        /// </summary>
        Enable = 0,
        /// <summary>
        /// 無効
        /// </summary>
        Disable = 1,
        /// <summary>
        /// 試用中
        /// </summary>
        Trial = 2,
        /// <summary>
        /// 予約中
        /// </summary>
        Reserved = 3,
    }

    /// <summary>
    /// No values are assigned, so Get is 0 and Set is 1. Adding or moving a member shifts the
    /// number behind each name.
    /// </summary>
    public enum eXmlCommandRequestType
    {
        Get,
        Set,
    }
}
