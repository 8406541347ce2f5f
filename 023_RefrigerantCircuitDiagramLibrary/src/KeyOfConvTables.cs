namespace RefrigerantCircuitDiagramLibrary
{
    // 変換表データコンテナーの取得に利用するキーを管理する各クラスを定義します

    /// <summary>
    /// 室内機の番号　対 アイテムNoを規定する定数
    /// </summary>
    public static class ConvItemNo
    {
        /// <summary>
        /// These are const, so each value is copied into compiled callers; changing one needs every
        /// referencing assembly rebuilt.
        /// </summary>
        public const int IC_1_Branch = 18;
        /// <summary>
        /// Item numbers do not follow the declaration order: SH and SC are 6 and 7, while Branch is
        /// 18.
        /// </summary>
        public const int IC_1_SH = 6;
        public const int IC_1_SC = 7;
    }

    /// <summary>
    /// ユニットを表す記号
    /// </summary>
    public static class UnitAttrs
    {
        /// <summary>
        /// OC
        /// </summary>
        public const string OC = "OC";
        /// <summary>
        /// OS
        /// </summary>
        public const string OS = "OS";
        /// <summary>
        /// BC
        /// </summary>
        public const string BC = "BC";
        /// <summary>
        /// BS
        /// </summary>
        public const string BS = "BS";
        /// <summary>
        /// HB
        /// </summary>
        public const string HB = "HB";
        /// <summary>
        /// HS
        /// </summary>
        public const string HS = "HS";
        /// <summary>
        /// HU
        /// </summary>
        public const string HU = "HU";
        /// <summary>
        /// HP
        /// </summary>
        public const string HP = "HP";
        /// <summary>
        /// SV
        /// </summary>
        public const string SV = "SV";
        /// <summary>
        /// IC
        /// </summary>
        public const string IC = "IC";
    }
}
