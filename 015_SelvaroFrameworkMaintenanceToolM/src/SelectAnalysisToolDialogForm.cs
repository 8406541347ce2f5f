/*
 * Lets the operator choose graph, failure or trend analysis in a modal dialog and returns the
 * choice. Each tool button records its AnalysisToolType and closes with OK. The close button,
 * which is also the form's CancelButton, records None and closes with Cancel.
 * ShowSelectAnalysisToolDialogForm shows the dialog and, after it closes, copies the recorded type
 * to its out parameter.
 */
using System;
using System.Windows.Forms;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// 解析ツール選択ダイアログを表すクラスです。
	/// </summary>
	public class SelectAnalysisToolDialogForm : Form 
	{
		#region プライベートフィールド
        /// <summary>
        /// 解析ツール種別
        /// </summary>
        private AnalysisToolType analysisToolType;
		#endregion

		#region コンストラクタ
        /// <summary>
        /// SelectAnalysisToolDialogFormクラスのインスタンスを初期化します。 
        /// </summary>
		public SelectAnalysisToolDialogForm()
		{
            InitializeComponent();

            // Defaults to None, so the returned type stays None unless a tool button was pressed.
            this.analysisToolType = AnalysisToolType.None;
		}
		#endregion

		#region プライベートメソッド

		#region フォームイベント
        /// <summary>
        /// ロードイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
		private void SelectAnalysisToolDialogForm_Load(object sender, EventArgs e)
		{
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// グラフ解析ボタンクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void buttonGraphAnalysis_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK here is what ShowSelectAnalysisToolDialogForm returns,
            // alongside the Graph type.
            this.analysisToolType = AnalysisToolType.Graph;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 故障解析ボタンクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void buttonFailureAnalysis_Click(object sender, EventArgs e)
        {
            // Failure analysis reports FailureAnalysis with OK.
            this.analysisToolType = AnalysisToolType.FailureAnalysis;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 傾向解析ボタンクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void buttonTrendAnalysis_Click(object sender, EventArgs e)
        {
            // Trend analysis reports TrendAnalysis with OK.
            this.analysisToolType = AnalysisToolType.TrendAnalysis;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 終了ボタンクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Also runs when Escape is pressed, through CancelButton, so that path returns None
            // with Cancel too.
            this.analysisToolType = AnalysisToolType.None;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// 解析ツール選択ダイアログフォームを表示します。
        /// </summary>
        /// <param name="owner">オーナーとなるダイアログのウィンドウハンドルを表すオブジェクト</param>
        /// <param name="analysisToolType">解析ツール種別</param>
        /// <returns>選択されたDialogResult</returns>
        public DialogResult ShowSelectAnalysisToolDialogForm(
            IWin32Window owner, out AnalysisToolType analysisToolType)
        {
            // Blocks until a handler closes the dialog. The out value is read afterwards, so it
            // reflects the button that was pressed.
            DialogResult dialogResult = this.ShowDialog(owner);
            analysisToolType = this.analysisToolType;

            return dialogResult;
        }
        #endregion

        #region 非公開メソッド
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only when disposing is true, that is, on an explicit Dispose
			// and not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectAnalysisToolDialogForm));
            this.buttonGraphAnalysis = new System.Windows.Forms.Button();
            this.buttonFailureAnalysis = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelMessageArea = new System.Windows.Forms.Label();
            this.buttonTrendAnalysis = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonGraphAnalysis
            // 
            resources.ApplyResources(this.buttonGraphAnalysis, "buttonGraphAnalysis");
            this.buttonGraphAnalysis.Name = "buttonGraphAnalysis";
            this.buttonGraphAnalysis.UseVisualStyleBackColor = true;
            this.buttonGraphAnalysis.Click += new System.EventHandler(this.buttonGraphAnalysis_Click);
            // 
            // buttonFailureAnalysis
            // 
            resources.ApplyResources(this.buttonFailureAnalysis, "buttonFailureAnalysis");
            this.buttonFailureAnalysis.Name = "buttonFailureAnalysis";
            this.buttonFailureAnalysis.UseVisualStyleBackColor = true;
            this.buttonFailureAnalysis.Click += new System.EventHandler(this.buttonFailureAnalysis_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelMessageArea
            // 
            resources.ApplyResources(this.labelMessageArea, "labelMessageArea");
            this.labelMessageArea.Name = "labelMessageArea";
            // 
            // buttonTrendAnalysis
            // 
            resources.ApplyResources(this.buttonTrendAnalysis, "buttonTrendAnalysis");
            this.buttonTrendAnalysis.Name = "buttonTrendAnalysis";
            this.buttonTrendAnalysis.UseVisualStyleBackColor = true;
            this.buttonTrendAnalysis.Click += new System.EventHandler(this.buttonTrendAnalysis_Click);
            // 
            // SelectAnalysisToolDialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.buttonTrendAnalysis);
            this.Controls.Add(this.labelMessageArea);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonFailureAnalysis);
            this.Controls.Add(this.buttonGraphAnalysis);
            this.Name = "SelectAnalysisToolDialogForm";
            this.Load += new System.EventHandler(this.SelectAnalysisToolDialogForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        #region デザイナ生成フィールド

        /// <summary>
        /// 画面の状態を維持するのに必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// グラフ解析ボタンです。
        /// </summary>
        private System.Windows.Forms.Button buttonGraphAnalysis;
        /// <summary>
        /// 故障解析ボタンです。
        /// </summary>
        private System.Windows.Forms.Button buttonFailureAnalysis;
        /// <summary>
        /// 解析ツール選択ダイアログキャンセルボタンです。
        /// </summary>
        private System.Windows.Forms.Button buttonClose;
        /// <summary>
        /// メッセージ表示エリアです。
        /// </summary>
        private System.Windows.Forms.Label labelMessageArea;
        /// <summary>
        /// 傾向解析ボタンです。
        /// </summary>
        private System.Windows.Forms.Button buttonTrendAnalysis;
        #endregion
        #endregion
	}
}
