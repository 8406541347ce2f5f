using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 国内仕向け機能クラス
    /// </summary>
    internal class FunctionHelpDomesticMHIOEM : FunctionBaseHelp, IFunctionHelp
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">アクティベーションオプションクラス</param>
        internal FunctionHelpDomesticMHIOEM(ActivateOptions a)
            : base(a)
        {
        }

        #region サーバー側でバンドして客先に渡すので無効化しない

        /// <summary>
        /// ソフト別ヘルプ の操作を行えるかを返却する
        /// </summary>
        /// <returns>海外 使用可能判定がありませんでした。</returns>
        public bool CanOpenHelpFile()
        {
            // Help is enabled, and the file opened for it is the name returned by GetHelpFileName
            // below.
            return true;
        }
        /// <summary>
        /// ソフト別ヘルプ の操作を行えるかを返却する
        /// </summary>
        /// <returns>海外 使用可能判定がありませんでした。</returns>
        public string GetHelpFileName()
        {
            return "MainteToolNet一般ユーザー用取扱説明書.pdf";
        }


        /// <summary>
        /// 一般ユーザー用取扱説明書 と OCEアドバンスコントローラ取扱説明書 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 一般ユーザー用取扱説明書 と OCEアドバンスコントローラ取扱説明書使用可能判定がありませんでした。</returns>
        public override bool CanInstructionManualFile()
        {
            // Both overrides turn the instruction-manual entry off. The path is empty to match the
            // false answer.
            return false;
        }
        /// <summary>
        /// 一般ユーザー用取扱説明書 と OCEアドバンスコントローラ取扱説明書 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 一般ユーザー用取扱説明書 と OCEアドバンスコントローラ取扱説明書使用可能判定がありませんでした。</returns>
        public override string GetInstructionManualFilePath()
        {
            return string.Empty;
        }
        #endregion
        #endregion メソッド
    }
}
