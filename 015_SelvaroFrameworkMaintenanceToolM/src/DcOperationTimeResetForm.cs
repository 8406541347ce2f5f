/*
 * Lets the user choose which of six DC hour meters to reset, then sends those resets to the unit
 * at the address passed in. The grid holds one row per meter in rows 1 to 6, with a check flag in
 * column 1 for the output reset and in column 2 for the input reset. Column 0 gets a numbered
 * label on Load. The Set button asks for confirmation once, and only when at least one flag is
 * set. SettingProcess then sends the resets meter by meter and stops at the first failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using C1.Win.C1FlexGrid;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// 直流運転アワーメータリセット画面
	/// </summary>
	public class DcOperationTimeResetForm : Form
	{
		/// <summary>
		/// 直流アワーメータ数
		/// </summary>
		private const int DC_OPERATION_COUNT = 6;

		/// <summary>
		/// 入直流運転アワーメータリセット
		/// </summary>
		private DcOperationTimeReset _dcReset;

		/// <summary>
		/// ユニットアドレス
		/// </summary>
		private int _unitaddr;

		/// <summary>
		/// デザイナ内部で使用するコンテナ
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// タイトルに使用する出力番号が入ったFlexグリッド
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;

		/// <summary>
		/// 「閉じる」ボタン
		/// </summary>
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// 「設定」ボタン
		/// </summary>
		private System.Windows.Forms.Button button2;

		/// <summary>
		/// 直流アワーメータリセット画面を初期化します
		/// </summary>
		/// <param name="addr">設定対象ユニットのアドレス</param>
		public DcOperationTimeResetForm(int addr)
		{
			// InitializeComponent has to run first: it creates the grid with 7 rows, and the loop
			// below writes to rows 1 to 6.
			InitializeComponent();
			_unitaddr = addr;
			_dcReset = new DcOperationTimeReset(MainProcess.mtNetLibrary);

			// 全ての出力時間初期化チェックボックスをオフにする
			for (int i = 1; i <= DC_OPERATION_COUNT; i++)
			{
				for (int j = 1; j <= 2; j++)
				{
					// Starts both reset flags of every meter unchecked, so nothing is sent unless
					// the user ticks it.
					this.c1FlexGrid1[i, j] = false;
				}
			}
		}

		/// <summary>
		/// 「Load」イベント内のイベントハンドラ
		/// 画面オープン時の処理を行います
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void Form_Load(object sender, EventArgs e)
		{
			// フォントサイズ(標準サイズは9)を変更
			DpiSetting.ResetFontSize(this);

			// 出力番号を設定する
			for (int i = 1; i <= DC_OPERATION_COUNT; i++)
			{
				// The label is the resource text with the meter number appended; row 3, for
				// example, gets that text followed by "3".
				this.c1FlexGrid1[i, 0] = Resources.DcOperationTimeResetForm_DcOpTime + i;
			}

			// C1FlexGridオブジェクトにDPI対応する
			this.c1FlexGrid1 = DpiSetting.GetFlexGridStyle(this, this.c1FlexGrid1);
		}

		/// <summary>
		/// 「Click」イベント内のイベントハンドラ
		/// 設定ボタンをクリックした場合の処理を行います
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void Button2_Click(object sender, EventArgs e)
		{
			// どれか1つでも出力時間初期化チェックボックスがチェックされている場合
			for (int i = 1; i <= DC_OPERATION_COUNT; i++)
			{
				for (int j = 1; j <= 2; j++)
				{
					// The first set flag found shows the single confirmation. The return below
					// then ends the scan whether the user answers Yes or No. If no flag is set,
					// the click does nothing.
					if (Convert.ToBoolean(this.c1FlexGrid1[i, j]))
					{
						if (MessageBox.Show(this, Resources.DcOperationTimeResetForm_SendSettingConfirm,
							Resources.Message_Title, MessageBoxButtons.YesNo,
							MessageBoxIcon.Question) == DialogResult.Yes)
						{
							SettingProcess();
						}
						return;
					}
				}
			}
		}

		/// <summary>
		/// 「Click」イベント内のイベントハンドラ
		/// 閉じるボタンをクリックした場合の処理を行います
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void Button1_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 直流アワーメータリセットを設定します
		/// </summary>
		private void SettingProcess()
		{
			for (int i = 1; i <= DC_OPERATION_COUNT; i++)
			{
				// For each meter the output reset (column 1) is sent before the input reset
				// (column 2). On a failure the warning is shown and later meters are skipped, but
				// resets that already succeeded stay done. For example, if meters 1 and 2 are
				// flagged and meter 2 fails, meter 1 has still been reset.
				if (Convert.ToBoolean(this.c1FlexGrid1[i, 1]))
				{
					// 出力(入力出力毎)
					if (_dcReset.SendOutputOperationTimeReset(_unitaddr, i) == false)
					{
						MessageBox.Show(this, Resources.DcOperationTimeResetForm_SendSettingFailed,
							Resources.Message_Title, MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						return;
					}
				}

				if (Convert.ToBoolean(this.c1FlexGrid1[i, 2]))
				{
					// 入力(入力出力毎)
					if (_dcReset.SendInputOperationTimeReset(_unitaddr, i) == false)
					{
						MessageBox.Show(this, Resources.DcOperationTimeResetForm_SendSettingFailed,
							Resources.Message_Title, MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						return;
					}
				}
			}

			// メッセージ
			MessageBox.Show(this, Resources.DcOperationTimeResetForm_SendSettingSuccess,
				Resources.Message_Title, MessageBoxButtons.OK,
				MessageBoxIcon.Information);
		}

		/// <summary>
		/// 使用されているリソースに、すべてクリーンアップを実行します
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the grid and buttons are released as
			// child controls through the base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcOperationTimeResetForm));
			this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// c1FlexGrid1
			// 
			this.c1FlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.c1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.c1FlexGrid1, "c1FlexGrid1");
			this.c1FlexGrid1.Name = "c1FlexGrid1";
			this.c1FlexGrid1.Rows.Count = 7;
			this.c1FlexGrid1.Rows.DefaultSize = 21;
			this.c1FlexGrid1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
			this.c1FlexGrid1.TabStop = false;
			this.c1FlexGrid1.UseCompatibleTextRendering = true;
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.Button1_Click);
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.Button2_Click);
			// 
			// DcOperationTimeResetForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.c1FlexGrid1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DcOperationTimeResetForm";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
