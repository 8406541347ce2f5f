namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// ライブラリ全体の設定
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// 日本語UI。false の時、テンプレートは英語版（&lt;名前&gt;_En.xml）があればそちらを読み込む
        /// </summary>
        public static bool IsJp { get; set; } = true;
    }
}
