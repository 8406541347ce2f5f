/*
 * Reads and writes the transmit/receive frame table through a shared dbAccessManager, keyed by
 * unit key and two software-version strings. Set and Delete run their statements inside a
 * TransactionScope and mark the scope complete only when every statement has returned. Afterwards
 * they hand the commit flag to ResetConn; on an exception they log through PutError and return the
 * Err code instead. Overloads without a connection open one with GetConnXSync(JournalMode.Memory)
 * and dispose it when the call ends, while the internal methods take the caller's connection and
 * leave errors and transactions to it. GetXMLFrame builds an export table with MonitorInfo
 * helpers: one caption followed by the data rows for each distinct key.
 */
using System;
using System.Data;
using Selvaro.Framework.MaintenanceTool.MtSqliteLibrary;
using System.Data.Common;
using System.Transactions;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// G70M送受信フレーム テーブルの定義クラス
    /// </summary>
    public class MonTxRxFrame
    {
        /// <summary>
        /// Shared access object that builds parameters, executes statements, opens and resets
        /// connections and logs errors for every method here.
        /// </summary>
        private dbAccessManager m_db;
        
        /// <summary>
        /// SQLite DataBase作成時に使用するTable名
        /// </summary>
        public static readonly string TableName = AtConvert.StrYen(ConstDbMonTxRxFrame.TABLENAME);

        /// <summary>
        /// Internal, so only code in this assembly creates the table wrapper and supplies its
        /// dbAccessManager.
        /// </summary>
        internal MonTxRxFrame(dbAccessManager db)
        {
            m_db = db;
        }

        #region DBアクセス系メソッド
        /// <summary>
        /// G70M送受信フレーム テーブルにデータを格納する処理
        /// </summary>
        /// <param name="mFrameModellList">G70M送受信フレームlistの情報</param>
        /// <param name="con">conn</param>
        /// <returns>戻り値:0 = 正常終了、戻り値:0 != データの保存エラー</returns>
        public int Set(List<MonTxRxFrameModel> mFrameModellList, DbConnection con)
        {

            // Running total of rows reported by each Exec; an empty list leaves it at 0 and still
            // completes the scope.
            int updatedRows = 0;
            // Stays false unless scope.Complete has run, and is passed to ResetConn after the
            // scope is disposed.
            bool cmtSucceeded = false;

            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    foreach (var mFrameModel in mFrameModellList)
                    {
                        string sql = ConstDbMonTxRxFrame.SQL_UPSERT_MTRF;
                        // Version strings are trimmed before binding, so a model with a null
                        // SWVer1 or SWVer2 throws here and the whole call ends in the Err code.
                        DbParameter[] param = {
                            m_db.CreateParam(ConstDbMonTxRxFrame.COL_UnitKey, mFrameModel.UnitKey),
                            m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer1, mFrameModel.SWVer1.Trim()),
                            m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer2, mFrameModel.SWVer2.Trim()),
                            m_db.CreateParam(ConstDbMonTxRxFrame.COL_No, mFrameModel.No),
                            m_db.CreateParam(ConstDbMonTxRxFrame.COL_TxFrame, mFrameModel.TxFrame),
                            m_db.CreateParam(ConstDbMonTxRxFrame.COL_RxFrame, mFrameModel.RxFrame),
                            m_db.CreateParam(ConstDbUnitInfo.COL_Updated, mFrameModel.Updated),
                        };

                        updatedRows += m_db.Exec(sql, param, con);
                    }
                    // Reached only after every row's Exec returned; an exception part-way skips
                    // Complete, so the scope is disposed uncompleted.
                    scope.Complete();
                    cmtSucceeded = true;
                }
                catch (Exception ex)
                {
                    m_db.PutError(ex);
                    // Returning from inside the catch skips ResetConn, which only runs on the path
                    // where the loop finished.
                    return (int)CommonConst.FunctionReturnCode.Err;
                }
            }
            m_db.ResetConn(cmtSucceeded);
            // Returns the summed affected-row count, e.g. three models each touching one row give
            // 3.
            return updatedRows;
        }

        /// <summary>
        /// Opens a dedicated connection for a single Set call and disposes it once that call
        /// returns.
        /// </summary>
        public int Set(List<MonTxRxFrameModel> mFrameModellList)
        {
            using (DbConnection con = m_db.GetConnXSync(JournalMode.Memory))
            {
                return Set(mFrameModellList, con);
            }
        }

        /// <summary>
        /// G70M送受信フレームテーブルの情報を取得する
        /// </summary>
        /// <param name="unitKey">選択したユニットキーの値</param>
        /// <param name="swVer1">選択したソフトウエアバージョン1の値</param>
        /// <param name="swVer2">選択したソフトウエアバージョン2の値</param>
        /// <returns>G70M送受信フレームテーブルの情報</returns>
        public List<MonTxRxFrameModel> Get(string unitKey, string swVer1, string swVer2)
        {
            using (DbConnection con = m_db.GetConnXSync(JournalMode.Memory))
            {
                return Get(unitKey, swVer1, swVer2, con);
            }
        }

        /// <summary>
        /// G70M送受信フレームテーブルの情報を取得する
        /// </summary>
        /// <param name="unitKey">選択したユニットキーの値</param>
        /// <param name="swVer1">選択したソフトウエアバージョン1の値</param>
        /// <param name="swVer2">選択したソフトウエアバージョン2の値</param>
        /// <param name="con">conn</param>
        /// <returns>G70M送受信フレームテーブルの情報</returns>
        public List<MonTxRxFrameModel> Get(string unitKey, string swVer1, string swVer2, DbConnection con)
        {
            List<MonTxRxFrameModel> mFrameModellList = new List<MonTxRxFrameModel>();
            try
            {
                string sql = ConstDbMonTxRxFrame.SQL_SELECT_MTRF;
                // Null versions are passed through as null rather than trimmed, unlike Set and
                // Delete.
                DbParameter[] param = {
                    m_db.CreateParam(ConstDbMonTxRxFrame.COL_UnitKey, unitKey),
                    m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer1, swVer1?.Trim()),
                    m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer2, swVer2?.Trim()),
                };

                using (DbDataReader drUnitInfo = m_db.GetDR(sql, param, con))
                {
                    // GetDR may hand back null; the guard then skips reading and an empty list is
                    // returned.
                    while (drUnitInfo != null && drUnitInfo.Read())
                    {
                        object[] objArr = new object[drUnitInfo.FieldCount];
                        drUnitInfo.GetValues(objArr);

                        m_db.FlGetNull(objArr);

                        MonTxRxFrameModel monTxRxFrameModel = new MonTxRxFrameModel();
                        // Columns are read by position 0 to 6, so the select statement must return
                        // unit key, SWVer1, SWVer2, No, TxFrame, RxFrame and Updated in this
                        // order.
                        monTxRxFrameModel.UnitKey = Convert.ToString(objArr[0]);
                        monTxRxFrameModel.SWVer1 = Convert.ToString(objArr[1]);
                        monTxRxFrameModel.SWVer2 = Convert.ToString(objArr[2]);
                        // Convert.ToInt16 throws for a value outside the short range; the catch
                        // then returns only the rows read before it.
                        monTxRxFrameModel.No = Convert.ToInt16(objArr[3]);
                        monTxRxFrameModel.TxFrame = Convert.ToString(objArr[4]);
                        monTxRxFrameModel.RxFrame = Convert.ToString(objArr[5]);
                        monTxRxFrameModel.Updated = Convert.ToDateTime(objArr[6]);

                        mFrameModellList.Add(monTxRxFrameModel);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown; the list holds whatever rows were added
                // before the failure.
                m_db.PutError(ex);
            }
            return mFrameModellList;
        }
        #endregion

        #region DBメンテナンス系メソッド
        #region 削除
        /// <summary>
        /// Unitkey情報より G70M送受信フレーム テーブルのデータを削除する
        /// </summary>
        /// <param name="unitKey">選択したユニットキーの値</param>
        /// <param name="swVer1">選択したソフトウエアバージョン1の値</param>
        /// <param name="swVer2">選択したソフトウエアバージョン2の値</param>
        /// <returns>G70M送受信フレーム テーブルのデータ削除実行結果</returns>
        public int Delete(string unitKey, string swVer1, string swVer2)
        {
            int updatedRows = 0;
            bool cmtSucceeded = false;

            using (TransactionScope scope = new TransactionScope())
            {
                // The connection is opened inside the scope here, whereas Set(list, con) receives
                // one opened by its caller.
                using (DbConnection con = m_db.GetConnXSync(JournalMode.Memory))
                {
                    try
                    {
                        string sql = ConstDbMonTxRxFrame.SQL_DELETE_MTRF;
                        // After trimming, CommonConst.RetDefault is appended to each version
                        // before binding; DeleteFrameList binds them the same way.
                        DbParameter[] param = {
                            m_db.CreateParam(ConstDbMonTxRxFrame.COL_UnitKey, unitKey),
                            m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer1, swVer1.Trim() + CommonConst.RetDefault),
                            m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer2, swVer2.Trim() + CommonConst.RetDefault),
                        };
                        updatedRows += m_db.Exec(sql, param, con);
                        scope.Complete();
                        cmtSucceeded = true;
                    }
                    catch (Exception ex)
                    {
                        m_db.PutError(ex);
                        // As in Set, this early return skips ResetConn.
                        return (int)CommonConst.FunctionReturnCode.Err;
                    }
                }
            }
            m_db.ResetConn(cmtSucceeded);
            return updatedRows;
        }

        /// <summary>
        /// G70M送受信フレーム テーブルのデータを削除する
        /// </summary>
        /// <param name="unitkeylist">選択したUnitkeyの情報</param>
        /// <param name="con">conn</param>
        /// <returns>G70M送受信フレーム テーブルのデータ削除実行結果</returns>
        internal int DeleteFrameList(List<UnitInfo.UnitKeys> unitkeylist, DbConnection con)
        {
            // No transaction or catch here: the caller owns the connection, and any Exec exception
            // propagates to it with earlier deletions already issued.
            int updatedRows = 0;

            foreach (var unitKeys in unitkeylist)
            {
                string sql = ConstDbMonTxRxFrame.SQL_DELETE_MTRF;
                DbParameter[] param = {
                    m_db.CreateParam(ConstDbMonTxRxFrame.COL_UnitKey, unitKeys.UnitKey),
                    m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer1, unitKeys.SWVer1.Trim() + CommonConst.RetDefault),
                    m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer2, unitKeys.SWVer2.Trim() + CommonConst.RetDefault),
                };
                updatedRows += m_db.Exec(sql, param, con);
            }
            return updatedRows;
        }
        #endregion

        /// <summary>
        /// 選択されたUnitKeyに一致する複数テーブルの情報を取得し、表形式（見出し行と各行）の文字列を戻す
        /// （tbMonTxRxFrameテーブル）
        /// </summary>
        /// <param name="unitkeylist">選択したUnitkeyの情報</param>
        /// <param name="con">conn</param>
        /// <returns>表形式のnetMONデータの情報</returns>
        internal string GetXMLFrame(List<UnitInfo.UnitKeys> unitkeylist, DbConnection con)
        {
            // Holds the table caption, taken from the first non-null reader only; later readers
            // contribute data rows alone.
            string returnXML = "";
            StringBuilder xmlBuf = new StringBuilder();
            // 重複したユニットキーは除外する
            foreach (LumpDbModel unitkeyData in unitkeylist.Distinct().Cast<LumpDbModel>())
            {
                // Entries come from unitkeylist.Distinct(), which relies on the equality
                // UnitInfo.UnitKeys provides, and each is viewed as a LumpDbModel to reach its key
                // and versions.
                string sql = ConstDbMonTxRxFrame.SQL_SELECT_AND_TXRXDATA_MTRF;
                DbParameter[] param = {
                    m_db.CreateParam(ConstDbMonTxRxFrame.COL_UnitKey, unitkeyData.UnitKey),
                    m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer1, unitkeyData.SWVer1?.Trim()),
                    m_db.CreateParam(ConstDbMonTxRxFrame.COL_SWVer2, unitkeyData.SWVer2?.Trim()),
                };

                // フレーム送受信結果の読み込み及び表形式で取得
                try
                {
                    using (DbDataReader dr = m_db.GetDR(sql, param, con))
                    {
                        if (dr != null)
                        {
                            if (returnXML == "")
                            {
                                returnXML = MonitorInfo.GetTableCaption(dr);
                            }
                            // Rows from every key are concatenated in list order, e.g. keys giving
                            // rows A then B yield caption + A + B.
                            xmlBuf.Append(MonitorInfo.GetDataString(dr));
                        }
                    }
                }
                catch
                {
                    // Any failure for any key discards all rows gathered so far and yields an
                    // empty string.
                    return "";
                }
            }
            // With no data rows at all the result is empty even when a caption was read.
            if (xmlBuf.Length > 0)
            {
                return returnXML + xmlBuf.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 選択されたUnitKeyに一致する送受信フレームの表形式の文字列を取得する
        /// </summary>
        /// <param name="unitkeysList">選択したUnitkeyの情報</param>
        /// <returns>表形式の送受信フレームの情報</returns>
        public string MakeExportString(List<UnitInfo.UnitKeys> unitkeysList)
        {
            string retStr = "";
            using (DbConnection con = m_db.GetConnXSync(JournalMode.Memory))
            {
                // The connection lives only for the GetXMLFrame call and is disposed before the
                // string is returned.
                retStr = GetXMLFrame(unitkeysList, con);
            }
            return retStr;
        }
        #endregion        
    }
}
