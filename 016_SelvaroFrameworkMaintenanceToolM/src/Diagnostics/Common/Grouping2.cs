/*
 * Groups indoor units for models without group operation. monitorIndoors polls each unit's on/off
 * state, drive mode and set temperature and puts the units into lists keyed by that triple. The
 * two grouping overrides instead bucket units by group number or by the address of their first
 * connected remote controller, and record that address in the unit's Rc. A unit that fails any of
 * the three monitor reads is flagged as a communication error and gets no bucket. The nested
 * sendData2 key treats all auto-family modes as one mode.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common
{
    /// <summary>
    /// インドア機グループ分け処理 (グループ運転非対応機種用)
    /// </summary>
    /// <remarks>
    /// 運転状態、運転モード、設定温度が同一の機器をグループ化する
    /// </remarks>
    public class Grouping2 : Grouping
    {
        /// <summary>
        /// 対象室内機種別
        /// </summary>
        public readonly AttributeCodes[] TargetIndoors = new AttributeCodes[]
        {
            AttributeCodes.IC, AttributeCodes.LC, AttributeCodes.WH, AttributeCodes.BU, AttributeCodes.AHC, AttributeCodes.DC
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtLib">FoundationIP3</param>
        /// <param name="waitObj"></param>
        public Grouping2(MainteToolNetLibrary mtLib, System.Threading.ManualResetEvent waitObj) : base(mtLib, waitObj) { }

        /// <summary>
        /// 室内機の状態を運転モニタリングする
        /// </summary>
        /// <param name="indoors">室内機</param>
        /// <returns>センデータ(運転状態、運転モード、設定温度)とマッチする室内機リスト</returns>
        protected override Dictionary<sendData, List<indoorInfo>> monitorIndoors(IEnumerable<indoorInfo> indoors)
        {
            CommandSender.CommandSender cs = new CommandSender.CommandSender(m_mtNetLibrary);
            Dictionary<sendData, List<indoorInfo>> result = new Dictionary<sendData, List<indoorInfo>>();

            // The shared LockObj is held for the whole polling pass, so other code locking the
            // same object waits until every unit has been read.
            lock (LockObj)
            {
                // 運転状態、運転モード、設定温度モニタ
                foreach (indoorInfo id in indoors)
                {
                    callCheckAbortion();
                    eDriveState onoff;
                    eDriveMode mode;
                    double temperature;
                    // モニタでエラー応答、またはエラー保持の場合はモニタ除外
                    if (!cs.MonitorDriveState(id.Me.Address, out onoff) || !cs.MonitorDriveMode(id.Me.Address, out mode) || !cs.MonitorTemperature(id.Me.Address, out temperature))
                    {
                        // The || chain short-circuits: after the first failing read, the remaining
                        // reads for that unit are skipped. The flagged unit is left out of every
                        // result list.
                        id.IsCommError = true;
                    }
                    else
                    {
                        // Normalizing the mode here gives every auto-family mode the same key. For
                        // example, two units that are ON at 24.0 but report different auto
                        // variants land in one list.
                        if (mode.IsAutoMode()) { mode = eDriveMode.Auto; } // 自動系のモードは自動として扱う

                        // センドデータに合致する最新情報リスト取得
                        sendData2 key = new sendData2(onoff, mode, temperature);
                       // The dictionary lookup uses sendData2.Equals and GetHashCode. Temperatures
                       // must be exactly equal doubles to share a key, so 24.0 and 24.5 form two
                       // separate groups.
                       if (!result.ContainsKey(key)) { result[key] = new List<indoorInfo>(); }
                        result[key].Add(id);
                        callCheckAbortion();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 室内機をグループNo.でグループ化する
        /// </summary>
        /// <param name="indoors">室内機</param>
        /// <returns>室内機情報</returns>
        /// <remarks>
        /// リモコンをグルーピングに利用しない機種の場合、リモコン情報はない
        /// </remarks>
        protected override IEnumerable<indoorGroupInfo> groupByGroupMonitorResult(IEnumerable<indoorInfo> indoors)
        {
            // Only units that implement IGroupUnit and for which containsSc returns true take
            // part. All other units are dropped without any flag being set.
            var targetIndoors = indoors.Where(a => a.Me is IGroupUnit).Where(isScContained);
            Dictionary<int, List<indoorInfo>> groups = new Dictionary<int, List<indoorInfo>>();

            // 室内機
            foreach (indoorInfo ii in targetIndoors)
            {
                int groupNo = (ii.Me as IGroupUnit).GroupNo;
                // A unit whose group number fails isValidGroupNo gets no group and no remote
                // address.
                if (isValidGroupNo(groupNo))// 有効なグループ情報
                {
                    // 空のグループを先に登録
                    if (!groups.ContainsKey(groupNo)) { groups[groupNo] = new List<indoorInfo>(); }

                    groups[groupNo].Add(ii);

                    Units rcUnit;
                    IEnumerable<Units> units = getMeRemoconFromConnectInfo(ii.Me);
                    // Only the first remote in the connection info is kept. A unit with no
                    // connected remote keeps whatever Rc it already had.
                    if ((rcUnit = units.FirstOrDefault()) != null)
                    {
                        // リモコンはアドレスのみ記憶しておく
                        ii.Rc = new UnitAttributeRC(rcUnit.Address, m_mtNetLibrary);
                    }
                }
            }

            // Select is lazy, so new indoorGroupInfo objects are built each time the result is
            // enumerated. The dictionary behind them is already complete at this point.
            return groups.Select(kvp => new indoorGroupInfo(kvp.Key, kvp.Value));
        }

        /// <summary>
        /// 室内機リモコンアドレスでグループ化する
        /// </summary>
        /// <param name="indoors">室内機</param>
        /// <returns>指定アドレスの室内機</returns>
        /// <remarks>
        /// リモコンをグルーピングに利用しない機種の場合、リモコン情報はない
        /// </remarks>
        protected override IEnumerable<indoorGroupInfo> groupByRemoconAddress(IEnumerable<indoorInfo> indoors)
        {
            Dictionary<int, List<indoorInfo>> groups = new Dictionary<int, List<indoorInfo>>();
            foreach (indoorInfo ii in indoors)
            {
                IEnumerable<Units> units = getMeRemoconFromConnectInfo(ii.Me);
                Units unit;
                // Units with no connected remote are left out of the result entirely.
                if ((unit = units.FirstOrDefault()) != null)
                {
                    // 室内機を登録
                    if (!groups.ContainsKey(unit.Address)) { groups[unit.Address] = new List<indoorInfo>(); }
                    groups[unit.Address].Add(ii);
                    // リモコンはアドレスのみ記憶しておく
                    ii.Rc = new UnitAttributeRC(unit.Address, m_mtNetLibrary);
                }
            }

            // Every group is created with group number 0, because these groups are keyed by remote
            // address rather than by group number. The address itself is not passed to
            // indoorGroupInfo.
            return groups.Select((kvp) => new indoorGroupInfo(0, kvp.Value));
        }

        /// <summary>
        /// 指定の室内機情報がSCを含むならtrue
        /// </summary>
        /// <param name="a">指定の室内機情報</param>
        /// <returns>指定の室内機情報がSCを含むならtrue</returns>
        private bool isScContained(indoorInfo a) {
            return containsSc(a.Me);
        }

        /// <summary>
        /// 送るデータ(運転状態、運転モード、設定温度)
        /// </summary>
        protected class sendData2 : Grouping.sendData
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="onoff">運転状態</param>
            /// <param name="mode">運転モード</param>
            /// <param name="temp">設定温度</param>
            public sendData2(eDriveState onoff, eDriveMode mode, double temp) : base(onoff, mode, temp) { }

            /// <summary>
            /// オブジェクトが等しいかどうか判定する
            /// </summary>
            /// <param name="obj">オブジェクト</param>
            /// <returns>オブジェクトが等しいならtrue</returns>
            public override bool Equals(object obj)
            {
                // Accepts any sendData, not only sendData2. It compares on/off state, mode
                // (auto-family modes count as equal) and temperature, using exact double equality
                // for the temperature.
                sendData sd = obj as sendData;
                if (sd == null) { return false; }
                return OnOff == sd.OnOff && equalMode(Mode, sd.Mode) && Temperature == sd.Temperature;
            }

            /// <summary>
            /// 運転モードを比較する
            /// </summary>
            /// <param name="a">比較する運転モードA</param>
            /// <param name="b">比較する運転モードB</param>
            /// <remarks>
            /// モードの比較時に自動系のモード同士は等しいとする
            /// </remarks>
            private bool equalMode(eDriveMode a, eDriveMode b) { return a == b || a.IsAutoMode() && b.IsAutoMode(); }

            /// <summary>
            /// ハッシュコードを取得する
            /// </summary>
            /// <returns>ハッシュコード</returns>
            public override int GetHashCode()
            {
                // Returns the base hash. monitorIndoors maps every auto-family mode to Auto before
                // it builds a key, so the keys it compares never differ only by auto variant.
                return base.GetHashCode();
            }
        }
    }
}
