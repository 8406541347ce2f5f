/*
 * Static state shared by the library and the program. Behavior is set from outside and stays null
 * until assigned, while IsEnglish can be set only through Initialize.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// エディションの機能の管理。ライブラリとプログラムは同じ機能の組（Behavior）を参照する。
    /// </summary>
    public static class FunctionManager
    {
        /// <summary>
        /// エディションの機能の組。プログラムが自エディションのものを設定する。
        /// </summary>
        public static IFunctionBehavior Behavior { get; set; }

        /// <summary>
        /// 英語版のエディションか
        /// </summary>
        public static bool IsEnglish { get; private set; }

        /// <summary>
        /// ライブラリ生成時の初期化
        /// </summary>
        public static void Initialize(bool isEnglish)
        {
            // The setter is private, so IsEnglish stays false until Initialize is called.
            IsEnglish = isEnglish;
        }
    }
}
