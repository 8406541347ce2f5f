/*
 * Post-processes imported operation data using two library objects: commMtNetPack supplies unit
 * attributes and unit creation, and dataMtNetPack supplies the monitor and unit information
 * tables. The three processing methods report progress 0 at the start and 100 in their finally
 * blocks through OnProgressChanged. The loops also report a percentage per item and check a cancel
 * flag that Stop sets. MonitorAdditionalInfo copies a threshold into stored unit rows for two
 * attribute codes, and ChangeConnectStatus rewrites one monitor row. MakeSystemData turns each
 * unit with attribute code 131 into a child request with its own monitor row, unit rows and
 * extracted system monitor data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.CommunicationEngine;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    public class RMIOperationDataProcessorLib
    {
        protected MainteToolNetLibrary commMtNetPack { get; set; }
        protected MainteToolNetLibrary dataMtNetPack { get; set; }

        public event ProgressChangedEventHandler OnProgressChanged;

        /// <summary>
        /// Set only by Stop and never cleared in this class, so once Stop is called, every later
        /// loop on this instance stops at its first cancel check. It is volatile so that a Stop
        /// from another thread is seen by a running loop.
        /// </summary>
        private volatile bool isCancel;

        /// <summary> ログ出力オブジェクト </summary>
        protected ILogOutput _processLog;

        public RMIOperationDataProcessorLib(MainteToolNetLibrary commMtNetPack, MainteToolNetLibrary dataMtNetPack)
        {
            // All failures below are written to the converter log through this object.
            _processLog = LogManager.GetLogOutputInstance(LogType.EIConverter);
            this.commMtNetPack = commMtNetPack;
            this.dataMtNetPack = dataMtNetPack;
        }

        public void Stop()
        {
            this.isCancel = true;
        }

        /// <summary>
        /// OCアドレスのリストを取得する
        /// </summary>
        /// <param name="requestID"></param>
        /// <returns></returns>
        public List<int> GetOCAddressList(string requestID)
        {
            // Collects the addresses of the request's units whose attribute code is 131, in the
            // order the unit table returns them.
            List<int> ocAdrsList = new List<int>();
            this.dataMtNetPack.DBManager.UnitInfo.Get(requestID).FindAll(item => (item.UnitAttrCode == 131))
                .ForEach(item => ocAdrsList.Add(item.UnitAdrs));
            return ocAdrsList;
        }

        /// <summary>
        /// 追加情報をモニタする
        /// （排熱処理風量）
        /// </summary>
        /// <param name="requestID">モニタ依頼ID</param>
        /// <returns>true:成功  false:失敗</returns>
        public bool MonitorAdditionalInfo(string requestID)
        {
            // Progress starts at 0, and the finally block always reports 100, including after a
            // cancel or an error.
            RaiseProgressChanged(0);

            try
            {
                List<UnitInfoModel> unitInfoList = this.dataMtNetPack.DBManager.UnitInfo.Get(requestID);
                List<UnitInfoModel> tmpUnitInfoList = new List<UnitInfoModel>();
                for (int i = 0; i < unitInfoList.Count; i++)
                {
                    if (this.isCancel)
                    {
                        return false;
                    }

                    UnitInfoModel unitInfo = unitInfoList[i];

                    // Reports the percentage of units already passed; for example, the second of
                    // four units (i = 1) reports 25.
                    RaiseProgressChanged((int)(i / (double)unitInfoList.Count * 100));

                    UnitAttribute ua;

                    // Only units with codes 132 and 166 are processed; all other units are passed
                    // over and are not saved.
                    switch (unitInfo.UnitAttrCode)
                    {
                        case 132: //LOSSNAY
                        case 166: //H-LOSSNAY

                            // The indexer is given the unit address. ua is later cast to
                            // IBranchController for the threshold; an attribute that does not
                            // implement it throws, and the catch then ends the whole method with
                            // false.
                            ua = this.commMtNetPack.UnitAttributeInfo[unitInfo.UnitAdrs];

                            if (ua.IsIndividualMonitorRequired(IndividualMonitorMode.Normal))
                            {
                                //モニタ開始。ここから。基本モニタ(通常)
                                //LOSSNAYユニットの情報をUnitInfoManagerクラスに生成する
                                commMtNetPack.UnitInfoManager.CreateUnit(unitInfo.UnitAdrs);
                                // Looked up again after CreateUnit, so the checks below use the
                                // entry as it stands once the unit has been created.
                                ua = this.commMtNetPack.UnitAttributeInfo[unitInfo.UnitAdrs];
                                //モニタ開始。ここまで。基本モニタ(通常)
                                if (isCancel)
                                {
                                    return false;
                                }
                                // If the attribute or model code read back differs from the stored
                                // row, the unit is skipped without a threshold and is not saved.
                                if (ua.AttributeCode != unitInfo.UnitAttrCode || ua.KisyuCode != unitInfo.UnitKisyuCode)
                                {
                                    continue;
                                }

                                //モニタ開始。ここから。基本モニタ(通常)
                                ua.IndividualMonitor(IndividualMonitorMode.Normal);
                                //モニタ開始。ここまで。基本モニタ(通常)
                            }

                            //UnitInfoModelの設定（QJThreshold）
                            unitInfo.QjThreshold = ((IBranchController)ua).QjThreshold;

                            // Only units that reach this point are written back, all together,
                            // after the loop.
                            tmpUnitInfoList.Add(unitInfo);

                            break;

                        default:
                            break;
                    }
                }

                // No database write happens when nothing was collected.
                if (tmpUnitInfoList.Count > 0)
                {
                    //UnitInfoテーブルへ保存
                    this.dataMtNetPack.DBManager.UnitInfo.Set(tmpUnitInfoList);
                }
            }
            catch (Exception ex)
            {
                _processLog.OutputLog(String.Format(LibResources.IMPORT_SET_ADDITIONAL_INFO_ERR, ex.Message));
                return false;
            }
            finally
            {
                RaiseProgressChanged(100);
            }

            return true;
        }

        /// <summary>
        /// 
        /// I/Fの接続不可確認を実施します。
        /// </summary>
        /// <param name="requestID"></param>
        /// <param name="connectStatus"></param>
        /// <returns></returns>
        public bool ChangeConnectStatus(string requestID, string connectStatus)
        {
            bool bRet = false;

            RaiseProgressChanged(0);

            // The monitor row is read, its connection status is replaced and the row is written
            // back. A Set result of -1 counts as failure, and any exception is logged and reported
            // as false.
            try
            {
                //モニタ情報から取得
                MonitorInfoModel monitorInfo = dataMtNetPack.DBManager.MonitorInfo.Get(requestID);

                //接続状況を設定
                monitorInfo.ConnectStatus = connectStatus;

                //DB登録
                bRet = (dataMtNetPack.DBManager.MonitorInfo.Set(monitorInfo) != -1);
            }
            catch (Exception ex)
            {
                _processLog.OutputLog(String.Format(LibResources.IMPORT_CHG_CONNECT_STATUS_ERR, ex.Message));
                bRet = false;
            }
            finally
            {
                RaiseProgressChanged(100);
            }


            return bRet;
        }

        /// <summary>
        /// 
        /// MC/L10情報収集機能でI/F情報の抽出を行います。
        /// </summary>
        /// <param name="requestID"></param>
        /// <returns></returns>
        public bool MakeSystemData(string requestID)
        {
            // Starts as true, so a request with no unit of attribute code 131 succeeds without
            // writing anything.
            bool bRet = true;

            RaiseProgressChanged(0);

            try
            {
                List<UnitInfoModel> unitInfoList = dataMtNetPack.DBManager.UnitInfo.Get(requestID);
                // Each of these units becomes a child request: a copied monitor row, then copied
                // unit rows for the unit and its connected units, then extracted system monitor
                // data.
                List<UnitInfoModel> tmpUnitInfoList = unitInfoList.FindAll(item => item.UnitAttrCode == 131);
                for (int i = 0; i < tmpUnitInfoList.Count; i++)
                {
                    if (this.isCancel)
                    {
                        return false;
                    }
                    UnitInfoModel unitInfo = tmpUnitInfoList[i];

                    RaiseProgressChanged((int)(i / (double)tmpUnitInfoList.Count * 100));

                    // モニタ情報登録
                    bRet = RegMonitorInfo(requestID, unitInfo);
                    // A failed registration stops the loop, and the method returns false; child
                    // requests already created for earlier units remain.
                    if (!bRet)
                    {
                        break;
                    }

                    // ユニット情報登録
                    bRet = RegUnitInfo(requestID, unitInfo);
                    if (!bRet)
                    {
                        break;
                    }

                    // SystemIF情報登録
                    List<int> connectUnitList = ConvertConnectInfoToUnitList(unitInfo);
                    // System monitor data is extracted for the unit's own address together with
                    // the addresses parsed from its connection string.
                    this.dataMtNetPack.DBManager.TxRxData.ExtractSystemMonitorData(requestID, unitInfo.UnitAdrs, connectUnitList.ToArray());
                }
            }
            catch (Exception ex)
            {
                _processLog.OutputLog(String.Format(LibResources.IMPORT_MAKE_SYSTEM_DATA_ERR, ex.Message));
                bRet = false;
            }
            finally
            {
                RaiseProgressChanged(100);
            }

            return bRet;
        }

        /// <summary>
        /// 生成したSystemIF情報にモニタ情報を登録します。
        /// </summary>
        /// <param name="parentRequestID"></param>
        /// <param name="unitInfo"></param>
        /// <returns></returns>
        private bool RegMonitorInfo(string parentRequestID, UnitInfoModel unitInfo)
        {
            bool bRet = true;

            try
            {
                // Copies the parent's monitor row under a derived request ID and name.
                MonitorInfoModel mmodel = this.dataMtNetPack.DBManager.MonitorInfo.Get(parentRequestID);
                // For example, request ID ABC and unit address 5 give ABC_005. {1:D3} pads to at
                // least three digits, so an address above 999 keeps all of its digits.
                mmodel.RequestID = String.Format("{0}_{1:D3}", mmodel.RequestID, unitInfo.UnitAdrs);
                mmodel.MonitorName = String.Format("{0}_{1:D3}", mmodel.MonitorName, unitInfo.UnitAdrs);

                // A Set result of -1 is treated as failure.
                bRet = (dataMtNetPack.DBManager.MonitorInfo.Set(mmodel) != -1);
            }
            catch (Exception ex)
            {
                _processLog.OutputLog(String.Format(LibResources.IMPORT_MAKE_SYSTEM_DATA_MON_ERR, ex.Message));
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 生成したSystemIF情報にユニット情報を登録します。
        /// </summary>
        /// <param name="parentRequestID"></param>
        /// <param name="unitInfo"></param>
        /// <returns></returns>
        private bool RegUnitInfo(string parentRequestID, UnitInfoModel unitInfo)
        {
            bool bRet = true;

            try
            {
                // Uses the same derived ID as RegMonitorInfo, so the child unit rows match the
                // child monitor row.
                string tmpRequestID = String.Format("{0}_{1:D3}", parentRequestID, unitInfo.UnitAdrs);
                List<int> connectList = ConvertConnectInfoToUnitList(unitInfo);
                // The unit itself goes first, followed by its connected units.
                connectList.Insert(0, unitInfo.UnitAdrs);

                // Picks the parent's unit rows whose address is in that list; an address in the
                // connection string with no matching row adds nothing.
                List<UnitInfoModel> unitInfoList = this.dataMtNetPack.DBManager.UnitInfo.Get(parentRequestID).FindAll(item => connectList.Contains(item.UnitAdrs));

                // The selected rows are given the child ID and created as new rows; a Create
                // result of -1 counts as failure.
                unitInfoList.ForEach(item => { item.RequestID = tmpRequestID; });
                bRet = (dataMtNetPack.DBManager.UnitInfo.Create(unitInfoList) != -1);
            }
            catch (Exception ex)
            {
                _processLog.OutputLog(String.Format(LibResources.IMPORT_MAKE_SYSTEM_DATA_UNIT_ERR, ex.Message));
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 進捗状態変化を通知する
        /// </summary>
        /// <param name="value">進捗値(0～100%)</param>
        private void RaiseProgressChanged(int value, object userState = null)
        {
            // userState is passed through unchanged; no caller in this class sets it.
            OnProgressChanged?.Invoke(this, new ProgressChangedEventArgs(value, userState));
        }

        /// <summary>
        /// UnitInfoModelから接続情報を解析しUnitリストを
        /// 戻り値として返す。
        ///
        /// 接続情報の文字列構造は以下。
        /// UnitAddr1(大文字16進数表現)：UnitAttr1(大文字16進数表現)',
        /// UnitAddr2(大文字16進数表現)：UnitAttr2(大文字16進数表現)',
        /// ....
        /// UnitAddrN(大文字16進数表現)：UnitAttrN(大文字16進数表現)'
        ///
        /// (例：”D3 : 7D , D4 : 7E , D5 : 7F , D7 : 84”)
        /// </summary>
        /// <param name="unitInfo"></param>
        /// <returns></returns>
        private List<int> ConvertConnectInfoToUnitList(UnitInfoModel unitInfo)
        {
            // Splits the connection string into entries and parses the part of each entry before
            // the key/value delimiter as hexadecimal; for example, the key D3 gives 211. The
            // attribute parts are ignored.
            List<int> rtnList = new List<int>();

            string[] unitInfoKeyValues = unitInfo.ConnectInfo.Split(new string[] { MainteToolNetLibrary.DELIMITER_OF_ATTR_INFO }, StringSplitOptions.None);

            foreach (string unitInfoKeyValue in unitInfoKeyValues)
            {
                string[] keyValue = unitInfoKeyValue.Split(new string[] { MainteToolNetLibrary.DELIMITER_OF_KEYVALUE }, StringSplitOptions.None);

                // A key that is not valid hexadecimal throws; both callers run this inside a try
                // block and report failure.
                rtnList.Add(Convert.ToInt32(keyValue[0], 16));
            }

            return rtnList;
        }

    }
}
