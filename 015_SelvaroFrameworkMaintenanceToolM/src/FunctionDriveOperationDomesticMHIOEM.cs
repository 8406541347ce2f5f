using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    ///     国内仕向け機能クラス
    /// </summary>
    internal class FunctionDriveOperationDomesticMHIOEM : FunctionBaseDriveOperation, IFunctionDriveOperation
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">アクティベーションオプションクラス</param>
        internal FunctionDriveOperationDomesticMHIOEM(ActivateOptions a)
            : base(a)
        {
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] ON/OFF の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルON/OFF使用可能判定制御がございました。</returns>
        public bool CanControlOnOffStatus()
        {
            // This edition allows the on/off, mode, temperature and fan operation commands. Each
            // is a fixed constant and does not depend on the activation options passed to the
            // constructor.
            return true;
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] 機能 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル機能使用可能判定制御がございました。</returns>
        public bool CanControlModeStatus()
        {
            return true;
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] 温度、湿度 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル温度、湿度使用可能判定制御がございました。</returns>
        public bool CanControlTempStatus()
        {
            return true;
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] ﾌｧﾝ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルﾌｧﾝ使用可能判定制御がございました。</returns>
        public bool CanControlFanStatus()
        {
            return true;
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] ﾀﾞﾝﾊﾟ開閉 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルﾀﾞﾝﾊﾟ開閉使用可能判定制御がございました。</returns>
        public bool CanControlDamperStatus()
        {
            // Damper, humidifier, LEV, valve-opening lock and all three DOAS switches return
            // false. This class never reports any of those operation settings as available.
            return false;
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] 加湿 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル加湿使用可能判定制御がございました。</returns>
        public bool CanControlHumidifierStatus()
        {
            return false;
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] LEV の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルLEV使用可能判定制御がございました。</returns>
        public bool CanControlLEVStatus()
        {
            return false;
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] 電子膨張弁開度ﾛｯｸ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル電子膨張弁開度ﾛｯｸ使用可能判定制御がございました。</returns>
        public bool CanControlValveOpenStatus()
        {
            return false;
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] ＤＯＡＳ機能 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルＤＯＡＳ機能使用可能判定制御がございました。</returns>
        public bool CanControlDOASModeStatus()
        {
            // The three DOAS switches (mode, temperature set, interlock, and interlock input
            // level) all return false together. None of them is offered for this edition.
            return false;
        }

        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] ＤＯＡＳ温度 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルＤＯＡＳ温度使用可能判定制御がございました。</returns>
        public bool CanControlDOASTempSetStatus()
        {
            return false;
        }
        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] ＤＯＡＳ連動設定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルＤＯＡＳ連動設定使用可能判定制御がございました。</returns>
        public bool CanControlDOASInterlockStatus()
        {
            return false;
        }
        /// <summary>
        /// [ﾕﾆｯﾄ運転　動作指令設定] ＤＯＡＳ連動入力ﾚﾍﾞﾙ設定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルＤＯＡＳ連動入力ﾚﾍﾞﾙ設定使用可能判定制御がございました。</returns>
        public bool CanControlDOASLevLevelStatus()
        {
            return false;
        }

        /// <summary>
        /// [各種運転指令] 一括 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル一括使用可能判定制御がございました。</returns>
        public bool CanControlAll()
        {
            // All four command scopes (batch, series, multi, individual) are allowed. Unlike the
            // damper or DOAS switches, none of them is restricted for this edition.
            return true;
        }

        /// <summary>
        /// [各種運転指令] シリーズ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルシリーズ使用可能判定制御がございました。</returns>
        public bool CanControlSeries()
        {
            return true;
        }

        /// <summary>
        /// [各種運転指令] マルチ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブルマルチ使用可能判定制御がございました。</returns>
        public bool CanControlMulti()
        {
            return true;
        }

        /// <summary>
        /// [各種運転指令] 個別 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル個別使用可能判定制御がございました。</returns>
        public bool CanControlIndivisual()
        {
            return true;
        }
        #endregion メソッド
    }
}
