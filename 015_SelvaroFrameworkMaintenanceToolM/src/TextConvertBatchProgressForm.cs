/*
 * Progress window for a batch text conversion, with one bar for the current file and one for the
 * whole batch. Callers call Initialize with the file count, then report through
 * UpdateOneFileProgress and UpdateAllFileProgress. Both update methods marshal onto the UI thread,
 * so they may be called from a worker thread. Cancel only raises OnCancelRequest and locks the
 * button; stopping the work is left to the subscriber.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using C1.Win.C1Command;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// テキスト一括変換の進捗画面を表します。
    /// </summary>
    public class TextConvertBatchProgressForm : AbstractForm
    {
        /// <summary>
        /// キャンセルが要求された場合に発生します。
        /// </summary>
        public event EventHandler OnCancelRequest;

        /// <summary>
        /// Holds the resource text of label2 as a fixed prefix, because UpdateAllFileProgress
        /// rewrites label2.Text on every call.
        /// </summary>
        private string _AllProgressMessage;
        /// <summary>
        /// Total file count used as the divisor for the overall percentage; a value of zero makes
        /// UpdateAllFileProgress throw DivideByZeroException.
        /// </summary>
        private int _ShowItemNum;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelCurrentProcess;
        private System.Windows.Forms.ProgressBar progressBarOneFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBarAllFile;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public TextConvertBatchProgressForm()
        {
            InitializeComponent();

            _AllProgressMessage = this.label2.Text;
            this.labelCurrentProcess.Text = "";
        }

        /// <summary>
        /// 進捗表示を初期化します。
        /// </summary>
        /// <param name="allFileNum">処理対象のファイル数。</param>
        public void Initialize( int allFileNum )
        {
            _ShowItemNum = allFileNum;
            UpdateOneFileProgress( "", 0 );
            // This runs UpdateAllFileProgress(0), so allFileNum must be nonzero.
            UpdateAllFileProgress( 0 );
        }

        /// <summary>
        /// 処理中のファイルの進捗を更新します。
        /// </summary>
        /// <param name="currentName">処理中のファイル名。</param>
        /// <param name="progress">処理中のファイルの進捗[%]。</param>
        public void UpdateOneFileProgress( string currentName, int progress )
        {
            Action action = () =>
            {
                this.labelCurrentProcess.Text = currentName + MessageUtility.GetMessageFromResources( "TextConvertBatchProgressForm_001" ) + progress;
                SetProgressBarValue( this.progressBarOneFile, progress );
            };

            InvokeIfRequired( action );
        }

        /// <summary>
        /// 全体の進捗を更新します。
        /// </summary>
        /// <param name="completeFileNum">処理を完了したファイル数。</param>
        public void UpdateAllFileProgress( int completeFileNum )
        {
            Action action = () =>
            {
                this.label2.Text = _AllProgressMessage + completeFileNum + MessageUtility.GetMessageFromResources( "FileProgressForm_001" ) + _ShowItemNum + MessageUtility.GetMessageFromResources( "FileProgressForm_002" );
                // The percentage uses integer division: 3 of 8 files gives 3 * 100 / 8 = 37.
                SetProgressBarValue( this.progressBarAllFile, completeFileNum * 100 / _ShowItemNum );
            };

            InvokeIfRequired( action );
        }

        private void InvokeIfRequired( Action action )
        {
            if( this.InvokeRequired )
            {
                // Invoke is synchronous, so the worker waits until the UI thread has run the
                // update; the return keeps the action from running a second time on the calling
                // thread.
                this.Invoke( action );
                return;
            }

            action();
        }

        private void SetProgressBarValue( ProgressBar bar, int v )
        {
            // Each write is clamped to the bar's Minimum..Maximum range. For v = 37 the bar goes
            // to 38, then 36, then 37; only the last write sets the final value.
            bar.Value = Math.Min( bar.Maximum, Math.Max( bar.Minimum, v + 1 ) );
            bar.Value = Math.Min( bar.Maximum, Math.Max( bar.Minimum, v - 1 ) );
            bar.Value = Math.Min( bar.Maximum, Math.Max( bar.Minimum, v ) );
        }

        /// <summary>
        /// キャンセルボタンが押された場合の処理を行います。
        /// </summary>
        private void buttonCancel_Click( object sender, EventArgs e )
        {
            // The null check lets the button work when nothing is subscribed.
            if( OnCancelRequest != null )
            {
                OnCancelRequest( this, EventArgs.Empty );
            }

            // Disabling the button means OnCancelRequest is raised at most once; nothing in this
            // class re-enables it or clears the wait cursor.
            this.buttonCancel.Enabled = false;
            this.UseWaitCursor = true;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so this branch does nothing.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region FromVS2005
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( TextConvertBatchProgressForm ) );

            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelCurrentProcess = new System.Windows.Forms.Label();
            this.progressBarOneFile = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBarAllFile = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // buttonCancel
            resources.ApplyResources( this.buttonCancel, "buttonCancel" );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );

            // labelCurrentProcess
            resources.ApplyResources( this.labelCurrentProcess, "labelCurrentProcess" );
            this.labelCurrentProcess.Name = "labelCurrentProcess";

            // progressBarOneFile
            resources.ApplyResources( this.progressBarOneFile, "progressBarOneFile" );
            this.progressBarOneFile.Name = "progressBarOneFile";
            this.progressBarOneFile.Style = ProgressBarStyle.Continuous;

            // label2
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";

            // progressBarAllFile
            resources.ApplyResources( this.progressBarAllFile, "progressBarAllFile" );
            this.progressBarAllFile.Name = "progressBarAllFile";
            this.progressBarAllFile.Style = ProgressBarStyle.Continuous;

            // label3
            resources.ApplyResources( this.label3, "label3" );
            this.label3.Name = "label3";

            // TextConvertBatchProgressForm
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources( this, "$this" );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.labelCurrentProcess );
            this.Controls.Add( this.progressBarOneFile );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.progressBarAllFile );
            this.Controls.Add( this.label3 );
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "TextConvertBatchProgressForm";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion
    }
}
