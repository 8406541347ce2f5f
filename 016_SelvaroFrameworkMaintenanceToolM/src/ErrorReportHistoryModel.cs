/*
 * Holds the result of one error-history read: clock texts, a no-answer flag, column enable flags,
 * a flat list of rows filled by the one-argument AddDispRecord, and per-ErrorType lists filled by
 * the two-argument overload. The flat list and the typed lists are separate, and a row added to
 * one is never copied into the other. ErrorReportHistoryDispInfo rows start with fixed default
 * texts that the readers overwrite field by field, and ErrorReportHistoryEnableInfo is plain
 * booleans, all false until set.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// エラー履歴表示制御用クラス
    /// </summary>
    public class ErrorReportHistoryModel
    {
        #region フィールド

        public string LocalDatetime;

        public string UnitDatetime;

        internal int nAlarmLogMaxLog;

        internal bool potMonStatus;

        internal bool internalMonStatus;

        internal bool UMMonStus;

        private bool _NoAnswer;

        /// <summary>
        /// This is created in the constructor, so it is never null unless the EnableInfo setter is
        /// given null.
        /// </summary>
        private ErrorReportHistoryEnableInfo enableInfo;

        /// <summary>
        /// The flat list only grows: AddDispRecord and the DispInfo setter append to it, and
        /// ClearDispRecords does not touch it.
        /// </summary>
        private List<ErrorReportHistoryDispInfo> dispInfo;

        /// <summary>
        /// There is one slot per ErrorType value, indexed by its integer value; each list is
        /// created on first use.
        /// </summary>
        private List<ErrorReportHistoryDispInfo>[] errType;

        #endregion

        #region プロパティ

        /// <summary>
        /// 無応答フラグ[Read/Write]
        /// </summary>
        public bool NoAnswer
        {
            get { return _NoAnswer; }
            set { _NoAnswer = value; }
        }

        /// <summary>
        /// エラー履歴表示情報[Read/Write]
        /// </summary>
        public ErrorReportHistoryDispInfo[] DispInfo
        {
            // This returns a new array on each get, but the array holds the same row objects, so
            // changing an element's fields changes the stored row.
            get { return this.dispInfo.ToArray(); }
            set
            {
                // The setter appends instead of replacing: assigning [a, b] to a model that holds
                // [x] leaves [x, a, b].
                foreach (ErrorReportHistoryDispInfo info in value)
                {
                    this.dispInfo.Add(info);
                }
            }
        }

        /// <summary>
        /// エラー履歴表示更新可否情報[Read/Write]
        /// </summary>
        public ErrorReportHistoryEnableInfo EnableInfo
        {
            get { return this.enableInfo; }
            set { this.enableInfo = value; }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 全エラー情報を取得するメソッド
        /// </summary>
        /// <returns>エラー履歴</returns>
        public ErrorReportHistoryDispInfo[] GetDispRecords()
        {
            // ToArrayで行う
            return this.dispInfo.ToArray();
        }
        /// <summary>
        /// 指定した種類のエラー情報を取得するメソッド
        /// </summary>
        /// <params name="lv">エラーの種類</params>
        /// <returns>指定したエラー種類のデータ</returns>
        public ErrorReportHistoryDispInfo[] GetDispRecordsInErrorType(ErrorReportHistory.ErrorType lv)
        {
            // This returns null, not an empty array, for a type that never had a row; after
            // ClearDispRecords it returns an empty array.
            if (this.errType[(int)lv] != null)
            {
                return this.errType[(int)lv].ToArray();
            }
            return null;
        }
        /// <summary>
        /// 全エラー情報を追加するメソッド
        /// </summary>
        public void AddDispRecord(ErrorReportHistoryDispInfo dispInfo)
        {
            this.dispInfo.Add(dispInfo);
        }
        /// <summary>
        /// 分別したエラー情報を追加するメソッド
        /// </summary>
        /// <params name="lv">エラーの種類</params>
        public void AddDispRecord(ErrorReportHistoryDispInfo dispInfo, ErrorReportHistory.ErrorType lv)
        {
            // The list for a type is created on its first row, which is why the getter above can
            // find null.
            if (this.errType[(int)lv] == null)
            {
                this.errType[(int)lv] = new List<ErrorReportHistoryDispInfo>();
            }
            this.errType[(int)lv].Add(dispInfo);
        }

        /// <summary>
        /// エラー情報を削除するメソッド
        /// </summary>
        /// <param name="lv">エラー種類</param>
        public void ClearDispRecords(ErrorReportHistory.ErrorType lv)
        {
            // Only that type's list is emptied; the flat list stays as it is, and a type that
            // never had a list is skipped.
            if (this.errType[(int)lv] != null)
            {
                this.errType[(int)lv].Clear();
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorReportHistoryModel()
        {
            // Both clock texts start with the same fixed default, so a clock that fails to read
            // keeps it.
            LocalDatetime = (string)aw.clb();
            UnitDatetime = (string)aw.clb();
            enableInfo = new ErrorReportHistoryEnableInfo();
            dispInfo = new List<ErrorReportHistoryDispInfo>();
            // The array length comes from Enum.GetValues, and the indexes in use are the ErrorType
            // values 0 to 2.
            errType = new List< ErrorReportHistoryDispInfo >[Enum.GetValues(typeof(ErrorReportHistory.ErrorType)).Length];
        }

        #endregion
    }

    /// <summary>
    /// エラー履歴表示項目クラス
    /// </summary>
    public class ErrorReportHistoryDispInfo
    {
        #region パブリック宣言

        /// <summary>
        /// アドレス情報
        /// </summary>
        public string Address;
        /// <summary>
        /// 属性情報
        /// </summary>
        public string Attribute;
        /// <summary>
        /// システム情報
        /// </summary>
        public string System;
        /// <summary>
        /// エラーコード情報
        /// </summary>
        public string Code;
        /// <summary>
        /// 発生事象
        /// </summary>
        public string Detail;
        /// <summary>
        /// エラーコードから取得した説明文
        /// </summary>
        public string Description;
        /// <summary>
        /// エラー発生時刻情報
        /// </summary>
        public string Datatime;
        /// <summary>
        /// 発生フラグ情報
        /// </summary>
        public string Flag;
        /// <summary>
        /// エラー発生フラグ情報
        /// </summary>
        public string Status;
        /// <summary>
        /// 該当行情報
        /// </summary>
        public string Line;
        /// <summary>
        /// 発生年月日情報
        /// </summary>
        public string Outbreak;
        /// <summary>
        /// 発生時刻情報
        /// </summary>
        public string Restoration;
        

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorReportHistoryDispInfo()
        {
            // These are the default texts for rows that are not filled in.
            Address = (string)aw.chy();
            Attribute = (string)aw.chy();
            System = (string)aw.chy();
            // The default Code is the value MonitorOtherErrorHistory compares against to tell
            // unfilled rows from read ones, so it must stay different from any real code.
            Code = (string)aw.bwv();
            Detail = (string)aw.bxf();
            Description = (string)aw.bxf();
            Datatime = (string)aw.chy();
            Flag = (string)aw.chy();
            Status = (string)aw.chy();
            Line=(string)aw.chy();
            Outbreak=(string)aw.clb();
            Restoration=(string)aw.clb();
        }

        #endregion
    }

    /// <summary>
    /// エラー履歴表示許可項目クラス
    /// </summary>
    /// <remarks>
    /// 機種によって表示する項目は異なるのでこのクラスのプロパティで機種コードを取得して
    /// クラス内のプロパティ値を設定を行う
    /// </remarks>
    public class ErrorReportHistoryEnableInfo
    {
        #region

        /// <summary>
        /// ユニット時刻取得許可フラグ
        /// </summary>
        public bool UnitDatetime;
        /// <summary>
        /// エラー履歴一括消去ボタン許可フラグ
        /// </summary>
        public bool ClearErrorHistory;
        /// <summary>
        /// エラー表示種変更コンボボックス
        /// </summary>
        public bool ChangeErrorType;
        /// <summary>
        /// アドレス
        /// </summary>
        public bool Address;
        /// <summary>
        /// 属性
        /// </summary>
        public bool Attribute;
        /// <summary>
        /// システム
        /// </summary>
        public bool System;
        /// <summary>
        /// エラーコード
        /// </summary>
        public bool Code;
        /// <summary>
        /// 発生事象
        /// </summary>
        public bool Detail;
        /// <summary>
        /// 説明
        /// </summary>
        public bool Description;
        /// <summary>
        /// 年月日時刻
        /// </summary>
        public bool Datatime;
        /// <summary>
        /// 監視状態
        /// </summary>
        public bool Flag;
        /// <summary>
        /// 発生状態
        /// </summary>
        public bool Status;
        /// <summary>
        /// 該当行情報
        /// </summary>
        public bool Line;
        /// <summary>
        /// 発生年月日情報
        /// </summary>
        public bool Outbreak;
        /// <summary>
        /// 発生時刻検出
        /// </summary>
        public bool Restoration;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorReportHistoryEnableInfo()
        {
        }

        #endregion
    }
}
