/*
 * Groups the settings for an MN converter link, namely model, connection type, COM port, modem
 * number and tone, and two model/mode descriptors, as plain get/set properties with no checks
 * between them. OperateMode reads Model, ConnectType, CommPortNo, ModemTelNo and ModemTone to
 * build its description and legacy code.
 */
using Selvaro;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public class MnConverterInfomation
    {
        private MNConverterModel _model;
        private MNConverterConnect _connectType;
        private bool _fastConnect;
        private int _commPortNo;
        private bool _commAutoSelect;
        private string _modemTelNo;
        private MNConverterModemTone _modemTone;
        private MNModeType _mnType;

        public MNConverterModel Model
        {
            get { return _model; }
            set { _model = value; }
        }
        /// <summary>
        /// Choosing RS232C or modem makes OperateMode's legacy code 1 or 5; any other value gives
        /// 0, and only modem makes ToString add the phone number and tone.
        /// </summary>
        public MNConverterConnect ConnectType
        {
            get { return _connectType; }
            set { _connectType = value; }
        }
        public bool FastConnect
        {
            get { return _fastConnect; }
            set { _fastConnect = value; }
        }
        public int CommPortNo
        {
            get { return _commPortNo; }
            set { _commPortNo = value; }
        }
        public bool CommAutoSelect
        {
            get { return _commAutoSelect; }
            set { _commAutoSelect = value; }
        }
        public string ModemTelNo
        {
            get { return _modemTelNo; }
            set { _modemTelNo = value; }
        }
        public MNConverterModemTone ModemTone
        {
            get { return _modemTone; }
            set { _modemTone = value; }
        }
        public MNModeType MNType
        {
            get { return _mnType; }
            set { _mnType = value; }
        }

        /// <summary> 判定用型（Kernel.mnettypes.MNModel） </summary>
        public MNModel MNConverterModel { get; set; }
    }
}
