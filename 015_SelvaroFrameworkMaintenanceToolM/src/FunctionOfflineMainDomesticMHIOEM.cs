using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 国内仕向け機能クラス
    /// </summary>
    internal class FunctionOfflineMainDomesticMHIOEM : FunctionBaseOfflineMain, IFunctionOfflineMain
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">アクティベーションオプションクラス</param>
        internal FunctionOfflineMainDomesticMHIOEM(ActivateOptions a) : base(a)
        {
        }

        /// <summary>
        /// テキスト変換  の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内 海外共通使用可能判定がありませんでした。</returns>
        public bool CanTextConvert()
        {
            // Text conversion is the only feature this class always reports as available.
            return true;
        }

        #region サーバー側でバンドして客先に渡すので無効化しない

        /// <summary>
        /// 縮小 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 縮小不可判定がありませんでした。</returns>
        public bool CanSlim()
        {
            // Every switch from here to the end is a fixed false, except GetTextConvertMode, which
            // reads the activation options.
            return false;
        }

        /// <summary>
        /// 一覧データ監視 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 一覧データ監視不可判定がございました。</returns>
        public bool CanPreErrorDataMonitor()
        {
            // Pre-error list monitoring is also false in the online counterpart for this edition.
            return false;
        }

        /// <summary>
        /// グラフ表示 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル グラフ表示不可判定がございました。</returns>
        public bool CanGraph()
        {
            return false;
        }

        /// <summary>
        /// ＩＭＤＳファイル作成 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル ＩＭＤＳファイル作成不可判定がありませんでした。</returns>
        public bool CanIMDS()
        {
            return false;
        }

        /// <summary>
        /// データ蓄積 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル データ蓄積不可判定がありませんでした。</returns>
        public bool CanDataStorage()
        {
            return false;
        }

        /// <summary>
        /// パスワードモード の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル パスワードモード不可判定がありませんでした。</returns>
        public bool CanPasswordMode()
        {
            return false;
        }

        /// <summary>
        /// 中継装置エラー診断 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 中継装置エラー診断不可判定がありませんでした。</returns>
        public bool CanCheckMail()
        {
            return false;
        }

        /// <summary>
        /// AHC初期値設定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル AHC初期値設定使用可能判定がございました。</returns>
        public bool CanAHCInitializeSetting()
        {
            return false;
        }

        /// <summary>
        /// FX初期値設定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル FX初期値設定使用可能判定がございました。</returns>
        public bool CanFXInitializeSetting()
        {
            return false;
        }

        /// <summary>
        /// 入損印刷 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 入損印刷不可判定がありませんでした。</returns>
        public bool CanOutputMiLaiFormatFile()
        {
            return false;
        }

        /// <summary>
        /// 機能拡張 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 機能拡張不可判定がありませんでした。</returns>
        public bool CanFeatureExpantion()
        {
            return false;
        }

        /// <summary>
        /// DB作成先フォルダ指定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル DB作成先フォルダ指定不可判定がありませんでした。</returns>
        public bool CanDatabaseDirectorySetting()
        {
            return false;
        }

        /// <summary>
        /// DiS⇔DSw変換機能 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル DiS⇔DSw変換機能可能判定がありませんでした。</returns>
        public bool CanChillerCompOperationStatusMonitor()
        {
            return false;
        }

        /// <summary>
        /// アイコン「テキスト変換(高)」 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル アイコン「テキスト変換(高)」判定がありませんでした。</returns>
        public int GetTextConvertMode()
        {
            // Only two values come out of this method. It returns 1 for a develop activation and 0
            // otherwise, so a non-develop activation always gets mode 0.
            if (_options.IsDevelop)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 冷媒配管図表示 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 冷媒配管図表示不可判定がありませんでした。</returns>
        public override bool CanDisplayRcDiagram()
        {
            // This override replaces the base class answer with false. The refrigerant piping
            // diagram stays off offline as well as online for this edition.
            return false;
        }
        #endregion
        #endregion メソッド
    }
}
