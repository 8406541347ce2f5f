namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import
{
	partial class ImportTargetExtractionCondition
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ImportTargetExtractionCondition ) );
			this.cbxTarget = new System.Windows.Forms.ComboBox();
			this.lblCondNumber = new System.Windows.Forms.Label();
			this.cbxTableAttrName = new System.Windows.Forms.ComboBox();
			this.cbxCondOpe = new System.Windows.Forms.ComboBox();
			this.cbxEnumValue = new System.Windows.Forms.ComboBox();
			this.cbxOpeData = new System.Windows.Forms.ComboBox();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cbxTarget
			// 
			this.cbxTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxTarget.FormattingEnabled = true;
			resources.ApplyResources( this.cbxTarget, "cbxTarget" );
			this.cbxTarget.Name = "cbxTarget";
			// 
			// lblCondNumber
			// 
			resources.ApplyResources( this.lblCondNumber, "lblCondNumber" );
			this.lblCondNumber.Name = "lblCondNumber";
			// 
			// cbxTableAttrName
			// 
			this.cbxTableAttrName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxTableAttrName.FormattingEnabled = true;
			resources.ApplyResources( this.cbxTableAttrName, "cbxTableAttrName" );
			this.cbxTableAttrName.Name = "cbxTableAttrName";
			// 
			// cbxCondOpe
			// 
			this.cbxCondOpe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCondOpe.FormattingEnabled = true;
			resources.ApplyResources( this.cbxCondOpe, "cbxCondOpe" );
			this.cbxCondOpe.Name = "cbxCondOpe";
			// 
			// cbxEnumValue
			// 
			this.cbxEnumValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxEnumValue.FormattingEnabled = true;
			resources.ApplyResources( this.cbxEnumValue, "cbxEnumValue" );
			this.cbxEnumValue.Name = "cbxEnumValue";
			// 
			// cbxOpeData
			// 
			this.cbxOpeData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxOpeData.FormattingEnabled = true;
			resources.ApplyResources( this.cbxOpeData, "cbxOpeData" );
			this.cbxOpeData.Name = "cbxOpeData";
			// 
			// txtValue
			// 
			this.txtValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			resources.ApplyResources( this.txtValue, "txtValue" );
			this.txtValue.Name = "txtValue";
			// 
			// btnDelete
			// 
			resources.ApplyResources( this.btnDelete, "btnDelete" );
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler( this.LblDeleteFlg_Click );
			// 
			// ImportTargetExtractionCondition
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources( this, "$this" );
			this.Controls.Add( this.btnDelete );
			this.Controls.Add( this.txtValue );
			this.Controls.Add( this.cbxTarget );
			this.Controls.Add( this.lblCondNumber );
			this.Controls.Add( this.cbxTableAttrName );
			this.Controls.Add( this.cbxCondOpe );
			this.Controls.Add( this.cbxEnumValue );
			this.Controls.Add( this.cbxOpeData );
			this.Name = "ImportTargetExtractionCondition";
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ComboBox cbxTarget;
		private System.Windows.Forms.Label lblCondNumber;
		private System.Windows.Forms.ComboBox cbxTableAttrName;
		private System.Windows.Forms.ComboBox cbxCondOpe;
		private System.Windows.Forms.ComboBox cbxEnumValue;
		private System.Windows.Forms.ComboBox cbxOpeData;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnDelete;
	}
}
