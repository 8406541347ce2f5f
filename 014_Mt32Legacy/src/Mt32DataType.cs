namespace Mt32DataType
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unit state record of the legacy tool's type library, crossing as a SAFEARRAY of VT_RECORD.
    /// Its fields are the ones MtNet2Mt32Bridge copies, in the order of Mt32UnitState; the VB
    /// booleans are 16-bit (-1 true, 0 false); the connection lists are fixed arrays of 71 entries
    /// in the record, so every record the component hands back carries both (020 reads them all).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct UnitState
    {
        public short Atr;
        public short Kisyu;
        public short Place;
        public short Bunki;
        public short Capa;
        public short Conect_Qnty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 71)]
        public short[] Conect_Atr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 71)]
        public short[] Conect_Adr;
        [MarshalAs(UnmanagedType.BStr)]
        public string ErrHistory;
        public short Group;
        public short mode;
        public short Operation;
        public float TempAir;
        public float TempObj;
        [MarshalAs(UnmanagedType.BStr)]
        public string SWver;
        [MarshalAs(UnmanagedType.BStr)]
        public string SubSWVer;
        public short MSpec;
        [MarshalAs(UnmanagedType.BStr)]
        public string UnitType;
        public short UnitTypeCode;
        [MarshalAs(UnmanagedType.BStr)]
        public string UnitSubNo;
        public short ChgReibai;
        public short HalfStepEnabled;
        [MarshalAs(UnmanagedType.BStr)]
        public string UnitTypeName;
        public short LumpMonitorEnabled;
        public int DemandInterval;
        public int CommandInterval;
        public short TrendDispEnabled;
        public short OldDispEnabled;
        public int PreErrorDataNum;
        public int TrendFormNo;
        [MarshalAs(UnmanagedType.BStr)]
        public string TrendFormTitle;
        public int BcVer;
        public short MonCommGene;
    }

    // The other records of the type library appear only as parameter types of the interop
    // declarations; no code reads their fields, and their layouts are not in the tree.
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct MoniInforType { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct TxFrameTable { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct RxFrameTable { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct MonDispTable { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct UnitInforType { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct DatabaseObjectType { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct IncidentSet { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct DriveOperateSetting { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct PopServerInforType { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct ErrFrntDispDataTbl { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct ErrFrntTxDataTbl { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct ErrorHistory { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct MoniCommandType { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct typAcSystem { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct typArea { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct typCompMonitor { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct typCustomer { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct typFreeContact { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct typIncidentStatus { }
    [StructLayout(LayoutKind.Sequential, Pack = 4)] public struct typMonDataAll { }
}
