/*
 * Declares the delegate types that the library uses for tool-attribute, component and tool-item
 * selection events, plus the enum listing how detected wrong connections are checked. The
 * attribute delegate passes a plain string instead of an EventArgs object.
 */
namespace RefrigerantCircuitDiagramLibrary
{
    // 共通機能を提供するクラスを定義します・・・

    #region "デリゲートの宣言"

    public delegate void ToolAttributeSelectionChangedEventHandler(object sender, string e);
    public delegate void ComponentSelectionChangedEventHandler(object sender, ComponentSelectionChangedEventArgs e);
    /// <summary>
    /// IToolBox.OnToolItemSelected uses this type, so changing its signature changes every tool
    /// box.
    /// </summary>
    public delegate void ToolItemSelectedEventHandler(object sender, ToolItemSelectedEventArgs e);

    #endregion

    /// <summary>
    /// Rev17.00 検出誤接続確認方法を示す定数
    /// </summary>
    public enum eConnectionInfoCheckMethods
    {
        /// <summary>
        /// 検出誤接続を確認できない
        /// </summary>
        Unable = 0,
        /// <summary>
        /// モニタもしくは通信ユニットからの誤接続情報の受信により検出誤接続を確認
        /// </summary>
        Monitor = 1,
        /// <summary>
        /// ユニットとコネクタアドレスの確認により検出誤接続を確認
        /// </summary>
        Address = 0xFF,
        /// <summary>
        /// 室内機の冷媒系統番号（分岐番号）で接続を確認する：ツリーに無い値（負の値）
        /// </summary>
        BranchNo = -1
    }
    
}
