// Stand-in for the COM class Mt32Legacy.Mt32LegacyIFClass (coclass 6B24E351-9829-4657-A22C-2BB61469453C) of the legacy 32-bit
// maintenance program, which MtNet2Mt32Bridge (020) creates to open the legacy program's unit screens. That program is not here,
// and Mono cannot activate a COM class, so this managed class of the same full name is compiled into the main program
// (MaintenanceToolNet.csproj) in place of 014's interop declaration: a type of the compilation is taken over an imported one
// (warning CS0436 at 020's uses). Only the members 020 calls are here.
// Each ShowXxx stands for one legacy screen on the unit at Address: no screen opens (the screens are the legacy program's),
// the component takes the unit-state table as its own copy, and GetLegacyUnitStateReference gives a copy of it back; each
// copy is a new record array whose fixed connection arrays are filled out to their length, as the COM call hands
// a record array over. ShowMcInterlockOption reports that no interlock-option screen was closed by its user.
using System;
using Mt32DataType;

namespace Mt32Legacy
{
    public class Mt32LegacyIFClass
    {
        private Array unitStateTbl;

        // Length of the record's fixed connection arrays (Mt32DataType.UnitState).
        private const int ConnectionListLength = 71;

        private static Array CopyTable(Array table)
        {
            UnitState[] copy = (UnitState[])table.Clone();
            for (int i = 0; i < copy.Length; i++)
            {
                copy[i].Conect_Atr = CopyConnectionList(copy[i].Conect_Atr);
                copy[i].Conect_Adr = CopyConnectionList(copy[i].Conect_Adr);
            }
            return copy;
        }

        private static short[] CopyConnectionList(short[] list)
        {
            short[] copy = new short[ConnectionListLength];
            if (list != null)
            {
                Array.Copy(list, copy, Math.Min(list.Length, ConnectionListLength));
            }
            return copy;
        }

        private void Show(Array srcUnitStateTbl)
        {
            unitStateTbl = CopyTable(srcUnitStateTbl);
        }

        public void GetLegacyUnitStateReference(ref Array refUnitStateTbl)
        {
            refUnitStateTbl = CopyTable(unitStateTbl);
        }

        public bool ShowMcInterlockOption(int hwndParent, int Address, ref Array srcUnitStateTbl)
        {
            Show(srcUnitStateTbl);
            return false;
        }

        public void ShowMemoryMonitor(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowSelfCheck(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowCapacitySave(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowDateTime(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowMcDenMonitorSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowMcEnvMonitorSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowMcMeterMonitorSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowMcMeasureMonitorSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowDCMonitorSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowDDCMonitorSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowCDSelSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowVDMonSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowMCInterlockSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowDCInterlockSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowConectInfor(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowSCConnect(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowConnectInforEC(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowIcFunction(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowOcCtrlOperate(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowCtrlOperate(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowChangeConnectInfor(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowOcDateTime(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowErrReportExam(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowLEVDiagSetting(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowLEVDiag(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowLEVDiagFinishDialog(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowConditionStore(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowConditionRestore(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
        public void ShowOcLevOperate(int hwndParent, int Address, ref Array srcUnitStateTbl) { Show(srcUnitStateTbl); }
    }
}
