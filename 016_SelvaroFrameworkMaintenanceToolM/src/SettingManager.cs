/*
 * Reads and writes single numeric settings in one ini file through the IniFileAccessManager built
 * by the constructor. Each method addresses one section and key pair and turns the stored number
 * into a flag or a count. The PUHZ M-NET methods share one packed value:
 * SetPuhzMnetCommunicationState puts the enable flag in the tens place and the cycle in the units
 * place, and the readers take it apart again. A missing key falls back to the default passed to
 * GetNumber, which is why some flags read as on and others as off when the file is empty.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 設定機能のiniファイルの取得・設定処理を管理するクラス
    /// </summary>
    /// <remarks>
    /// </remarks>
    public partial class SettingManager
    {
        /// <summary>iniファイルパス</summary>
        private readonly string INIFILE_PATH;
        
        /// <summary>設定管理用iniファイルアクセスマネージャ</summary>
        private IniFileAccessManager _iniManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingManager()
        {
            // The path is resolved per instance, and every method uses the one manager built from
            // it.
            INIFILE_PATH = yu.ife();
            _iniManager = new IniFileAccessManager(INIFILE_PATH);
        }
        
        /// <summary>
        /// PUHZ固有のM-NET通信を行うかの判定結果取得処理
        /// </summary>
        /// <returns>PUHZ固有のM-NET通信を行うかの判定結果
        /// true - M-NET通信実施 false - M-NET通信未実施</returns>
        /// <remarks></remarks>
        internal bool IsPuhzMnetCommunicationRequried()
        {
            //オンライン設定取得
            if (_iniManager.GetNumber(yu.ifc(), yu.ifc(), 0) != 0)
            {
                // Any non-zero packed value means enabled, so a stored 15 (enabled, cycle 5) and a
                // plain 1 both return true. A missing key reads as 0.
                return true;
            }

            return false;
        }


        /// <summary>
        /// PUHZ固有のM-NET通信の通信間隔取得処理
        /// </summary>
        /// <returns>設定値の下一桁　設定値が10以下の場合は0</returns>
        /// <remarks></remarks>
        internal int GetPuhzMnetCommInterval()
        {
            //オンライン設定取得
            int mnetCommState = _iniManager.GetNumber(yu.ifc(), yu.ifc(), 0);
            // The setter writes 0 or 1 when communication is disabled or has no positive cycle,
            // and both give 0 here. A stored 15 gives 15 % 10 = 5.
            if (mnetCommState <= 10) return 0;

            return mnetCommState % 10;
        }

        /// <summary>
        /// PUHZ固有のM-NET通信を通信管理間隔取得処理
        /// </summary>
        /// <returns>PUHZ固有のM-NET通信の間隔　０～２０の整数</returns>
        /// <remarks>
        /// 0 <= 通信管理間隔 <= 20
        /// 範囲外の場合は、10</remarks>
        internal int GetPuhzMnetCommCycle()
        {
            //オンライン設定通信間隔取得
            int mnetCommCycle = _iniManager.GetNumber(yu.ifc(), yu.ifd(), 10);
            // This cycle comes from its own key, not from the packed value. A missing key gives
            // 10, and any value below 0 or above 20, such as 25, is also replaced by 10.
            if (0 > mnetCommCycle || mnetCommCycle > 20) return 10;

            return mnetCommCycle;
        }

        /// <summary>
        /// PUHZ固有のM-NET通信を通信管理状態設定処理
        /// </summary>
        /// <param name="communicationEnable">M-NET通信有効無効</param>
        /// <param name="communicationCycle">通信周期</param>
        /// <remarks></remarks> 
        internal void SetPuhzMnetCommunicationState(bool communicationEnable, int communicationCycle)
        {
            {
                int setValue = communicationEnable ? 1 : 0;

                // The cycle is packed only when enabled and positive. Enabled with cycle 5 stores
                // 1 * 10 + 5 = 15, enabled with cycle 0 stores 1, and disabled stores 0 whatever
                // the cycle is.
                setValue = communicationEnable && communicationCycle > 0 ? setValue * 10 + communicationCycle : setValue;

                _iniManager.SetNumber(yu.ifc(), yu.ifc(), setValue);
            }
        }

        /// <summary>通知表示アクティブフラグ取得処理</summary>
        /// <returns>true: アクティブ    false: 非アクティブ</returns>
        /// <remarks>作業選択ダイアログの表示設定をiniファイルから取得する</remarks>
        public bool GetDispSettingEnabled()
        {
            // The default of 1 shows the dialog when the key is missing. Only an exact 1 counts as
            // on, so a stored 2 reads as off.
            return _iniManager.GetNumber(yu.ifb(), yu.ies(), 1) == 1 ? true : false;
        }

        /// <summary>
        /// 作業選択ダイアログ表示アクティブフラグ設定処理
        /// </summary>
        /// <param name="value">設定値 0:非アクティブ 1:アクティブ</param>
        public void SetDispSettingEnabled(bool value)
        {
            _iniManager.SetNumber(yu.ifb(), yu.ies(), value == true ? 1 : 0);
        }

        /// <summary>
        /// LAN通信ON時のユーザー設定画面表示フラグの取得処理
        /// </summary>
        /// <returns>true: 表示    false: 非表示</returns>
        /// <remarks></remarks>
        public bool GetIsLanConnectionMessage()
        {
            //表示フラグを取得する
            if (_iniManager.GetNumber(yu.iey(), yu.ifa(), 0) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// LAN通信ON時のユーザー設定画面表示フラグの設定処理
        /// </summary>
        /// <param name="flg">true:表示する</param>
        /// <remarks></remarks>
        public void SetIsLanConnectionMessage(bool flg)
        {
            //表示フラグを設定する
            _iniManager.SetNumber(yu.iey(), yu.iez(), flg == true ? 1 : 0);
        }

        /// <summary>マフコン接続判別処理お試し間隔取得関数</summary>
        /// <returns>マフコン接続判別処理お試し間隔</returns>
        /// <remarks>マフコン接続判別処理お試し間隔をiniから取得する</remarks>
        public int GetTokenGetSpan()
        {
            // The default of 2400000 applies when the key is absent. The stored value is returned
            // unchecked, so zero or negative numbers pass through.
            return _iniManager.GetNumber(yu.iew(), yu.iex(), 2400000);
        }

        /// <summary>
        /// iniファイルからAnE開始要求の有無を取得する
        /// </summary>
        /// <returns>true:開始要求あり</returns>
        /// <remarks></remarks>
        public bool GetAnEStartRequest()
        {
            //開始要求フラグを取得する
            if (_iniManager.GetNumber(yu.iet(), yu.iev(), 0) != 0)
            {
                // Any non-zero value counts as a start request, and a missing key reads as no
                // request.
                return true;
            }

            return false;
        }

        /// <summary>
        /// iniファイルからdebuglogの必要性判定する
        /// </summary>
        /// <returns>true:ログを出力する</returns>
        /// <remarks></remarks>
        public bool GetMfcDebugLogMode()
        {
            //デバッグログ出力フラグを取得する
            return _iniManager.GetNumber(yu.iet(), yu.ieu(), 0) == 1;
        }

        /// <summary>ダイアログアクティブフラグ取得処理</summary>
        /// <returns>true: アクティブ    false: 非アクティブ</returns>
        /// <remarks>ダイアログの表示設定をiniファイルから取得する</remarks>
        public bool GetNoticeDialogEnabled()
        {
            // Uses the same key name as the work selection dialog flag but sits in a different
            // section, so the two flags are independent. A missing key reads as on.
            return _iniManager.GetNumber(yu.ier(), yu.ies(), 1) == 1;
        }

        /// <summary>ダイアログ表示アクティブフラグ設定処理</summary>
        /// <param name="value">設定値 0:非アクティブ 1:アクティブ</param>
        public void SetNoticeDialogEnabled(bool value)
        {
            _iniManager.SetNumber(yu.ier(), yu.ies(), value == true ? 1 : 0);
        }
    }
}
