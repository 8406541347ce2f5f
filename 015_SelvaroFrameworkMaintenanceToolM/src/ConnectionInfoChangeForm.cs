/*
 * A dialog that lets the operator choose which connection setting to change (equipment, group,
 * branch, relational address or auto connection), adjust an original and a new address, and send
 * the change through ConnectionInfoChange. The constructor takes the original address from its
 * caller and picks a default new address from the unit attribute table. Each radio button carries
 * its eChangeTargetItem in Tag, and both DispChangeTargetItem and OnRadioClick read that value
 * back. The chosen item and the two addresses live in fields until OK is confirmed, when they are
 * passed together to SendSetting.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	//-----------------------------------------------------------
	// 接続情報変更フォームクラス
	//-----------------------------------------------------------
	public class ConnectionInfoChangeForm : Form
	{
		private System.ComponentModel.IContainer components = null;		// (管理用)部品一覧

		/// <summary>
		/// The field has the same name as its type, but C# still resolves
		/// ConnectionInfoChange.eChangeTargetItem and the cCI_ constants to the type's nested
		/// members.
		/// </summary>
		private ConnectionInfoChange ConnectionInfoChange = null;		// 接続情報変更

		/// <summary>
		/// Original-side address, shown by DispOriginal and replaced through btnChangeTarget; it is
		/// the second argument to SendSetting.
		/// </summary>
		private Int32 equipmentAdr = 0;									// 対象表示アドレス
		/// <summary>
		/// New-side address, shown by DispNew and replaced through btnChangeEquipment; it stays 0
		/// if the constructor loop finds no match.
		/// </summary>
		private Int32 unitAdr = 0;										// ユニット代表アドレス
		/// <summary>
		/// Current selection; OnFormLoad overwrites it with RelationalAddress before the user can
		/// press OK, so this initial Equipment value is never sent.
		/// </summary>
		private ConnectionInfoChange.eChangeTargetItem changeTargetItem = ConnectionInfoChange.eChangeTargetItem.Equipment;	// 変更項目

		//-----------------------------------------------------------
		// コンストラクター
		//-----------------------------------------------------------
		public ConnectionInfoChangeForm(Int32 addr)
		{
			// Must run before the Tag assignments below, because it creates the radio buttons.
			InitializeComponent();

			ConnectionInfoChange = new ConnectionInfoChange(MainProcess.mtNetLibrary);

			// 初期値設定
			equipmentAdr = addr;
			equipmentAdr = addr;						// (対象設備アドレス)
			// Starts at index 1, so entry 0 is never chosen, and takes the first entry whose
			// AttributeCode is not 999. For example, with codes [_, 999, 5] unitAdr becomes the
			// Address of entry 2.
			for (Int32 ii = 1; ii < MainProcess.mtNetLibrary.UnitAttributeInfo.Length; ii++)
			{
				if (MainProcess.mtNetLibrary.UnitAttributeInfo[ii].AttributeCode == 999) continue;	// 自律空冷以外

				unitAdr = MainProcess.mtNetLibrary.UnitAttributeInfo[ii].Address;					// (対象ユニットアドレス)
				break;
			}

			// ラジオボタンにTag情報を追加
			rdoEquipment.Tag = ConnectionInfoChange.eChangeTargetItem.Equipment;				// (設備変更)
			rdoGroup.Tag = ConnectionInfoChange.eChangeTargetItem.Group;						// (グループ変更)
			rdoBranch.Tag = ConnectionInfoChange.eChangeTargetItem.Branch;						// (ブランチ変更)
			rdoConnectionAddress.Tag = ConnectionInfoChange.eChangeTargetItem.RelationalAddress;					// (アドレス接続)
			rdoAutoConnection.Tag = ConnectionInfoChange.eChangeTargetItem.AutoConnection;						// (自動接続)
		}

		//-----------------------------------------------------------
		// 変更項目の表示状態を変更
		//-----------------------------------------------------------
		private void DispChangeTargetItem(ConnectionInfoChange.eChangeTargetItem target)
		{
			// Paired with ResumeLayout below, so the visibility and size changes are laid out in
			// one pass.
			this.SuspendLayout();

			changeTargetItem = target;

			// 表示切替え
			switch (target)
			{
				case ConnectionInfoChange.eChangeTargetItem.Equipment:			// 設備変更
				case ConnectionInfoChange.eChangeTargetItem.Group:				// グループ変更
				case ConnectionInfoChange.eChangeTargetItem.Branch:				// ブランチ変更
					pnlGroupBase.Visible = false;				// グループ・ブランチ変更領域(非表示)
					// Shrinks pnlBase to pnlSelectTarget's 320x159, cutting off the hidden group
					// area.
					pnlBase.Size = new Size(pnlSelectTarget.Width, pnlSelectTarget.Height);		// 背景枠Basepanelを、設定変更項目に合わせて拡張
					break;

				case ConnectionInfoChange.eChangeTargetItem.RelationalAddress:	// アドレス接続
				case ConnectionInfoChange.eChangeTargetItem.AutoConnection:		// 自動接続
					pnlGroupBase.Visible = true;				// グループ・ブランチ変更領域(表示)
					// The height runs from pnlSelectTarget's top (0) to pnlGroupBase's bottom
					// (145+122=267), which gives the designer's 320x267.
					pnlBase.Size = new Size(pnlSelectTarget.Width, pnlGroupBase.Bottom - pnlSelectTarget.Top);	// 背景枠Basepanelを、設定変更項目に合わせて拡張
					break;
			}

			// 該当項目を選択状態にする
			RadioButton[] targets = { rdoEquipment, rdoGroup, rdoBranch, rdoConnectionAddress, rdoAutoConnection };
			// Checked is set here as well as by clicks, because OnFormLoad selects an item without
			// a click; if no Tag matches, the check state and title are left as they were.
			foreach (var item in targets)
			{
				if (!(item.Tag is ConnectionInfoChange.eChangeTargetItem)) continue;

				if ((ConnectionInfoChange.eChangeTargetItem)item.Tag == target)
				{
					item.Checked = true;					// 対象項目にチェック(選択状態)
					lblOriginalTitle.Text = item.Text;		// 表示を既設情報表示枠へ反映
					break;
				}
			}

			this.ResumeLayout();

			// Asks pnlBase to repaint after its size change.
			pnlBase.Invalidate();
		}

		//------------------------------------------------------------------------------
		// 旧情報アドレスを変更して表示
		//------------------------------------------------------------------------------
		private void DispOriginal(Int32 oldAddress)
		{
			lblOriginalAdr.Text = oldAddress.ToString();
			// An out-of-range address still shows its number, but the name label keeps its
			// previous text; for example, -1 shows "-1" beside the old name.
			if (oldAddress >= 0 && oldAddress < MainProcess.mtNetLibrary.UnitAttributeInfo.Length)
			{
				lblOriginalName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[oldAddress].AttributeName;
			}
		}

		//------------------------------------------------------------------------------
		// 新情報アドレスを変更して表示
		//------------------------------------------------------------------------------
		private void DispNew(Int32 newAddress)
		{
			lblNewAdr.Text = newAddress.ToString();
			// Same bounds rule as DispOriginal: the number is always shown, but the name only when
			// the index is inside the table.
			if (newAddress >= 0 && newAddress < MainProcess.mtNetLibrary.UnitAttributeInfo.Length)
			{
				lblNewName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[newAddress].AttributeName;
			}
		}

		//-----------------------------------------------------------
		// 【イベント】フォーム ロード
		//-----------------------------------------------------------
		private void OnFormLoad(object sender, EventArgs e)
		{
			DpiSetting.ResetFontSize(this);
			// The dialog always opens with address connection selected and the group area visible.
			DispChangeTargetItem(ConnectionInfoChange.eChangeTargetItem.RelationalAddress);

			DispOriginal(equipmentAdr);		// 旧情報
			DispNew(unitAdr);				// 新情報
		}

		//-----------------------------------------------------------
		// 【イベント】 クリック
		//-----------------------------------------------------------
		private void OnRadioClick(object sender, EventArgs e)
		{
			// Ignores senders that are not radio buttons, so the cast below is never null.
			if (!(sender is RadioButton)) return;
			RadioButton radio = sender as RadioButton;

			if (radio.Tag is ConnectionInfoChange.eChangeTargetItem)
			{
				DispChangeTargetItem((ConnectionInfoChange.eChangeTargetItem)radio.Tag);
			}
		}

		//-----------------------------------------------------------
		// 【イベント】 クリック(対象アドレス表示変更ボタン）
		//-----------------------------------------------------------
		private void OnBtnChangeTarget_Click(object sender, EventArgs e)
		{
			// A click from btnChangeTarget edits the original address; any other sender (here
			// btnChangeEquipment) edits the new one.
			Boolean isEquipment;				// 変更区分(false：親機、true：設備)
			Int32 oldAddress;

			// 旧アドレスの確認
			if (sender is Button && (Button)sender == btnChangeTarget)
			{
				isEquipment = true;
				oldAddress = equipmentAdr;
			}
			else
			{
				isEquipment = false;
				oldAddress = unitAdr;
			}

			// 変更登録
			Int32 newAddress = MainteAppliCommon.CallChangeAdrForm(oldAddress);
			// If the address dialog returns the same value, the fields and labels are left
			// untouched.
			if (oldAddress == newAddress) return;

			// 表示
			if (isEquipment)
			{
				equipmentAdr = newAddress;
				DispOriginal(equipmentAdr);
			}
			else
			{
				unitAdr = newAddress;
				DispNew(unitAdr);
			}
		}

		//------------------------------------------------------------------------------
		// 【イベントハンドラ】 クリック（決定)
		//------------------------------------------------------------------------------
		private void OnBtnOk_Click(object sender, EventArgs e)
		{
			// Any answer other than OK aborts before anything is sent.
			if (MessageBox.Show(this, MainMessageManager.mdlAuthorMessage.StGetMessage(ConnectionInfoChange.cCI_SENDCOMMAND,0), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
			{
				return;
			}

			ManualCommandModel log;
			// Sends the current fields; the command log is shown whenever one comes back, whether
			// or not the write succeeded.
			Boolean isWrite = ConnectionInfoChange.SendSetting(changeTargetItem, equipmentAdr, unitAdr, out log);
			if (log != null) MainteAppliCommon.DispCommand(log.FromAddress, log.ToAddress, log.TxCommand, log.RxCommands);

			// The dialog stays open after either outcome; only Cancel closes it.
			if (isWrite)
			{
				MessageBox.Show(this, MainMessageManager.mdlAuthorMessage.StGetMessage(ConnectionInfoChange.cCI_FINISHEDINFOCHANGE,0), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show(this, MainMessageManager.mdlAuthorMessage.StGetMessage(ConnectionInfoChange.cCI_ERRORINFOCHANGE,0), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//------------------------------------------------------------------------------
		// 【イベントハンドラ】 クリック（取消）
		//------------------------------------------------------------------------------
		private void OnBtnCancel_Click(object sender, EventArgs e)
		{
			// btnCancel is also the form's CancelButton, so Esc reaches this handler too.
			Close();
		}

		//-----------------------------------------------------------
		// 内部変数の解放
		//-----------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on explicit disposal and only when it
			// exists.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント設計ツールで生成されたコード

		//-----------------------------------------------------------
		// コンポーネントの初期化
		//-----------------------------------------------------------
		private void InitializeComponent()
		{
			this.rdoEquipment = new System.Windows.Forms.RadioButton();
			this.rdoGroup = new System.Windows.Forms.RadioButton();
			this.rdoBranch = new System.Windows.Forms.RadioButton();
			this.rdoConnectionAddress = new System.Windows.Forms.RadioButton();
			this.rdoAutoConnection = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlBase = new MaintenanceToolNet.ConvexPanel();
			this.pnlGroupBase = new System.Windows.Forms.Panel();
			this.lblGradientNewInfo = new MaintenanceToolNet.GradientLabel();
			this.lblGradientOriginal = new MaintenanceToolNet.GradientLabel();
			this.btnChangeEquipment = new System.Windows.Forms.Button();
			this.lblNewAdr = new System.Windows.Forms.Label();
			this.lblNewName = new System.Windows.Forms.Label();
			this.lblNew = new System.Windows.Forms.Label();
			this.pnlSelectTarget = new System.Windows.Forms.Panel();
			this.lblGradientOriginalInfo = new MaintenanceToolNet.GradientLabel();
			this.lblGradientTargetSelect = new MaintenanceToolNet.GradientLabel();
			this.btnChangeTarget = new System.Windows.Forms.Button();
			this.lblOriginalTitle = new System.Windows.Forms.Label();
			this.lblOriginalAdr = new System.Windows.Forms.Label();
			this.lblOriginalName = new System.Windows.Forms.Label();
			this.lblOriginal = new System.Windows.Forms.Label();
			this.pnlBase.SuspendLayout();
			this.pnlGroupBase.SuspendLayout();
			this.pnlSelectTarget.SuspendLayout();
			this.SuspendLayout();
			// 
			// rdoEquipment
			// 
			this.rdoEquipment.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoEquipment.Location = new System.Drawing.Point(18, 16);
			this.rdoEquipment.Margin = new System.Windows.Forms.Padding(4);
			this.rdoEquipment.Name = "rdoEquipment";
			this.rdoEquipment.Size = new System.Drawing.Size(120, 30);
			this.rdoEquipment.TabIndex = 0;
			this.rdoEquipment.TabStop = true;
			this.rdoEquipment.Text = "設備変更";
			this.rdoEquipment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rdoEquipment.UseVisualStyleBackColor = true;
			this.rdoEquipment.Click += new System.EventHandler(this.OnRadioClick);
			// 
			// rdoGroup
			// 
			this.rdoGroup.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoGroup.Location = new System.Drawing.Point(18, 56);
			this.rdoGroup.Margin = new System.Windows.Forms.Padding(4);
			this.rdoGroup.Name = "rdoGroup";
			this.rdoGroup.Size = new System.Drawing.Size(120, 30);
			this.rdoGroup.TabIndex = 1;
			this.rdoGroup.TabStop = true;
			this.rdoGroup.Text = "グループ変更";
			this.rdoGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rdoGroup.UseVisualStyleBackColor = true;
			this.rdoGroup.Click += new System.EventHandler(this.OnRadioClick);
			// 
			// rdoBranch
			// 
			this.rdoBranch.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoBranch.Location = new System.Drawing.Point(18, 96);
			this.rdoBranch.Margin = new System.Windows.Forms.Padding(4);
			this.rdoBranch.Name = "rdoBranch";
			this.rdoBranch.Size = new System.Drawing.Size(120, 30);
			this.rdoBranch.TabIndex = 2;
			this.rdoBranch.TabStop = true;
			this.rdoBranch.Text = "ブランチ変更";
			this.rdoBranch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rdoBranch.UseVisualStyleBackColor = true;
			this.rdoBranch.Click += new System.EventHandler(this.OnRadioClick);
			// 
			// rdoConnectionAddress
			// 
			this.rdoConnectionAddress.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoConnectionAddress.Location = new System.Drawing.Point(18, 200);
			this.rdoConnectionAddress.Margin = new System.Windows.Forms.Padding(4);
			this.rdoConnectionAddress.Name = "rdoConnectionAddress";
			this.rdoConnectionAddress.Size = new System.Drawing.Size(120, 30);
			this.rdoConnectionAddress.TabIndex = 3;
			this.rdoConnectionAddress.TabStop = true;
			this.rdoConnectionAddress.Text = "アドレス接続";
			this.rdoConnectionAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rdoConnectionAddress.UseVisualStyleBackColor = true;
			this.rdoConnectionAddress.Click += new System.EventHandler(this.OnRadioClick);
			// 
			// rdoAutoConnection
			// 
			this.rdoAutoConnection.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoAutoConnection.Location = new System.Drawing.Point(18, 239);
			this.rdoAutoConnection.Margin = new System.Windows.Forms.Padding(4);
			this.rdoAutoConnection.Name = "rdoAutoConnection";
			this.rdoAutoConnection.Size = new System.Drawing.Size(120, 30);
			this.rdoAutoConnection.TabIndex = 4;
			this.rdoAutoConnection.TabStop = true;
			this.rdoAutoConnection.Text = "自動接続";
			this.rdoAutoConnection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rdoAutoConnection.UseVisualStyleBackColor = true;
			this.rdoAutoConnection.Click += new System.EventHandler(this.OnRadioClick);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(474, 16);
			this.btnOk.Margin = new System.Windows.Forms.Padding(4);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(120, 30);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "決定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.OnBtnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(474, 239);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 30);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.OnBtnCancel_Click);
			// 
			// pnlBase
			// 
			this.pnlBase.Controls.Add(this.pnlGroupBase);
			this.pnlBase.Controls.Add(this.pnlSelectTarget);
			this.pnlBase.Location = new System.Drawing.Point(146, 11);
			this.pnlBase.Margin = new System.Windows.Forms.Padding(4);
			this.pnlBase.Name = "pnlBase";
			this.pnlBase.Size = new System.Drawing.Size(320, 267);
			this.pnlBase.TabIndex = 5;
			// 
			// pnlGroupBase
			// 
			this.pnlGroupBase.BackColor = System.Drawing.Color.Transparent;
			this.pnlGroupBase.Controls.Add(this.lblGradientNewInfo);
			this.pnlGroupBase.Controls.Add(this.lblGradientOriginal);
			this.pnlGroupBase.Controls.Add(this.btnChangeEquipment);
			this.pnlGroupBase.Controls.Add(this.lblNewAdr);
			this.pnlGroupBase.Controls.Add(this.lblNewName);
			this.pnlGroupBase.Controls.Add(this.lblNew);
			this.pnlGroupBase.Location = new System.Drawing.Point(0, 145);
			this.pnlGroupBase.Margin = new System.Windows.Forms.Padding(4);
			this.pnlGroupBase.Name = "pnlGroupBase";
			this.pnlGroupBase.Size = new System.Drawing.Size(320, 122);
			this.pnlGroupBase.TabIndex = 1;
			// 
			// lblGradientNewInfo
			// 
			this.lblGradientNewInfo.BackColor = System.Drawing.SystemColors.Window;
			this.lblGradientNewInfo.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.lblGradientNewInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.lblGradientNewInfo.Location = new System.Drawing.Point(13, 81);
			this.lblGradientNewInfo.Name = "lblGradientNewInfo";
			this.lblGradientNewInfo.Size = new System.Drawing.Size(75, 30);
			this.lblGradientNewInfo.TabIndex = 11;
			this.lblGradientNewInfo.Text = "gradientLabel2";
			this.lblGradientNewInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblGradientOriginal
			// 
			this.lblGradientOriginal.BackColor = System.Drawing.SystemColors.Window;
			this.lblGradientOriginal.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.lblGradientOriginal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.lblGradientOriginal.Location = new System.Drawing.Point(13, 47);
			this.lblGradientOriginal.Name = "lblGradientOriginal";
			this.lblGradientOriginal.Size = new System.Drawing.Size(75, 30);
			this.lblGradientOriginal.TabIndex = 10;
			this.lblGradientOriginal.Text = "gradientLabel1";
			this.lblGradientOriginal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnChangeEquipment
			// 
			this.btnChangeEquipment.Location = new System.Drawing.Point(175, 81);
			this.btnChangeEquipment.Margin = new System.Windows.Forms.Padding(4);
			this.btnChangeEquipment.Name = "btnChangeEquipment";
			this.btnChangeEquipment.Size = new System.Drawing.Size(120, 30);
			this.btnChangeEquipment.TabIndex = 0;
			this.btnChangeEquipment.Text = "変更";
			this.btnChangeEquipment.UseVisualStyleBackColor = true;
			this.btnChangeEquipment.Click += new System.EventHandler(this.OnBtnChangeTarget_Click);
			// 
			// lblNewAdr
			// 
			this.lblNewAdr.BackColor = System.Drawing.SystemColors.Window;
			this.lblNewAdr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNewAdr.Location = new System.Drawing.Point(87, 81);
			this.lblNewAdr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblNewAdr.Name = "lblNewAdr";
			this.lblNewAdr.Size = new System.Drawing.Size(72, 30);
			this.lblNewAdr.TabIndex = 2;
			this.lblNewAdr.Text = "000";
			this.lblNewAdr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblNewName
			// 
			this.lblNewName.BackColor = System.Drawing.SystemColors.Window;
			this.lblNewName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNewName.Location = new System.Drawing.Point(87, 47);
			this.lblNewName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblNewName.Name = "lblNewName";
			this.lblNewName.Size = new System.Drawing.Size(72, 30);
			this.lblNewName.TabIndex = 1;
			this.lblNewName.Text = "新情報";
			this.lblNewName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblNew
			// 
			this.lblNew.AutoSize = true;
			this.lblNew.Location = new System.Drawing.Point(44, 18);
			this.lblNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblNew.Name = "lblNew";
			this.lblNew.Size = new System.Drawing.Size(85, 16);
			this.lblNew.TabIndex = 0;
			this.lblNew.Text = "-グループ-";
			// 
			// pnlSelectTarget
			// 
			this.pnlSelectTarget.BackColor = System.Drawing.Color.Transparent;
			this.pnlSelectTarget.Controls.Add(this.lblGradientOriginalInfo);
			this.pnlSelectTarget.Controls.Add(this.lblGradientTargetSelect);
			this.pnlSelectTarget.Controls.Add(this.btnChangeTarget);
			this.pnlSelectTarget.Controls.Add(this.lblOriginalTitle);
			this.pnlSelectTarget.Controls.Add(this.lblOriginalAdr);
			this.pnlSelectTarget.Controls.Add(this.lblOriginalName);
			this.pnlSelectTarget.Controls.Add(this.lblOriginal);
			this.pnlSelectTarget.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectTarget.Margin = new System.Windows.Forms.Padding(4);
			this.pnlSelectTarget.Name = "pnlSelectTarget";
			this.pnlSelectTarget.Size = new System.Drawing.Size(320, 159);
			this.pnlSelectTarget.TabIndex = 0;
			// 
			// lblGradientOriginalInfo
			// 
			this.lblGradientOriginalInfo.BackColor = System.Drawing.SystemColors.Window;
			this.lblGradientOriginalInfo.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.lblGradientOriginalInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.lblGradientOriginalInfo.Location = new System.Drawing.Point(13, 107);
			this.lblGradientOriginalInfo.Name = "lblGradientOriginalInfo";
			this.lblGradientOriginalInfo.Size = new System.Drawing.Size(75, 30);
			this.lblGradientOriginalInfo.TabIndex = 9;
			this.lblGradientOriginalInfo.Text = "gradientLabel2";
			this.lblGradientOriginalInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblGradientTargetSelect
			// 
			this.lblGradientTargetSelect.BackColor = System.Drawing.SystemColors.Window;
			this.lblGradientTargetSelect.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.lblGradientTargetSelect.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.lblGradientTargetSelect.Location = new System.Drawing.Point(13, 73);
			this.lblGradientTargetSelect.Name = "lblGradientTargetSelect";
			this.lblGradientTargetSelect.Size = new System.Drawing.Size(75, 30);
			this.lblGradientTargetSelect.TabIndex = 8;
			this.lblGradientTargetSelect.Text = "gradientLabel1";
			this.lblGradientTargetSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnChangeTarget
			// 
			this.btnChangeTarget.Location = new System.Drawing.Point(175, 107);
			this.btnChangeTarget.Margin = new System.Windows.Forms.Padding(4);
			this.btnChangeTarget.Name = "btnChangeTarget";
			this.btnChangeTarget.Size = new System.Drawing.Size(120, 30);
			this.btnChangeTarget.TabIndex = 0;
			this.btnChangeTarget.Text = "変更";
			this.btnChangeTarget.UseVisualStyleBackColor = true;
			this.btnChangeTarget.Click += new System.EventHandler(this.OnBtnChangeTarget_Click);
			// 
			// lblOriginalTitle
			// 
			this.lblOriginalTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblOriginalTitle.Location = new System.Drawing.Point(27, 8);
			this.lblOriginalTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblOriginalTitle.Name = "lblOriginalTitle";
			this.lblOriginalTitle.Size = new System.Drawing.Size(240, 30);
			this.lblOriginalTitle.TabIndex = 7;
			this.lblOriginalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblOriginalAdr
			// 
			this.lblOriginalAdr.BackColor = System.Drawing.SystemColors.Window;
			this.lblOriginalAdr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOriginalAdr.Location = new System.Drawing.Point(87, 107);
			this.lblOriginalAdr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblOriginalAdr.Name = "lblOriginalAdr";
			this.lblOriginalAdr.Size = new System.Drawing.Size(72, 30);
			this.lblOriginalAdr.TabIndex = 2;
			this.lblOriginalAdr.Text = "000";
			this.lblOriginalAdr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblOriginalName
			// 
			this.lblOriginalName.BackColor = System.Drawing.SystemColors.Window;
			this.lblOriginalName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOriginalName.Location = new System.Drawing.Point(87, 73);
			this.lblOriginalName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblOriginalName.Name = "lblOriginalName";
			this.lblOriginalName.Size = new System.Drawing.Size(72, 30);
			this.lblOriginalName.TabIndex = 1;
			this.lblOriginalName.Text = "新情報";
			this.lblOriginalName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblOriginal
			// 
			this.lblOriginal.AutoSize = true;
			this.lblOriginal.Location = new System.Drawing.Point(38, 48);
			this.lblOriginal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblOriginal.Name = "lblOriginal";
			this.lblOriginal.Size = new System.Drawing.Size(101, 16);
			this.lblOriginal.TabIndex = 0;
			this.lblOriginal.Text = "-空冷アドレス-";
			// 
			// ConnectionInfoChangeForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(609, 292);
			this.ControlBox = false;
			this.Controls.Add(this.pnlBase);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.rdoAutoConnection);
			this.Controls.Add(this.rdoConnectionAddress);
			this.Controls.Add(this.rdoBranch);
			this.Controls.Add(this.rdoGroup);
			this.Controls.Add(this.rdoEquipment);
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectionInfoChangeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "接続情報 変更";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.pnlBase.ResumeLayout(false);
			this.pnlGroupBase.ResumeLayout(false);
			this.pnlGroupBase.PerformLayout();
			this.pnlSelectTarget.ResumeLayout(false);
			this.pnlSelectTarget.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region 変数の宣言

		private RadioButton rdoEquipment;
		private RadioButton rdoGroup;
		private RadioButton rdoBranch;
		private RadioButton rdoConnectionAddress;
		private RadioButton rdoAutoConnection;
		private Button btnOk;
		private Button btnCancel;
		private Button btnChangeEquipment;
		private Label lblOriginalTitle;
		private Label lblOriginalAdr;
		private Label lblOriginalName;
		/// <summary>
		/// Resized by DispChangeTargetItem to show or hide pnlGroupBase.
		/// </summary>
		private ConvexPanel pnlBase;
		private Label lblNewAdr;
		private Label lblNewName;
		private Label lblNew;
		private Panel pnlGroupBase;
		/// <summary>
		/// Compared by reference in OnBtnChangeTarget_Click to decide which address a click edits.
		/// </summary>
		private Button btnChangeTarget;
		private Panel pnlSelectTarget;
		private Label lblOriginal;
		private GradientLabel lblGradientOriginalInfo;
		private GradientLabel lblGradientTargetSelect;
		private GradientLabel lblGradientNewInfo;
		private GradientLabel lblGradientOriginal;
		#endregion
	}
}
