/*
 * Lets the user send forced operation commands to a target unit and the rotation-table and relay
 * units connected to it. On Load it builds `lioAddressList`: the target address first, then every
 * connected unit whose attribute is 多連 or OC強制中継装置. A BackgroundWorker then queries each address
 * for its unit number while a modal wait dialog is shown, and the answers fill the two combo
 * boxes. On OK it sends the rotation setting and/or the initialize-mode setting and OR-combines
 * the responses. It then shows one message that lists the addresses that did not end normally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// OC発光強制動作指令フォームクラス
    /// </summary>
    public partial class OcForcedOperationForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OcForcedOperationForm(int address)
        {
            InitializeComponent();             //初期化

            // OC発光強制動作指令クラスの生成
            ocForcedOperation = new OcForcedOperation(MainProcess.fhf);

            // Used by the Load handler to look up the unit's configuration; it must be a key in
            // `UnitAttributeInfo`, or the lookup in Load fails.
            targetAddress = address;
        }

        #region private定数

        /// <summary>
        /// 未設定の場合の号機アドレス
        /// </summary>
        const int UnsetUnitAddress = -1;

        #endregion

        #region privateメンバ

        /// <summary>
        /// OC発光強制動作指令クラス
        /// </summary>
        private readonly OcForcedOperation ocForcedOperation;

        /// <summary>
        /// 対象機器の号機アドレス
        /// </summary>
        private int targetAddress = Defines.Zero;

        /// <summary>
        /// 回転台の号機アドレス
        /// </summary>
        private int rotationAddress = Defines.Zero;

        /// <summary>
        /// LIOのアドレスのリスト(回転台とOC発光強制動作指令中継装置のアドレスを保持)
        /// </summary>
        private List<int> lioAddressList = new List<int>();

        /// <summary>
        /// LIOの号機番号のリスト
        /// </summary>
        private List<int> lioUnitNumberList = new List<int>();
        #endregion

        #region イベント
        #region 画面イベント

        /// <summary>
        /// フォーム初期化時のイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void OcForcedOperationForm_Load(object sender, EventArgs e)
        {
            // フォントサイズの修正を行います
            DpiSetting.ResetFontSize(this);

            // 機器構成情報の取得
            UnitAttribute ocUnitAttribute = MainProcess.fhf.UnitAttributeInfo[targetAddress];
            // Units reported as connected to the target; only 多連 and OC強制中継装置 entries are used
            // below.
            List<Units> units = ocUnitAttribute.ConnectInfo.UnitList;

            // 機器構成情報から回転台(MULTIPLE)とOC発光強制動作指令中継装置(RPT)のアドレスを取得する
            lioAddressList.Add(targetAddress);

            // The target itself may be the rotation table; a 多連 unit found in the loop below
            // overrides this, and with several, the last one in `units` wins.
            if (ocUnitAttribute.AttributeCode == AttributeCode.多連)
            {
                rotationAddress = targetAddress;
            }

            for (int i = Defines.Zero; i < units.Count; i++)
            {
                if (units[i].AttributeCode == AttributeCode.多連 || units[i].AttributeCode == AttributeCode.OC強制中継装置)
                {
                    // An address can be listed twice if the target also appears in its own unit
                    // list; the monitor step below keeps only its first successful answer.
                    lioAddressList.Add(units[i].Address);
                }

                // 回転台ならば, 回転台の号機アドレスを取得しておく
                if (units[i].AttributeCode == AttributeCode.多連)
                {
                    rotationAddress = units[i].Address;
                }
            }

            // "号機アドレス" / "号機番号" 辞書
            Dictionary<int, int> addrUnitNumberSet = new Dictionary<int, int>();
            // Created with `false` and set to marquee style because the number of addresses to
            // poll gives no usable percentage.
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.hwv(ProgressBarStyle.Marquee);  // 進捗率を不明とする

            // サブプロセスの定義
            BackgroundWorker bw = new BackgroundWorker();
            // Runs off the UI thread. It fills `lioUnitNumberList` and `addrUnitNumberSet`, which
            // the UI thread reads only after the wait dialog closes.
            bw.DoWork +=
                delegate (object sender_dowork, DoWorkEventArgs e_dowork)
                {
                    // コンボボックス先頭(全件指定)に対応する要素
                    lioUnitNumberList.Add(-1);

                    // Reused for every address through `ref`; its value is recorded only when
                    // `SendMonitor` returns true.
                    int unitNumber = Defines.Zero;

                    foreach (int addr in lioAddressList)
                    {
                        if (ocForcedOperation.SendMonitor(addr, ref unitNumber))
                        {
                            // Index 0 of `lioUnitNumberList` is the -1 placeholder for the "all"
                            // combo entry. Each later index is added together with a new
                            // dictionary key, so one list entry exists per answering address.
                            if (!addrUnitNumberSet.ContainsKey(addr))
                            {
                                lioUnitNumberList.Add(unitNumber);
                                addrUnitNumberSet.Add(addr, unitNumber);
                            }
                        }
                    }

                    // Closing must go through `Invoke` because the form was created on the UI
                    // thread. This close is what lets `ShowDialog` below return and the combo
                    // filling continue.
                    this.Invoke((MethodInvoker)(() => { waitForm.Close(); }));
                };

            // 非同期処理開始
            bw.RunWorkerAsync();

            // 待機画面を表示
            waitForm.ShowDialog(this);

            // 号機番号はリストで管理しているSelectedIndexから取得
            // コンボボックスの先頭には全件指定を表示
            comboBox_Rotation.Items.Add(hp.lcv());

            // 通信状態取得結果から列挙したアドレスのリストを作成し, 
            // コンボボックスに回転台とコンボボックス号機番号の組み合わせを表示する
            foreach (KeyValuePair<int, int> addrUnitNumber in addrUnitNumberSet)
            {
                // 回転台とコンボボックス号機番号の組み合わせ
                StringBuilder rotationItem = new StringBuilder();

                rotationItem.Append((string)hp.ssn());
                // The stored unit number is shown one-based, so unit number 0 is displayed as 1.
                rotationItem.Append((addrUnitNumber.Value + Defines.One).ToString((string)hp.ley()));
                rotationItem.Append((string)hp.kyo());
                rotationItem.Append(addrUnitNumber.Key.ToString((string)hp.kvz()));            // アドレス
                rotationItem.Append((string)hp.kyp());

                comboBox_Rotation.Items.Add(rotationItem.ToString());
            }

            // 項目の設定
            comboBox_Contact.Items.Add(hp.lcv());           // 先頭は全件指定
            // The contact combo has only two entries; only the second one causes the
            // initialize-mode command to be sent.
            comboBox_Contact.Items.Add(hp.sso());        // 強制接点制御

            // Both combos start on the "all" entry, so pressing OK straight away sends nothing.
            comboBox_Rotation.SelectedIndex = Defines.Zero;       // コンボボックスの先頭を初期選択する
            comboBox_Contact.SelectedIndex = Defines.Zero;        // コンボボックスの先頭を初期選択する
        }
        #endregion

        #region ボタンイベント

        /// <summary>
        /// 決定ボタンイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // A combo counts as chosen only when its text differs from the "all" entry and
            // something is selected. The placeholder -1 in `lioUnitNumberList` is therefore never
            // sent.
            bool execRotation = false;
            bool execContact = false;

            // 回転台
            if (!comboBox_Rotation.Text.Equals((string)hp.lcv()) && comboBox_Rotation.SelectedIndex != -1)
            {
                execRotation = true;
            }

            // 強制接点制御
            if (!comboBox_Contact.Text.Equals((string)hp.lcv()) && comboBox_Contact.SelectedIndex != -1)
            {
                execContact = true;
            }

            // どちらもコンボボックスの状態が全件指定になっていたら抜ける
            if (!execRotation && !execContact)
            {
                return;
            }

            // The sends below run synchronously on the UI thread, so the wait cursor is the only
            // sign of progress.
            Cursor.Current = Cursors.WaitCursor;

            // 応答結果
            OcForcedOperation.eSendResponse result = default(OcForcedOperation.eSendResponse);

            List<int> notSendDevice = new List<int>();

            if (execRotation)
            {
                int selectedIndex = comboBox_Rotation.SelectedIndex;

                // The combo index selects the unit number directly from `lioUnitNumberList`. For
                // example, index 1 sends the number reported by the first address that answered.
                OcForcedOperation.eSendResponse response = ocForcedOperation.SendForcedRotationSetting(rotationAddress, lioUnitNumberList[selectedIndex]);  // OC発光強制動作指令送信

                if (response != OcForcedOperation.eSendResponse.NormalEnd && !notSendDevice.Contains(rotationAddress))
                {
                    notSendDevice.Add(rotationAddress);
                }

                // `result` starts at the enum default, and each response is OR-ed in. A flag set
                // by any single device therefore survives into the combined value.
                result |= response;  // 戻り値の合成
            }

            if (execContact)
            {
                // The initialize-mode command goes to every collected address, including the
                // target, not only the one chosen in the rotation combo.
                foreach (int addr in lioAddressList)
                {
                    OcForcedOperation.eSendResponse response = ocForcedOperation.SendInitailizeModeSetting(addr);  // OC発光強制動作指令送信

                    if (response != OcForcedOperation.eSendResponse.NormalEnd && !notSendDevice.Contains(addr))
                    {
                        notSendDevice.Add(addr);
                    }

                    result |= response;  // 戻り値の合成
                }
            }

            Cursor.Current = Cursors.Default;

            // メッセージ表示
            string message = "";
            MessageBoxIcon icon = MessageBoxIcon.None;

            // Flag tests on the combined value: either flag set by any device turns the final
            // message into a warning.
            bool isNoResponseRecieved = (result & OcForcedOperation.eSendResponse.NoRspRecieved) == OcForcedOperation.eSendResponse.NoRspRecieved;
            bool isNotSendDevice = (result & OcForcedOperation.eSendResponse.FailToSend) == OcForcedOperation.eSendResponse.FailToSend;

            // When both flags are set, the no-response text is used. `notSendDevice` lists every
            // address whose response was not `NormalEnd`, whatever the cause.
            if (isNoResponseRecieved && isNotSendDevice)
            {
                // 応答なしと送信失敗の両方
                message = (string)hp.ldr() + GetDeviceListString(notSendDevice);
                icon = MessageBoxIcon.Warning;
            }
            else if (isNoResponseRecieved)
            {
                // 応答なし
                message = (string)hp.ldr() + GetDeviceListString(notSendDevice);
                icon = MessageBoxIcon.Warning;
            }
            else if (isNotSendDevice)
            {
                // 送信失敗
                message = (string)hp.ssl() + GetDeviceListString(notSendDevice);
                icon = MessageBoxIcon.Warning;
            }
            else
            {
                // 正常終了
                message = (string)hp.ssm();
                icon = MessageBoxIcon.Information;
            }

            MessageBox.Show(message, (string)hp.nhm(), MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without sending anything.
            Close();
        }
        #endregion
        #endregion

        #region private関数

        /// <summary>
        /// 送信に失敗した装置の一覧を文字列にして返す
        /// </summary>
        /// <param name="notSendDevice">送信に失敗した装置の一覧</param>
        /// <returns>装置の列挙結果</returns>
        private string GetDeviceListString(List<int> notSendDevice)
        {
            // Builds the address list as each address formatted, followed by a separator.
            StringBuilder result = new StringBuilder();

            foreach (int device in notSendDevice)
            {
                result.Append(device.ToString((string)hp.kvz()));
                result.Append((string)hp.ldg());
            }

            if (result.Length > Defines.Zero)
            {
                // Drops the final character, which removes a trailing one-character separator. An
                // empty list returns an empty string.
                result.Remove(result.Length - Defines.One, Defines.One);
            }

            return result.ToString();
        }

        #endregion
    }
}
