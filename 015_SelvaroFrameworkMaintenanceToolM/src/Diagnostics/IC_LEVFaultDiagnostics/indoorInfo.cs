/*
 * Wraps one indoor unit with its OC adapter, its diagnosis result, the reason it is left out of
 * diagnosis, and data kept for restoring it afterwards. The unit, the adapter and the Diagnosis
 * object are fixed by the constructor, while ErrorStatus, SavedDriveData and RestoreResult stay
 * writable for later steps. indoorGroupInfo reads ErrorStatus to decide whether this unit counts
 * toward its filtered list and capacity total.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
    public class indoorInfo
    {
        private UnitAttribute __unitattribute;
        /// <summary>
        /// 本体室内機
        /// </summary>
        public UnitAttribute Me
        {
            get { return __unitattribute; }
            private set { __unitattribute = value; }
        }

        private UnitAttributeOC __unitattributeOC;
        /// <summary>
        /// OCアダプタ
        /// </summary>
        public UnitAttributeOC OC
        {
            get { return __unitattributeOC; }
            private set { __unitattributeOC = value; }
        }

        private Diagnosis __diagnosis;
        /// <summary>
        /// 診断メンテナンス結果
        /// </summary>
        public Diagnosis Diagnosis
        {
            get
            {
                return __diagnosis;
            }
            private set
            {
                __diagnosis = value;
            }
        }

        private eDiagErrorStatusIndoor __diagErrorstatus;
        /// <summary>
        /// 診断メンテナンスを行わない理由
        /// </summary>
        public eDiagErrorStatusIndoor ErrorStatus
        {
            get
            {
                return __diagErrorstatus;
            }
            // Any value other than None drops this unit from indoorGroupInfo's filtered list and
            // capacity total on their next read.
            set
            {
                __diagErrorstatus = value;
            }
        }

        private DriveDataStore __savedDriveData = null;
        /// <summary>
        /// 復帰前の駆動データ保存
        /// </summary>
        public DriveDataStore SavedDriveData { get { return __savedDriveData;} set{ __savedDriveData = value;} }

        ///<summary>
        /// 復帰処理結果
        /// </summary>
        private bool? __restoreResult = null;
        /// <summary>
        /// Stays null until a caller sets it, so null separates "no result recorded" from a true or
        /// false result.
        /// </summary>
        public bool? RestoreResult { get { return __restoreResult; } set { __restoreResult = value; } }

        public indoorInfo(UnitAttributeOC oc, UnitAttribute ic)
        {
            this.OC = oc;
            this.Me = ic;
            // Both lock results start as Unknown and ErrorStatus starts as None, so a new unit
            // counts as diagnosable until something marks it otherwise.
            this.Diagnosis = new Diagnosis();
            this.Diagnosis.HasOpenLockMalfunction = eDiaglock.Unknown;
            this.Diagnosis.HasCloseLockMalfunction = eDiaglock.Unknown;
            this.ErrorStatus = eDiagErrorStatusIndoor.None;
        }
    }
}
