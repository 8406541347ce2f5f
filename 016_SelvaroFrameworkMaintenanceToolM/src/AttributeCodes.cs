namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public enum AttributeCodes
    {
        CG = 3,
        FC = 16,
        TR = 17,
        RC = 18,
        IR = 19,
        VR = 20,
        MB = 21,
        MA = 22,
        MD = 23,
        KA = 24,
        AN = 25,
        AM = 32,
        GR = 33,
        AR = 34,
        FR = 35,
        SC = 127,
        IC = 128,
        LC = 129,
        VC = 130,
        OC = 131,
        BC = 132,
        SE = 133,
        CC = 136,
        FU = 137,
        DC = 138,
        SO = 140,
        AH = 145,
        FL = 146,
        FA = 147,
        CA = 148,
        MC = 149,
        IU = 152,
        CD = 153,
        VD = 154,
        OS = 155,
        TU = 156,
        CS = 157,
        BS = 166,
        HB = 167,
        HS = 168,
        HU = 169,
        SV = 172,
        CH = 176,
        CE = 177,
        CL = 178,
        AHC = 179,
        DU = 180,
        DO = 181,
        BU = 193,
        /// <summary>
        /// The string form is "AU", not the member name, so lookups by EnumString text must use AU.
        /// </summary>
        [EnumString("AU")]
        WH = 192,
        DIF = 253,
        /// <summary>
        /// IP, VK and PE are not in the tree: negative values, which no unit reports.
        /// </summary>
        IP = -1,
        VK = -2,
        PE = -3,
        /// <summary>
        /// 999 is above every real code, all of which fall within 0 to 255.
        /// </summary>
        NONE_UNIT = 999,
    }
}
