/*
 * Saves and restores the run state of indoor and outdoor units on the network. GetStoreDispModel
 * and GetModel build one row per unit from the shared _netPack attribute table, and
 * MonitorOperationState polls the switch state, mode and set temperature that a caller puts into
 * those rows. Store writes the rows to a comma-separated file, together with earlier rows kept
 * from today and yesterday. GetRestoreDispModel reads that file back into rows. SetOperationState
 * sends the chosen values to a unit as one multi-polling command set and checks every reply.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary {

	#region クラス定義：運転状態回復モデルクラス
	/// <summary>
	///  運転状態回復テーブル行モデルクラス
	/// </summary>
	public partial class IcOperationStateRestoreModel {
		/// <summary>運転状態保存日時
		/// </summary>
		public DateTime StoreDateTime;	// 保存日時
		
		/// <summary>上位アドレス
		/// </summary>
        public int ParentAddress;
		/// <summary>アドレス
		/// </summary>
        public int Address;
		/// <summary>属性コード
		/// </summary>
		public AttributeCodes Attribute;
		/// <summary>機種コード
		/// </summary>
		public string Kisyu;
		/// <summary>機種名称
		/// </summary>
		public string KisyuName;
		/// <summary>運転スイッチ状態
		/// </summary>
        public SettingValue<int> OperationState = new SettingValue<int>(-1);
		/// <summary>運転モード
		/// </summary>
        public SettingValue<int> OperationMode = new SettingValue<int>(-1);
		/// <summary>温度設定
		/// </summary>
        public SettingValue<int> Temp = new SettingValue<int>(-1);
	}
	#endregion

	/// <summary>
	/// 運転状態回復クラス
	/// </summary>
	public partial class IcOperationStateRestore {

		/// <summary> 運転状態保存用ファイル名
		/// </summary>
		private const string ICSTATE_FILE_NAME = "Uinfo.txt";
        
		/// <summary>日時変換フォーマット
		/// </summary>
		private const string DATE_TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
		
		/// <summary>IC台数
		/// </summary>
        private const int UNIT_ICMAXCOUNT_NORMAL = 50;


		#region 基本

        /// <summary>
        /// 抽象機器情報
        /// </summary>
        MainteToolNetLibrary _netPack;

		/// <summary>コンストラクタ
		/// </summary>
		/// <param name="mtNetPack">抽象機器情報パック</param>
        public IcOperationStateRestore(MainteToolNetLibrary mtNetPack) {
			// Every member works through this instance: its attribute table, unit manager and
			// polling manager. The class holds no other state, so all results depend on what this
			// object currently knows about the network.
			_netPack = mtNetPack;
		}
        #endregion
        
		#region シーケンス関連

        /// <summary>
        /// 対象チェック
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="attr">属性</param>
        /// <returns>指定されたアドレスに指定された属性の機器が接続されている場合は、Trueを返す。それ以外はFalseを返す。</returns>
        public bool CheckUnitExistance(int addr, AttributeCodes attr) {
            // The option code and the model type code are fetched only because the call requires
            // them; only the attribute code is compared.
            int checkAttr, checkOptionCd, checkModelTypeCode;
            // A failed lookup gives false, whatever the returned attribute holds, so the method
            // reports true only when the lookup succeeds and the attribute matches.
            bool result = _netPack.get_unitAttribute(addr, out checkAttr, out checkOptionCd, out checkModelTypeCode);

            //対象指定チェック
            if ((result) && (attr == (AttributeCodes)checkAttr)) {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// ユニット監視情報送信
        /// </summary>
        public void SendUnitMonitorForIC() {
            // The loop is inclusive, so addresses 1 through 50 are created in turn; address 0 is
            // not touched.
            for (int i = 1; i <= UNIT_ICMAXCOUNT_NORMAL; i++) {
                _netPack.UnitInfoManager.CreateUnit(i);
            }
        }

		/// <summary> モニタ実行
		/// </summary>
        public void ExecIndivisualMonitor(int address) {
			// The unit is created first so that the attribute entry at this address is filled in
			// before IndividualMonitor is called on it.
			_netPack.UnitInfoManager.CreateUnit(address);
			_netPack.UnitAttributeInfo[address].IndividualMonitor();
        }

        /// <summary>
        /// 指定OCに接続されているICのアドレスリストを取得する。
        /// </summary>
        /// <param name="ocAddr">指定OCのアドレス</param>
        /// <returns>指定したOCに接続されているICのアドレスリスト</returns>
        public  List<int> GetConnectingIcAddrList(int ocAddr) {
            List<int> addrList = new List<int>();

            // An out-of-range address, such as a negative one or one past the end of the table,
            // returns the empty list instead of throwing.
            if ((ocAddr >= 0) && (ocAddr < _netPack.UnitAttributeInfo.Length)) {
                UnitAttribute OcAddrUnitAttr = _netPack.UnitAttributeInfo[ocAddr];
                // Only an outdoor unit has children taken from its connection list; any other
                // attribute at this address gives an empty list.
                if (OcAddrUnitAttr.AttributeCode == (int)AttributeCodes.OC) {
                    foreach (Units ocChildUnit in OcAddrUnitAttr.ConnectInfo.UnitList) {
                        // Children that are not indoor units are skipped. An address already
                        // present is skipped too, so each address appears once, in the order it is
                        // first met.
                        if ((ocChildUnit.AttributeCode == (int)AttributeCodes.IC) && (!addrList.Contains(ocChildUnit.Address))) {
                            addrList.Add(ocChildUnit.Address);
                        }
                    }
                }
            }
            return addrList;
        }

        #endregion

		#region データ取得

        /// <summary>
        /// 現場に存在するIC、OCの表示用モデルを返す
        /// </summary>
        /// <returns>ICとOCの表示用モデルのリスト</returns>
        public List<IcOperationStateRestoreModel> GetStoreDispModel() {
            List<IcOperationStateRestoreModel> modelList = new List<IcOperationStateRestoreModel>();

            //現場に存在しているICもしくはOCであるならばデータを取得
            foreach (UnitAttribute unitAttr in _netPack.UnitAttributeInfo) {
                // Outdoor units are chosen by attribute code, while indoor units are chosen by
                // their runtime type UnitAttributeAIC. Each table entry's own Address is passed to
                // GetModel.
                if ((unitAttr.AttributeCode == (int)AttributeCodes.OC) ||
                    (unitAttr is UnitAttributeAIC)) {
                    IcOperationStateRestoreModel model = GetModel(unitAttr.Address);
                    // GetModel gives null for an address that stays unrecognised, and such units
                    // are left out of the list.
                    if (model != null) {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        public IcOperationStateRestoreModel GetModel(int addr)
        {
            // An address outside the attribute table gives null without touching the network.
            if ((addr >= 0) && (addr < _netPack.UnitAttributeInfo.Length))
            {
                UnitAttribute unitAttr = _netPack.UnitAttributeInfo[addr];
                //アドレスが未実装状態ならば自動認識をかける
                if (unitAttr.AttributeCode == (int)AttributeCodes.NONE_UNIT)
                {
                    // Creating the unit may recognise it automatically, so the entry is read again
                    // from the table instead of reusing the old reference.
                    _netPack.UnitInfoManager.CreateUnit(addr);
                    unitAttr = _netPack.UnitAttributeInfo[addr];
                }
                IcOperationStateRestoreModel model = new IcOperationStateRestoreModel();

                // If the unit is still unrecognised after the retry, no model is built.
                // StoreDateTime, ParentAddress and the three settings keep their defaults (the
                // settings start at -1) for the caller to fill in.
                if (unitAttr.AttributeCode != (int)AttributeCodes.NONE_UNIT)
                {
                    model.Address = unitAttr.Address;
                    model.Attribute = (AttributeCodes)unitAttr.AttributeCode;
                    model.Kisyu = unitAttr.KisyuCode.ToString();
                    // An indoor unit with a model code outside the handled range gets an empty
                    // name here.
                    model.KisyuName = GetKisyuNameForDisp(unitAttr);
                }
                else
                {
                    return null;
                }

                return model;
            }
            return null;
        }

        /// <summary>
        /// 指定した機器の運転状態をモニタします
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="onOff"></param>
        /// <param name="opeMode"></param>
        /// <param name="temp"></param>
        /// <param name="clutchOperate">除霜中クラッチ運転情報</param>
        public void MonitorOperationState(int addr, out int onOff, out int opeMode, out int temp, out int clutchOperate)
        {
            onOff = -1;
            opeMode = -1;
            temp = -1;
            clutchOperate = -1;

            //運転スイッチ状態監視
            string cmd = MnetCommandsGenerator.OperationMonReq(addr).RequestCommand;
            string res = _netPack.MonManager.Polling(cmd, addr);
            int lcemode;
            // lcemode is read but discarded. The switch state and the clutch operation are returned.
            MnetCommandsAnalyzer.OperationMonRes(res, out onOff, out lcemode, out clutchOperate);

            //運転モード監視
            cmd = MnetCommandsGenerator.ModeMonReq(addr).RequestCommand;
            res = _netPack.MonManager.Polling(cmd, addr);
            MnetCommandsAnalyzer.ModeMonRes(res, out opeMode);

            //温度設定監視
            cmd = MnetCommandsGenerator.TempObjMon(addr).RequestCommand;
            res = _netPack.MonManager.Polling(cmd, addr);
            double temp1, temp2;
            // Only the first value of the temperature reply is used. It is truncated toward zero,
            // so 24.5 becomes 24; the second value is discarded.
            MnetCommandsAnalyzer.TempObjMonRes(res ,out temp1, out temp2);
            temp = (int)temp1;
        }

        #endregion

        #region ファイル操作

        /// <summary>
        /// 運転状態保存テーブルを格納済みテーブルを含め、全て保存する
        /// </summary>
        /// <param name="storeList">保存用テーブル</param>
        /// <returns>保存の成否</returns>
        public bool Store(List<IcOperationStateRestoreModel> storeList) {
            // Rows already in the file that are dated today or yesterday are read first, so older
            // rows are dropped when the file is rewritten.
            List<IcOperationStateRestoreModel> storedList = GetStoredList();
            // The stored rows are appended to the caller's own list, so that list grows after the
            // call. New rows come first in the file and earlier rows follow.
            storeList.AddRange(storedList);

            try {
                // The file is opened by a relative name, so it is created in the current working
                // directory. It is overwritten, not appended to. The reader uses the same
                // Encoding.Default, so the Japanese labels read back the same way on the same
                // machine.
                using (StreamWriter sw = new StreamWriter(ICSTATE_FILE_NAME, false, Encoding.Default)) {
                    foreach (IcOperationStateRestoreModel row in storeList) {
                        // The date is formatted with the current culture, and the reader parses it
                        // with the current culture too. As a result, the '/' and ':' separators
                        // match only under the same culture.
                        sw.Write(row.StoreDateTime.ToString(DATE_TIME_FORMAT));
                        sw.Write(',');
                        // Addresses are padded to three digits; for example, 5 is written as 005.
                        // The reader turns this back into 5 with Conversion.Val.
                        sw.Write(row.ParentAddress.ToString("000"));
                        sw.Write(',');
                        sw.Write(row.Address.ToString("000"));
                        sw.Write(',');
                        // Any attribute other than IC is labelled "OC" here. The next switch,
                        // however, writes no further fields for such a row. It ends with six
                        // fields and a trailing comma, so the reader sees fewer than nine columns
                        // and drops it.
                        switch (row.Attribute) {
                            case AttributeCodes.IC:
                                sw.Write("IC");
                                break;
                            case AttributeCodes.OC:
                            default:
                                sw.Write("OC");
                                break;
                        }
                        sw.Write(',');
                        // Kisyu and KisyuName must not contain commas, because the reader splits
                        // each row on commas and the later columns would shift.
                        sw.Write(row.Kisyu);
                        sw.Write(',');
                        sw.Write(row.KisyuName);
                        sw.Write(',');
                        switch (row.Attribute) {
                            case AttributeCodes.IC:
                                // The switch state codes 0, 1 and 3 become text labels, and any
                                // other value becomes "-". GetStoredList maps the same labels back
                                // to the same codes, and "-" back to -1.
                                switch (row.OperationState.Value) {
                                    case 0:
                                        sw.Write("通常停止");
                                        break;
                                    case 1:
                                        sw.Write("運転");
                                        break;
                                    case 3:
                                        sw.Write("冷温停止");
                                        break;
                                    default:
                                        sw.Write("-");
                                        break;
                                }
                                sw.Write(',');
                                // Only six mode codes have labels. An unlisted code is written as
                                // "-" and is read back as -1, so that mode would not be restored.
                                switch (row.OperationMode.Value) {
                                    case 13:
                                        sw.Write("冷房");
                                        break;
                                    case 14:
                                        sw.Write("暖房");
                                        break;
                                    case 8:
                                        sw.Write("冷温停止");
                                        break;
                                    case 7:
                                        sw.Write("加湿");
                                        break;
                                    case 32:
                                        sw.Write("冷凍機");
                                        break;
                                    case 15:
                                        sw.Write("ヒータ");
                                        break;
                                    default:
                                        sw.Write("-");
                                        break;
                                }
                                sw.Write(',');
                                // The format "##0" writes 25 as "25", 0 as "0" and the unset value
                                // -1 as "-1".
                                sw.Write(row.Temp.Value.ToString("##0"));
                                break;
                            case AttributeCodes.OC:
                                // Outdoor unit rows get placeholder fields so that every row has
                                // nine columns. The reader ignores these fields and sets all three
                                // values to -1.
                                sw.Write("--");
                                sw.Write(',');
                                sw.Write("--");
                                sw.Write(',');
                                sw.Write(row.Temp.Value.ToString("--"));
                                break;
                        }
                        sw.WriteLine();
                    }
                }
            }
            catch {
                // Any exception while writing gives false. Because the file is emptied when it is
                // opened, a failure part way through can leave it short.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定のテーブルにある情報を基に運転状態表示用モデルリストを作成して返す
        /// </summary>
        /// <returns></returns>
        public List<IcOperationStateRestoreModel> GetRestoreDispModel() {
            // This returns the same filtered file contents that Store merges. It gives only rows
            // dated today or yesterday, and an empty list when the file is missing or cannot be
            // read.
            return GetStoredList();
        }

        #endregion

        #region 運転状態変更

        /// <summary>
        /// 指定した機器の動作を変更します。変更しない項目は負の値を指定してください。
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="onOff"></param>
        /// <param name="opeMode"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool SetOperationState(int addr, int onOff, int opeMode, int temp)
        {
            //コマンドセット作成
            CommandSet cmdSet = new CommandSet();

            //運転スイッチ変更
            if (onOff != -1)
            {
                // The switch value is sent as two lowercase hexadecimal digits followed by "00";
                // for example, 1 gives "0100".
                StringBuilder cmd = new StringBuilder();
                cmd.Append(onOff.ToString("x2"));
                cmd.Append("00");
                cmdSet.Add(MnetCommandsGenerator.SetDriveOpe(addr, cmd.ToString()));
            }

            //運転モード変更
            if (opeMode != -1)
            {
                StringBuilder cmd = new StringBuilder();
                // The mode is sent as two lowercase hexadecimal digits; for example, 13 gives "0d"
                // and 32 gives "20".
                cmd.Append(opeMode.ToString("x2"));
                cmdSet.Add(MnetCommandsGenerator.SetDriveMode(addr, cmd.ToString()));
            }

            //温度設定
            if (temp != -1)
            {
                StringBuilder cmd = new StringBuilder();
                // The temperature is sent in tenths. For example, 25 becomes 250, then "0250", and
                // with "00" appended the parameter is "025000".
                int tempInt = (int)System.Math.Round((decimal)(temp * 10), 0);
                cmd.Append(Strings.Right(tempInt.ToString("0000"), 4));
                cmd.Append("00");
                cmdSet.Add(MnetCommandsGenerator.SetTempSetting(addr, cmd.ToString()));
            }

            //コマンド送信
            CommandSet resCmdSet = _netPack.MonManager.MultiPolling(cmdSet);

            //応答を確認  
            for (int i = 0; i < resCmdSet.Count; i++)
            {
                SessionInfo res = resCmdSet[i];
                // A session with no reply lines is not counted as a failure. Only the first reply
                // line of each session is checked.
                if (res.ResponseCommands.Count > 0)
                {
                    // Mid is 1-based, so characters 5 and 6 of the reply (zero-based indexes 4 and
                    // 5) must read "FC". A reply shorter than six characters fails before Mid is
                    // reached.
                    if (res.ResponseCommands[0].Length < 6 || (Strings.Mid(res.ResponseCommands[0], 5, 2) != "FC"))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
	
		#region privateサブルーチン

        /// <summary>
        ///　機種名称を取得
        /// </summary>
        /// <param name="unitAttr"></param>
        private string GetKisyuNameForDisp(UnitAttribute unitAttr)
        {
            // Units that are neither indoor nor outdoor units keep this empty name.
            string kisyuName = "";
            switch ((AttributeCodes)unitAttr.AttributeCode)
            {
                case AttributeCodes.IC: //IC→基本種別から機種名称を判定
                    // Indoor unit names come only from model codes 33 to 36. Any other code leaves
                    // the name empty.
                    switch (unitAttr.KisyuCode)
                    {
                        case 33:
                            kisyuName = "1HP";        //冷暖機
                            break;
                        case 34:
                            kisyuName = "1.5HP";        //冷暖機
                            break;
                        case 35:
                            kisyuName = "2HP";        //冷暖機
                            break;
                        case 36:
                            // Code 36 has two names, chosen by FactoryPlaceCode: the value 2 gives
                            // "2HS", and anything else gives "2HH".
                            if (unitAttr.FactoryPlaceCode == 2)
                            {   //往還機ならば2HS
                                kisyuName = "2HS";
                            }
                            else
                            {   //往還機でないならば2HH
                                kisyuName = "2HH";
                            }
                            break;
                    }
                    break;
                case AttributeCodes.OC:
                    // For outdoor units the label comes from the attribute object itself.
                    kisyuName = unitAttr.GetKisyuLabel();
                    break;
            }
            return kisyuName;
        }

        /// <summary>
        /// ファイルに蓄積されている運転状態情報を取得する。取得するのは本日および、昨日登録分のみ。
        /// </summary>
        /// <returns>蓄積されている情報のリスト</returns>
		private List<IcOperationStateRestoreModel> GetStoredList() {
            // The clock is read once, so all rows are measured against the same day even if the
            // call crosses midnight.
            DateTime now			  = DateTime.Now;
			List<IcOperationStateRestoreModel> retList = new List<IcOperationStateRestoreModel>();

            // A missing file or a failed read gives an empty list, never an exception.
            if (!File.Exists(ICSTATE_FILE_NAME)) {
                return retList;
            }

            string fileContents;
            try {
                using (StreamReader sr = new StreamReader(ICSTATE_FILE_NAME, Encoding.Default)) {
                    fileContents = sr.ReadToEnd();
                }
            } catch {
                return retList;
            }

            // Splitting on "\n" leaves an empty last element after the final line break, which the
            // column check discards.
            string[] rows = Regex.Split(fileContents, "\n");
            foreach (string row in rows) {
                string[] cols = Regex.Split(row, ",");
                // Rows with fewer than nine columns are skipped. This covers blank lines and rows
                // whose attribute was neither IC nor OC when written.
                if (cols.Length < 9) {
                    continue;
                }
                
                //保存日付チェック
                DateTime saveDate;
                // A date that does not match the format exactly drops the row silently.
                if (DateTime.TryParseExact(cols[0], DATE_TIME_FORMAT, null, System.Globalization.DateTimeStyles.None, out saveDate)) {
                    // Only calendar dates are compared, not times. For example, on the 10th, rows
                    // from the 9th and the 10th at any time are kept, and rows from the 8th are
                    // dropped.
                    if (saveDate.Date == now.Date || saveDate.Date == now.Date.AddDays(-1)) {
                        IcOperationStateRestoreModel newTableRow = new IcOperationStateRestoreModel();
                        newTableRow.StoreDateTime = saveDate;
                        // Conversion.Val reads the leading number, so "005" becomes 5 and a
                        // non-numeric field becomes 0.
                        newTableRow.ParentAddress = (int)Conversion.Val(cols[1]);
                        newTableRow.Address = (int)Conversion.Val(cols[2]);

                        switch (cols[3]) {
                            case "IC":
                                newTableRow.Attribute = AttributeCodes.IC;
                                break;
                            case "OC":
                                newTableRow.Attribute = AttributeCodes.OC;
                                break;
                            default:
                                // Inside the switch, continue moves on to the next row, so an
                                // unknown attribute label drops the whole row.
                                continue;
                        }

                        newTableRow.Kisyu = cols[4];

                        newTableRow.KisyuName = cols[5];

                        // For outdoor unit rows the placeholder columns are ignored and all three
                        // settings are set to -1.
                        if (newTableRow.Attribute == AttributeCodes.OC) {
                            newTableRow.OperationState.Value = -1;
                            newTableRow.OperationMode.Value = -1;
                            newTableRow.Temp.Value = -1;
                        } else {
                            switch (cols[6]) {
                                case "運転":
                                    newTableRow.OperationState.Value = 1;
                                    break;
                                case "通常停止":
                                    newTableRow.OperationState.Value = 0;
                                    break;
                                case "冷温停止":
                                    newTableRow.OperationState.Value = 3;
                                    break;
                                default:
                                    newTableRow.OperationState.Value = -1;
                                    break;
                            }

                            switch (cols[7]) {
                                case "冷房":
                                    newTableRow.OperationMode.Value = 13;
                                    break;
                                case "暖房":
                                    newTableRow.OperationMode.Value = 14;
                                    break;
                                case "冷温停止":
                                    newTableRow.OperationMode.Value = 8;
                                    break;
                                case "加湿":
                                    newTableRow.OperationMode.Value = 7;
                                    break;
                                case "冷凍機":
                                    newTableRow.OperationMode.Value = 32;
                                    break;
                                case "ヒータ":
                                    newTableRow.OperationMode.Value = 15;
                                    break;
                                default:
                                    newTableRow.OperationMode.Value = -1;
                                    break;
                            }
                            // A temperature written as "-1" for an unset value is read back as -1,
                            // so the unset value survives the round trip.
                            newTableRow.Temp.Value = (int)Conversion.Val(cols[8]);
                        }
                        retList.Add(newTableRow);
                    }
                }
            }
			return retList;
		}

        #endregion
	}
}
