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
        /// IP, VK, PE, ModelU and ModelR are not in the tree: negative values, which no unit reports.
        /// </summary>
        IP = -1,
        VK = -2,
        PE = -3,
        /// <summary>
        /// Choices of the AHC connection setting (not unit codes): choose, and an address given directly; RemoteControllerButton marks a remote-controller button in place of an address.
        /// </summary>
        Choice = -51,
        NonApplicable = -52,
        RemoteControllerButton = -53,
        ModelU = -10,
        ModelR = -11,
        /// <summary>室外機代表・フレキシブルヘッダー：ツリーに無いコード（負の値）</summary>
        室外機代表 = -4,
        ﾌﾚｷｼﾌﾞﾙﾍｯﾀﾞｰ = -5,
        /// <summary>Data collectors, label scanner and interface controller of the error history: not in the tree (negative values).</summary>
        PDC = -6,
        SPDC = -7,
        CDS = -8,
        INTCTR = -9,
        /// <summary>
        /// 999 is above every real code, all of which fall within 0 to 255.
        /// </summary>
        NONE_UNIT = 999,
        // 運転操作画面の機種のうちコードの無い種類は負の値
        AH_FLVC = -20,
        VAV = -21,
        MDS = -22,
        ATE = -23,
        // 系統図の描画で使う呼び名：コードがツリーに無いので負の値
        MT_SV_SPECIAL = -30,
        MT_SV_BY211AAA = -31,
        MT_SV_BC211AAA = -32,
        MT_SV_BV211AAA = -33,
        MT_SV_BA211AAA = -34,
        MT_SV_BCNOINCAPACITY = -35,
        MT_SV_BD211AAA = -36,
        MT_SV_IC211AAA = -37,
        MT_SV_BS211AAA = -38,
        MT_SV_BS211AAAWITHCOU1 = -39,
        MT_SV_BS211AAANOTHERINFO = -40,
        MT_SV_BS211AAADICONN = -41,
        MT_SV_RC221KAA = -42,
        MT_SV_RC221KAARS485 = -43,
        /// <summary>Unit kinds of the drive-recorder file's tables (import extraction conditions): not in the tree (negative values).</summary>
        INV = -80,
        FIC = -81,
        OPBOX = -82,
        CONF = -83,
        CENTRAL_ADP = -84,
        CENTRAL_EXT = -85,
        // 冷媒回路図で使う機種：コードがツリーに無いので負の値
        CHU = -60,
        UTL = -62,
        RA = -63,
        LossNay = -64,
        MasterBC = -65,
        BSIDP = -66,
        BSIVS = -67,
        // 動作モニタ（メイン）の冷媒回路図の機種グループ：コードがツリーに無いので負の値
        COMMUNICATION_INDOOR_GROUP = -70,
        CONNECTABLE_INDOOR_GROUP = -71,
        CONNECTABLE_INDOOR_GROUP_ELECTORONIC = -72,
        CONNECTABLE_INTER_AND_INDOOR_GROUP = -73,
        CONNECTABLE_INTER_AND_INDOOR_GROUP_ELECTORONIC = -74,
        COMMUNICATION_OUTDOOR_GROUP = -75,
        BC_CONTROLLER = -76,
        SUBCOOL_HEAT_EXCHANGER = -77,
    }
}
