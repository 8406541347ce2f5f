/*
 * Holds one unit's status as public fields with no behaviour of their own; the constructor only
 * allocates the two connection arrays and empties the string fields, and callers fill in every
 * other value.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    public class Mt32UnitState {
        private const int MaxConnections = 71;
        public short Atr;
        public short Kisyu;
        public short Place;
        public short Bunki;
        public short Capa;
        public short Conect_Qnty;
        public short[] Conect_Atr;
        public short[] Conect_Adr;
        public string ErrHistory;
        public short Group;
        public short mode;
        public short Operation;
        public float TempAir;
        public float TempObj;
        public string SWver;
        public string SubSWVer;
        public short MSpec;
        public string UnitType;
        public short UnitTypeCode;
        public string UnitSubNo;
        public short ChgReibai;
        public bool HalfStepEnabled;
        public string UnitTypeName;
        public bool LumpMonitorEnabled;
        public int DemandInterval;
        public int CommandInterval;
        public bool TrendDispEnabled;
        public bool OldDispEnabled;
        public int PreErrorDataNum;
        public int TrendFormNo;
        public string TrendFormTitle;
        public int BcVer;
        public short MonCommGene;
        public Mt32UnitState() {
            // Both connection arrays get 71 slots, the same count as MaxConnections, and
            // Conect_Qnty is not checked against that length here.
            Conect_Atr = new short[71];
            Conect_Adr = new short[71];
            // Every string field starts empty instead of null, while numeric and bool fields keep
            // their defaults of zero and false.
            ErrHistory = "";
            SWver = "";
            SubSWVer = "";
            UnitType = "";
            UnitSubNo = "";
            UnitTypeName = "";
            TrendFormTitle = "";
        }
    }
}
