/*
 * Lets the user send two commands to the OC and OS units linked to one address: a forced-operation
 * setting for a chosen compressor, and a startup-mode initialize instruction. On load, the form
 * gathers the OC and OS addresses from the unit's connection info. A background worker then polls
 * each address for its unit number behind a modal wait screen, and the replies fill the compressor
 * combo box. The Set button packs the two combo choices into an argument object for a second
 * worker. That worker sends the commands, merges every response into one flag value, and the
 * completion handler turns it into a single message.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration
{
    /// <summary>
    /// Initial Mode Setting フォームクラス
    /// </summary>
    public class OcForcedOperationForm : AbstractForm
    {
        #region Constants

        /// <summary>上限値下限値の計算に使用</summary>
        private const int MaxValue = -1;

        #endregion

        #region Fields

        /// <summary>OcForcedOperation処理クラス</summary>
        private OcForcedOperation _ocForcedOperationLib;

        /// <summary>OCアドレス</summary>
        private int _address;

        /// <summary>
        /// Address that receives the forced-operation command. Load sets it to the form's own
        /// address if that unit is an OC, then overwrites it with each connected OC, so the last OC
        /// in the unit list wins.
        /// </summary>
        private int _oCAddress;

        /// <summary>
        /// Built in Load: the form's own address first, then every connected OC and OS. It is read
        /// by both workers: polled for unit numbers, and targeted by the initialize instruction.
        /// </summary>
        private List<int> _oCOSAddressList;

        /// <summary>接続台数リスト</summary>
        private List<int> _unitNumberList;

        /// <summary>待機画面格納フィールド</summary>
        private WaitMonitorForm _waitMonitorForm;

        /// <summary>
        /// Designer container. Dispose releases it when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelCompNo;

        private System.Windows.Forms.Label labelStatusReset;

        private System.Windows.Forms.ComboBox comboBoxCompressorNo;

        private System.Windows.Forms.ComboBox comboBoxStatusReset;

        private System.Windows.Forms.Button buttonSet;

        private System.Windows.Forms.Button buttonClose;

        /// <summary>
        /// Polls unit numbers while the wait screen is shown. Its completion handler closes that
        /// screen.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backGroundWorkerLoad;

        /// <summary>
        /// Sends the chosen commands. SetButton_Click starts it, and its completion handler
        /// re-enables the form.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backGroundWorkerSetting;

        #endregion

        #region Properties

        /// <summary>OcForcedOperation処理クラスを取得・設定</summary>
        private OcForcedOperation OcForcedOperationLib
        {
            get { return _ocForcedOperationLib; }
            set { _ocForcedOperationLib = value; }
        }

        /// <summary>OCアドレスを取得・設定</summary>
        private int Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>OCアドレスを取得・設定</summary>
        private int OCAddress
        {
            get { return _oCAddress; }
            set { _oCAddress = value; }
        }

        /// <summary>OC及びOSのアドレスリストプロパティを取得・設定</summary>
        private List<int> OCOSAddressList
        {
            get { return _oCOSAddressList; }
            set { _oCOSAddressList = value; }
        }

        /// <summary>接続台数リストを取得・設定</summary>
        private List<int> UnitNumberList
        {
            get { return _unitNumberList; }
            set { _unitNumberList = value; }
        }

        /// <summary>待機画面を取得・設定</summary>
        private WaitMonitorForm WaitMonitorForm
        {
            get { return _waitMonitorForm; }
            set { _waitMonitorForm = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// OcForcedOperationフォームのコンストラクタです。
        /// </summary>
        /// <param name="address">OCアドレス</param>
        public OcForcedOperationForm( int address )
        {
            InitializeComponent();

            // The library wraps the shared MainProcess connection, so every send and poll from
            // this form goes through that one object.
            OcForcedOperationLib = new OcForcedOperation( MainProcess.mtNetLibrary );

            // Both lists are created empty here because Load and the load worker only append to
            // them.
            OCOSAddressList = new List<int>();

            UnitNumberList = new List<int>();

            // Stored for Load, which reads the unit attributes for this address.
            Address = address;
        }

        #endregion

        #region Methods

        #region EventHandler

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void Load_Load( object sender, EventArgs e )
        {
            UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[this.Address];

            List<Units> unitList = unitAttribute.ConnectInfo.UnitList;

            // The form's own address goes in first, so it is also polled and also gets the
            // initialize instruction.
            this.OCOSAddressList.Add( this.Address );

            if ( unitAttribute.AttributeCode == (int)AttributeCodes.OC )
            {
                this.OCAddress = this.Address;
            }

            foreach ( Units unit in unitList )
            {
                switch ( unit.AttributeCode )
                {
                    case (int)AttributeCodes.OC:

                        this.OCOSAddressList.Add( unit.Address );
                        // No break out of the loop here: each further OC replaces the previous
                        // one, leaving the last OC as the target.
                        this.OCAddress = unit.Address;
                        break;

                    case (int)AttributeCodes.OS:

                        this.OCOSAddressList.Add( unit.Address );
                        break;

                    default:

                        break;
                }
            }

            //  OCStartupMode取得対象のOCプロトコルをする
            bool enable = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanForcedOperateOCStartupMode();
            // Enabled and Visible are set together, so on units without this capability the
            // status-reset controls are both hidden and inert.
            this.labelStatusReset.Enabled = this.labelStatusReset.Visible = enable;
            this.comboBoxStatusReset.Enabled = this.comboBoxStatusReset.Visible = enable;

            this.WaitMonitorForm = new WaitMonitorForm( false );
            this.WaitMonitorForm.SetProgressBarStyle( ProgressBarStyle.Marquee );

            // The worker must start before ShowDialog, because ShowDialog blocks Load until the
            // load worker's completion handler closes the wait screen.
            backGroundWorkerLoad.RunWorkerAsync();

            this.WaitMonitorForm.ShowDialog( this );
        }

        /// <summary>
        /// 設定ボタンをクリックした時の処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void SetButton_Click( object sender, EventArgs e )
        {
            OcForcedOperationSettingArgs args = new OcForcedOperationSettingArgs();

            //  強制運転開始モード設定
            args.IsSendForcedRotation = false;
            //  起動モード初期化指示設定
            args.IsSendInitailizeMode = false;

            // SelectedIndex is -1 (MaxValue) when nothing is selected, such as after a failed
            // load. Index 0 is the blank item, whose text is empty. Either case means no forced
            // operation.
            if ( !this.comboBoxCompressorNo.Text.Equals( string.Empty ) && this.comboBoxCompressorNo.SelectedIndex != MaxValue )
            {
                args.IsSendForcedRotation = true;
            }
            if ( !this.comboBoxStatusReset.Text.Equals( string.Empty ) && this.comboBoxStatusReset.SelectedIndex != MaxValue )
            {
                args.IsSendInitailizeMode = true;
            }
            // With both combos on the blank item, the click does nothing and shows no message.
            if ( !args.IsSendForcedRotation && !args.IsSendInitailizeMode )
            {
                return;
            }

            // Copied even when only the initialize instruction is sent. SettingForcedRotation
            // reads it only when IsSendForcedRotation is set.
            args.SelectedCompressorIndex = this.comboBoxCompressorNo.SelectedIndex;

            Cursor.Current = Cursors.WaitCursor;
            // Disabling the form stops a second click from calling RunWorkerAsync while the worker
            // is still busy. The completion handler re-enables it.
            this.Enabled = false;

            backGroundWorkerSetting.RunWorkerAsync( args );
        }

        /// <summary>
        /// 閉じるボタンをクリックした時の処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void CloseButton_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        #endregion

        #region BackGroundWorkerMethod

        /// <summary>
        /// 待機画面表示中にロード処理クラスのデータを準備する
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void BackGroundWorkerLoad_DoWork( object sender, DoWorkEventArgs e )
        {
            Dictionary<int, int> data = new Dictionary<int, int>();
            // Placeholder at index 0, lining up with the blank first item of the compressor combo.
            this.UnitNumberList.Add( MaxValue );
            int unitNumber = 0;
            foreach ( int address in this.OCOSAddressList )
            {
                // Only addresses that answer the monitor request get an entry, so units that fail
                // to respond never appear in the combo.
                if ( this.OcForcedOperationLib.SendMonitor( address, out unitNumber ) )
                {
                    //　OC用接続台数配列
                    if ( !data.ContainsKey( address ) )
                    {
                        //　OS用接続台数配列
                        this.UnitNumberList.Add( unitNumber );
                        // The dictionary skips a repeated address, so it yields one combo item and
                        // one list entry however often it appears.
                        data.Add( address, unitNumber );
                    }
                }
            }

            e.Result = data;
        }

        /// <summary>
        /// 待機画面を閉じて、強制運転コンボボックス更新処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void BackGroundWorkerLoad_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // Closed before the error check, so the modal wait screen ends and Load returns even
            // if polling threw.
            this.WaitMonitorForm.Close();

            if ( e.Error != null )
            {
                // On error both combos stay empty with SelectedIndex -1, so the Set button sends
                // nothing.
                return;
            }

            Dictionary<int, int> acNumberList = e.Result as Dictionary<int, int>;

            this.comboBoxCompressorNo.Items.Add( string.Empty );
            foreach ( KeyValuePair<int, int> data in acNumberList )
            {
                // The shown number is one-based. For example, a unit number of 2 at address 51 is
                // formatted with 3 and 51.
                this.comboBoxCompressorNo.Items.Add( string.Format( Resources.OcForcedOperationForm_comboBoxCompressorNo_Item, ( data.Value + 1 ), data.Key ) );
            }

            this.comboBoxStatusReset.Items.Add( string.Empty );
            this.comboBoxStatusReset.Items.Add( Resources.OcForcedOperationForm_comboBoxStatusReset_Item );

            // Starting both combos on the blank item means nothing is sent until the user picks an
            // entry.
            this.comboBoxCompressorNo.SelectedIndex = 0;
            this.comboBoxStatusReset.SelectedIndex = 0;
        }

        /// <summary>
        /// 入力内容に従い強制運転モード設定、起動モード初期化設定を行います
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void BackGroundWorkerSoftwareDownload_DoWork( object sender, DoWorkEventArgs e )
        {
            // Starts as Completed. Each send then ORs its own response into it.
            OcForcedOperationSettingResult responseResult = new OcForcedOperationSettingResult();
            OcForcedOperationSettingArgs args = e.Argument as OcForcedOperationSettingArgs;

            // The forced-operation setting is always sent before the initialize instruction, and
            // both write into the same result object.
            this.SettingForcedRotation( args, ref responseResult );
            this.SettingInitailizeMode( args, ref responseResult );

            e.Result = responseResult;
        }

        /// <summary>
        /// 待機画面を閉じ、ダイアログ表示を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void BackGroundWorkerSoftwareDownload_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // Cursor and form are restored before the error check, so the form becomes usable
            // again even if a send threw.
            Cursor.Current = Cursors.Default;
            this.Enabled = true;

            if ( e.Error != null )
            {
                return;
            }

            OcForcedOperationSettingResult result = e.Result as OcForcedOperationSettingResult;

            // Each flag appears in two variants, one per command, so a failure of either command
            // sets that category.
            bool notFound = ( (int)result.ResponseState & (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.ForcedRotationNotCompleted ) == (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.ForcedRotationNotCompleted ||
                               ( (int)result.ResponseState & (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.InitializeModeNotCompleted ) == (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.InitializeModeNotCompleted;
            bool sendError = ( (int)result.ResponseState & (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.ForcedRotationNoResponse ) == (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.ForcedRotationNoResponse ||
                               ( (int)result.ResponseState & (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.InitializeModeNoResponse ) == (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.InitializeModeNoResponse;
            bool iGROnlyUnit = ( (int)result.ResponseState & (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.ForcedRotationNotSupported ) == (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.ForcedRotationNotSupported ||
                               ( (int)result.ResponseState & (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.InitializeModeNotSupported ) == (int)OcForcedOperation.EOcForcedOperationSendErrorResponse.InitializeModeNotSupported;
            // Only one message is shown, in this priority: not completed, then no response, then
            // not supported. For example, a no-response on the initialize instruction together
            // with a not-completed on the forced operation shows E02103.
            if ( notFound )
            {
                //  送信処理失敗(未接続OS)
                MessageForm.Show( MessageForm.MessageCode.E02103 );
                return;
            }
            else if ( sendError )
            {
                //  送信処理失敗(リトライ上限再送アウト)
                MessageForm.Show( MessageForm.MessageCode.E02101 );
                return;
            }
            else if ( iGROnlyUnit )
            {
                //  送信処理失敗（IGRのみ対応機種を含む）
                MessageForm.Show( MessageForm.MessageCode.E02102 );
                return;
            }
            else
            {
                //  送信処理完了
                MessageForm.Show( MessageForm.MessageCode.I02101 );
                return;
            }
        }

        /// <summary>
        /// 強制運転モード設定処理
        /// </summary>
        /// <param name="args">コンボボックス選択状態</param>
        /// <param name="result">処理結果</param>
        private void SettingForcedRotation( OcForcedOperationSettingArgs args, ref OcForcedOperationSettingResult result )
        {
            if ( !args.IsSendForcedRotation )
            {
                return;
            }

            // The list index matches the combo index, so index 0 resolves to the -1 placeholder.
            int selectedIndex = args.SelectedCompressorIndex;
            // The compressor combo index is reused as a UnitNumberList index: the combo items
            // come from the address-keyed dictionary, and this list gets one entry per address.
            OcForcedOperation.EOcForcedOperationSendErrorResponse responseState = this.OcForcedOperationLib.SendForcedRotationSetting( this.OCAddress, this.UnitNumberList[selectedIndex] );
            // Only a response other than Completed records the address, and Contains keeps each
            // address in the list once.
            if ( responseState != OcForcedOperation.EOcForcedOperationSendErrorResponse.Completed && !result.ErrorAddressList.Contains( this.OCAddress ) )
            {
                result.ErrorAddressList.Add( this.OCAddress );
            }
            // Responses accumulate as a bitwise union, which the completion handler tests flag by
            // flag.
            result.ResponseState |= responseState;
        }

        /// <summary>
        /// 起動モード初期化指示設定
        /// </summary>
        /// <param name="args">コンボボックス選択状態</param>
        /// <param name="result">処理結果</param>
        private void SettingInitailizeMode( OcForcedOperationSettingArgs args, ref OcForcedOperationSettingResult result )
        {
            if ( !args.IsSendInitailizeMode )
            {
                return;
            }

            // Sent to every polled address, including the form's own address, whether or not that
            // address answered the monitor request.
            foreach ( int address in this.OCOSAddressList )
            {
                OcForcedOperation.EOcForcedOperationSendErrorResponse responseState = this.OcForcedOperationLib.SendInitailizeModeSetting( address );
                if ( responseState != OcForcedOperation.EOcForcedOperationSendErrorResponse.Completed && !result.ErrorAddressList.Contains( address ) )
                {
                    result.ErrorAddressList.Add( address );
                }
                result.ResponseState |= responseState;
            }
        }

        /// <summary>
        /// Concatenates each address formatted with a resource pattern, then drops the final
        /// character of the result.
        /// </summary>
        private string GetContenGroupAcList( List<int> addressList )
        {
            StringBuilder builder = new StringBuilder();

            foreach ( int address in addressList )
            {
                builder.Append( string.Format( Resources.OcForcedOperationForm_FormatAddress, address ) );
            }

            // The trim is skipped on an empty list, so no addresses gives an empty string instead
            // of an exception.
            if ( builder.Length > 0 )
            {
                builder.Remove( builder.Length - 1, 1 );
            }

            return builder.ToString();
        }

        #endregion

        #region OverrideMethodFromControl

        /// <summary>
        /// clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // The designer components are released only on an explicit dispose, never from the
            // finalizer path. The base form is disposed in either case.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides the layout, this wires every event handler: the form's Load, both button clicks,
        /// and the DoWork and RunWorkerCompleted handlers of both workers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( OcForcedOperationForm ) );
            this.labelCompNo = new System.Windows.Forms.Label();
            this.labelStatusReset = new System.Windows.Forms.Label();
            this.comboBoxCompressorNo = new System.Windows.Forms.ComboBox();
            this.comboBoxStatusReset = new System.Windows.Forms.ComboBox();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.backGroundWorkerLoad = new System.ComponentModel.BackgroundWorker();
            this.backGroundWorkerSetting = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // labelCompNo
            // 
            resources.ApplyResources( this.labelCompNo, "labelCompNo" );
            this.labelCompNo.ImageKey = Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this.labelCompNo.Name = "labelCompNo";
            // 
            // labelStatusReset
            // 
            resources.ApplyResources( this.labelStatusReset, "labelStatusReset" );
            this.labelStatusReset.ImageKey = Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this.labelStatusReset.Name = "labelStatusReset";
            // 
            // comboBoxCompressorNo
            // 
            resources.ApplyResources( this.comboBoxCompressorNo, "comboBoxCompressorNo" );
            this.comboBoxCompressorNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCompressorNo.FormattingEnabled = true;
            this.comboBoxCompressorNo.Name = "comboBoxCompressorNo";
            this.comboBoxCompressorNo.TabStop = false;
            // 
            // comboBoxStatusReset
            // 
            resources.ApplyResources( this.comboBoxStatusReset, "comboBoxStatusReset" );
            this.comboBoxStatusReset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatusReset.FormattingEnabled = true;
            this.comboBoxStatusReset.Name = "comboBoxStatusReset";
            this.comboBoxStatusReset.TabStop = false;
            // 
            // buttonSet
            // 
            resources.ApplyResources( this.buttonSet, "buttonSet" );
            this.buttonSet.ImageKey = Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler( this.SetButton_Click );
            // 
            // buttonClose
            // 
            resources.ApplyResources( this.buttonClose, "buttonClose" );
            this.buttonClose.ImageKey = Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler( this.CloseButton_Click );
            // 
            // backGroundWorkerLoad
            // 
            this.backGroundWorkerLoad.DoWork += new System.ComponentModel.DoWorkEventHandler( this.BackGroundWorkerLoad_DoWork );
            this.backGroundWorkerLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.BackGroundWorkerLoad_RunWorkerCompleted );
            // 
            // backGroundWorkerSetting
            // 
            this.backGroundWorkerSetting.DoWork += new System.ComponentModel.DoWorkEventHandler( this.BackGroundWorkerSoftwareDownload_DoWork );
            this.backGroundWorkerSetting.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.BackGroundWorkerSoftwareDownload_RunWorkerCompleted );
            // 
            // OcForcedOperationForm
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.buttonClose );
            this.Controls.Add( this.buttonSet );
            this.Controls.Add( this.comboBoxStatusReset );
            this.Controls.Add( this.comboBoxCompressorNo );
            this.Controls.Add( this.labelStatusReset );
            this.Controls.Add( this.labelCompNo );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "OcForcedOperationForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler( this.Load_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        /// <summary>起動モード初期化結果情報クラス</summary>
        private class OcForcedOperationSettingResult
        {
            #region Properties

            /// <summary>受信応答結果を取得・設定する</summary>
            public OcForcedOperation.EOcForcedOperationSendErrorResponse ResponseState { get; set; }

            /// <summary>エラーアドレスリストを取得・設定する</summary>
            public List<int> ErrorAddressList { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// コンストラクタです。
            /// </summary>
            public OcForcedOperationSettingResult()
            {
                // A result with no sends stays Completed, so the completion handler reports
                // success.
                this.ResponseState = OcForcedOperation.EOcForcedOperationSendErrorResponse.Completed;
                this.ErrorAddressList = new List<int>();
            }

            #endregion
        }

        /// <summary>起動モード初期化動作の送信情報クラス</summary>
        private class OcForcedOperationSettingArgs
        {
            #region Properties

            /// <summary>強制運転モード設定を送信するかしないかを取得・設定する</summary>
            public bool IsSendForcedRotation { get; set; }

            /// <summary>起動モード初期化指示設定を送信するかしないかを取得・設定する</summary>
            public bool IsSendInitailizeMode { get; set; }

            /// <summary>
            /// Index into the compressor combo, where 0 is the blank item. SettingForcedRotation
            /// uses it to index UnitNumberList.
            /// </summary>
            public int SelectedCompressorIndex { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// コンストラクタです。
            /// </summary>
            public OcForcedOperationSettingArgs()
            {
                // Both flags start false. SetButton_Click sets them only for combos holding a
                // non-blank choice.
                this.IsSendForcedRotation = false;
                this.IsSendInitailizeMode = false;
            }

            #endregion
        }

        #endregion
    }
}
