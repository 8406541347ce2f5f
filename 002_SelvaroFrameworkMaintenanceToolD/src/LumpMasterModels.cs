using System;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// One display item of a unit's monitor table.
    /// </summary>
    public class MonDspMasterModel : LumpDbModel
    {
        public short TableNo;
        public short ItemNo;
        public string Name;
        public string TrendName;
        public short RxPos1;
        public short RxPos2;
        public short DatLen;
        public short TrsPtn;
        public short DspTblNo;
        public short DspResX;
        public short DspResY;
        public short Trend1DspY;
        public short Trend1DspX;
        public DateTime Updated;
        public short GridNo;
    }

    /// <summary>
    /// One frame of a unit's pre-error data request; TxFrameNo and TxDataNo are 1-based.
    /// </summary>
    public class ErrTxFrameModel : LumpDbModel
    {
        public short TxFrameNo;
        public short TxDataNo;
        public string TxCommand;
        public short DataLength;
        public short TxFrameCnt;
        public short BaseTxFrameCnt;
        public string StartAddr;
        public string TxFrame;
        public DateTime Updated;
    }

    /// <summary>
    /// One display item of a unit's pre-error data; ConversionTbl is -1 for true and 0 for false.
    /// </summary>
    public class ErrDspMasterModel : LumpDbModel
    {
        public short TableNo;
        public short ItemNo;
        public string Name;
        public short RxPos1;
        public short RxPos2;
        public short DatLen;
        public short TrsPtn;
        public short DspTblNo;
        public short DispPosY;
        public short ConversionTbl;
        public DateTime Updated;
    }

    /// <summary>
    /// A unit reached through another unit, stored per request and unit address.
    /// </summary>
    public class IndirectUnitInfoModel
    {
        public string RequestID;
        public int UnitAdrs;
    }

    /// <summary>
    /// Operating time and start count of one part of a unit; a value that was not read is null.
    /// </summary>
    public class DrivingTotalDataModel
    {
        public string RequestID;
        public int UnitAdr;
        public int Part;
        public int? OperatingTime;
        public int? StartupCount;
        public DateTime MonitorDate;
    }

    /// <summary>
    /// A text file produced for a unit during monitoring (FileKind names the kind of file).
    /// </summary>
    public class OutputFileInfoModel
    {
        public int FileKind;
        public int UnitAdrs;
        public string OutputData;
        public DateTime MonitorDateTime;
    }

    /// <summary>
    /// Row of a session's operation log table; its name gives the table name.
    /// </summary>
    public class OperationLogModel
    {
    }
}
