/*
 * A user control that edits one extraction condition as a row of linked inputs: table attribute,
 * operating-data item, operator, value and target. Initialize must run first; it stores the import
 * library, analysis object and unit attributes, then fills the table combo with only those
 * attributes that have a matching unit. Each selection fills the next combo. A table attribute
 * change loads the operating-data list, which is cached in a static dictionary shared by every
 * instance. An operating-data change picks either the enum combo or the hex text box and the
 * matching operator set. Load replays a stored Condition through that same chain, MakeCondition
 * reads it back, and OnChanged and OnDelete report to the host.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import
{
	/// <summary>
	/// ドライブレコーダー解析設定：抽出条件
	/// </summary>
	public partial class ImportTargetExtractionCondition : UserControl
	{

		/// <summary>
		/// MtNetImportLibrary：インポートライブラリ
		/// </summary>
		private ImportLibrary _ImportLibrary = null;

		/// <summary>
		/// データレコーダーファイル解析クラス
		/// </summary>
		private DriveRecorderFileAnalysis _Argument = null;

		/// <summary>
		/// インポートファイルパス
		/// </summary>
		private string _ImportFilePath = null;

		/// <summary>
		/// ユニット属性
		/// </summary>
		private IEnumerable<UnitAttribute> _UnitAttris = null;

		/// <summary>
		/// HVR用FIC存在フラグ
		/// </summary>
		private bool m_GuardDetachFlag = false;

		/// <summary>
		/// 属性ごとの運転データ一覧
		/// </summary>
		public static Dictionary<AttributeCodes, IEnumerable<MonitorDispTbl>> m_opeDataDict;

		/// <summary>
		/// バインド済みのコンボボックスデータ
		/// </summary>
		private class cbxItem
		{

			private object _Value = null;

			private string _Text = null;

			public object Value
			{
				get { return _Value; }
				set { _Value = value; }
			}

			public string Text
			{
				get { return _Text; }
				set { _Text = value; }
			}

			public cbxItem( object value, string text )
			{
				Value = value;
				Text = text;
			}

			/// <summary>
			/// Valueメンバ、DisplayMenberメンバの設定
			/// MouseWheel：マウスホイール回転時のイベント
			/// </summary>
			/// <param name="cbx"></param>
			public static void InitCbxMember( ComboBox cbx )
			{
				// These names must match the cbxItem property names Value and Text, because data
				// binding looks the members up by these strings.
				cbx.ValueMember = "Value";												// Value
				cbx.DisplayMember = "Text";												// Text
				// The wheel event is marked handled when the pointer is outside the combo's client
				// area, so turning the wheel elsewhere does not change this combo's selection.
				cbx.MouseWheel += delegate( object sender, MouseEventArgs e ) 			// マウスホイール回転時のイベント
						{ ( (HandledMouseEventArgs)e ).Handled = !( (ComboBox)sender ).ClientRectangle.Contains( e.Location ); };
			}
		}

		/// <summary>
		/// 外からイベントをハンドルするためのイベント
		/// </summary>
		public event EventHandler OnChanged;
		/// <summary>
		/// Raised by the delete button with this control as sender, so the host knows which row to
		/// remove.
		/// </summary>
		public event EventHandler OnDelete;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ImportTargetExtractionCondition()
		{
			InitializeComponent();

			// TableAttrName_Changed and CurrentOpeData_Changed are attached before
			// Controls_Changed on the same combos, so the dependent combos are refilled before
			// OnChanged reaches the host.
			this.cbxTableAttrName.SelectedIndexChanged += new System.EventHandler( this.TableAttrName_Changed );
			this.cbxOpeData.SelectedIndexChanged += new System.EventHandler( this.CurrentOpeData_Changed );
			this.cbxTableAttrName.SelectedIndexChanged += new System.EventHandler( this.Controls_Changed );
			this.cbxOpeData.SelectedIndexChanged += new System.EventHandler( this.Controls_Changed );
			this.cbxCondOpe.SelectedIndexChanged += new System.EventHandler( this.Controls_Changed );
			this.cbxEnumValue.SelectedIndexChanged += new System.EventHandler( this.Controls_Changed );
			this.txtValue.TextChanged += new System.EventHandler( this.Controls_Changed );
			this.cbxTarget.SelectedIndexChanged += new System.EventHandler(Controls_Changed);
		}

		/// <summary>
		/// コントロールの値が変更されたときのイベントハンドラー
		/// </summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント引数</param>
		private void Controls_Changed( object sender, EventArgs e )
		{
			// Every field change is reported with this control as sender rather than the inner
			// control.
			this.OnChanged( this, e );
		}

		/// <summary>
		/// フォーム初期化
		/// </summary>
		/// <param name="importLib">インポートライブラリ</param>
		/// <param name="driveRecLib">ドライブレコーダーファイル解析クラス</param>
		/// <param name="importFilePath">インポートファイルパス</param>
		/// <param name="unitAttrs">ユニット属性</param>
		public void Initialize( ImportLibrary importLib, DriveRecorderFileAnalysis driveRecLib, string importFilePath, IEnumerable<UnitAttribute> unitAttrs, int condNo )
		{

			// The fields are set first because InitCurrentParameterCbx filters through
			// getTableAttrValue, which reads _UnitAttris and m_GuardDetachFlag.
			_ImportLibrary = importLib;
			_Argument = driveRecLib;
			_ImportFilePath = importFilePath;
			_UnitAttris = unitAttrs;
			// True when any unit attribute reports HVR FIC; getTableAttrName then maps CONF to
			// CONF_HVR instead of CONF.
			m_GuardDetachFlag = unitAttrs.Any( a => a.IsHVRFIC() );

			CondNo = condNo;

			// Clicks on the control's background or its number label raise GotFocus for the whole
			// control.
			this.Click += delegate( object a, EventArgs e ) { this.InvokeGotFocus( this, e ); };
			lblCondNumber.Click += delegate ( object a, EventArgs e ) { this.InvokeGotFocus( this, e ); };
			// コンボボックスの初期化
			cbxItem.InitCbxMember( cbxTableAttrName );
			cbxItem.InitCbxMember( cbxOpeData );
			cbxItem.InitCbxMember( cbxCondOpe );
			cbxItem.InitCbxMember( cbxEnumValue );
			cbxItem.InitCbxMember( cbxTarget );

			// テーブルコンボボックス
			InitCurrentParameterCbx();

			// 対象データコンボボックス
			InitTargetCbx();

			// テキストボックス入力規則設定
			InputValidator.RegisterNoMsg( txtValue, ErrCheck_cbxCurrentParam_Value );
		}

		/// <summary>
		/// 条件番号
		/// </summary>
		public int CondNo
		{
			get
			{
				return _CondNo;
			}
			set
			{
				_CondNo = value;
				// The label also shows a trailing newline after the number.
				lblCondNumber.Text = _CondNo + Environment.NewLine;
			}
		}
		private int _CondNo;

		/// <summary>
		/// 選択テーブル属性名
		/// </summary>
		public string SelectedTableAttrName
		{
			get
			{
				// When the blank first item is selected, the value is null and so is the result.
				return getTableAttrName( (Nullable<AttributeCodes>)cbxTableAttrName.SelectedValue );
			}
		}
		/// <summary>
		/// テーブル属性名取得
		/// </summary>
		/// <param name="attrcode">属性CD</param>
		/// <returns></returns>
		private string getTableAttrName( Nullable<AttributeCodes> attrcode )
		{
			if ( attrcode == null ) return null;

			// The map is rebuilt on each call so that the CONF entry follows the current
			// m_GuardDetachFlag. A code outside these six keys makes the indexer throw
			// KeyNotFoundException.
			return new Dictionary<AttributeCodes, string>() { { AttributeCodes.INV, AttrCategory.INV }, { AttributeCodes.FIC, AttrCategory.FIC },
					{ AttributeCodes.OPBOX, AttrCategory.OPBOX }, { AttributeCodes.CONF, m_GuardDetachFlag ? AttrCategory.CONF_HVR : AttrCategory.CONF },
					{ AttributeCodes.CENTRAL_ADP, AttrCategory.CENTRAL_ADP }, { AttributeCodes.CENTRAL_EXT, AttrCategory.CENTRAL_EXT }
				}[(AttributeCodes)attrcode];
		}


		/// <summary>
		/// 選択運転データ
		/// </summary>
		public MonitorDispTbl SelectedOpeData
		{
			get
			{
				// Null when the blank item is selected.
				return (MonitorDispTbl)cbxOpeData.SelectedValue;
			}
		}

		/// <summary>
		/// 選択条件演算子番号
		/// </summary>
		public Nullable<DriveRecorderFileAnalysis.Condition.eOperators> SelectedOperator
		{
			get
			{
				return (Nullable<DriveRecorderFileAnalysis.Condition.eOperators>)cbxCondOpe.SelectedValue;
			}
		}

		/// <summary>
		/// 選択パラメータ値
		/// </summary>
		public string SelectedParameterValue
		{
			get
			{
				if ( cbxEnumValue.Visible )
				{
					int? val = (int?)cbxEnumValue.SelectedValue;
					// Formatted as uppercase hex without padding, e.g. 10 gives "A" and 255 gives
					// "FF". The result is null when the blank item is selected.
					return val?.ToString( "X" );
				}
				// The text box forces upper case, so hex letters typed here match the enum format.
				return txtValue.Text;
			}
		}

		/// <summary>
		/// 選択対象データ
		/// </summary>
		public Nullable<DriveRecorderFileAnalysis.Condition.eTargets> SelectedTarget
		{
			get
			{
				// When the target combo is hidden, INV implies Second and any other attribute (or
				// none) gives None. For example, FIC with the combo hidden yields None.
				return cbxTarget.Visible ? (Nullable<DriveRecorderFileAnalysis.Condition.eTargets>)cbxTarget.SelectedValue
														: ((Nullable<AttributeCodes>)cbxTableAttrName.SelectedValue == AttributeCodes.INV) ? DriveRecorderFileAnalysis.Condition.eTargets.Second : DriveRecorderFileAnalysis.Condition.eTargets.None;
			}
		}

		/// <summary>
		/// テーブルコンボボックスの初期化
		/// </summary>
		private void InitCurrentParameterCbx()
		{
			// INV is labelled with AttrInfo.INV.Name and the rest with AttrCategory names. CONF is
			// labelled CONF even when the HVR flag is set, because only the filter uses
			// getTableAttrName.
			IEnumerable<cbxItem> cbxItems = new Dictionary<AttributeCodes?, string>()
					{{AttributeCodes.INV, AttrInfo.INV.Name}, {AttributeCodes.FIC, AttrCategory.FIC}, {AttributeCodes.OPBOX, AttrCategory.OPBOX},
					{AttributeCodes.CONF, AttrCategory.CONF}, {AttributeCodes.CENTRAL_ADP, AttrCategory.CENTRAL_ADP}, {AttributeCodes.CENTRAL_EXT, AttrCategory.CENTRAL_EXT}}.Where( getTableAttrValue ).Select( kvp => new cbxItem( kvp.Key, kvp.Value ) );
			InitCombobox( cbxTableAttrName, cbxItems );
		}

		/// <summary>
		/// テーブル属性に該当するユニットが存在するか判定
		/// </summary>
		/// <param name="kvp">属性CDと表示名</param>
		/// <returns>存在する場合true</returns>
		private bool getTableAttrValue( KeyValuePair<AttributeCodes?, string> kvp )
		{
			// A unit matches when its numeric attribute code equals the enum value and its table
			// attribute name equals the mapped name for that code.
			return _UnitAttris.Any( a => a.AttributeCode == (int)kvp.Key.Value && a.TableAttributeName == getTableAttrName( kvp.Key ) );
		}

		/// <summary>
		/// 対象データコンボボックスの初期化
		/// </summary>
		private void InitTargetCbx()
		{
			// InitCombobox puts a blank item ahead of Second and Latest.
			IEnumerable<cbxItem> cbxItems = new Dictionary<Nullable<DriveRecorderFileAnalysis.Condition.eTargets>, string>() {
				{ DriveRecorderFileAnalysis.Condition.eTargets.Second, "Second" }, { DriveRecorderFileAnalysis.Condition.eTargets.Latest, "Latest" } }.Select( kvp => new cbxItem( kvp.Key, kvp.Value ) );
			InitCombobox( cbxTarget, cbxItems );
		}

		/// <summary>
		/// テーブル属性変更時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TableAttrName_Changed( object sender, EventArgs e )
		{
			// The value is null both for the blank item and for an empty data source.
			Nullable<AttributeCodes> attrCode = (Nullable<AttributeCodes>)cbxTableAttrName.SelectedValue;
			if ( attrCode == null )
			{
				// With no table attribute chosen, every dependent input is emptied and the row
				// falls back to the text box with no target.
				clearCbxdata( cbxOpeData );
				clearCbxdata( cbxCondOpe );
				clearCbxdata( cbxEnumValue );
				cbxEnumValue.Visible = false;
				txtValue.Visible = true;
				txtValue.Text = "";
				cbxTarget.Visible = false;
				return;
			}

			// INV and FIC rows hide the target combo. SelectedTarget then derives the target from
			// the attribute.
			if ( attrCode.Value == AttributeCodes.INV || attrCode.Value == AttributeCodes.FIC )
			{
				cbxTarget.Visible = false;
			}
			else
			{
				cbxTarget.Visible = true;
				// Index 0 is the blank item, so the target starts unselected.
				cbxTarget.SelectedIndex = 0;
			}

			if ( m_opeDataDict == null )
			{
				m_opeDataDict = new Dictionary<AttributeCodes, IEnumerable<MonitorDispTbl>>();
			}
			// Each attribute's list is built once and then reused by every instance for as long as
			// the static field lives.
			if ( !m_opeDataDict.ContainsKey( attrCode.Value ) )
			{
				m_opeDataDict[attrCode.Value] = GetOpeDataList( attrCode.Value );
			}
			InitCombobox( cbxOpeData, m_opeDataDict[attrCode.Value].Select( a => new cbxItem( a, a.ItemName ) ) );
			AdjustComboboxWidth( cbxOpeData );
		}

		/// <summary>
		/// 属性に該当する運転データ一覧を取得
		/// </summary>
		/// <param name="attrCode">属性CD</param>
		/// <returns>運転データ一覧</returns>
		private IEnumerable<MonitorDispTbl> GetOpeDataList( AttributeCodes attrCode )
		{
			string tableAttrName = getTableAttrName( attrCode );
			List<UnitAttribute> units = _UnitAttris.Where( a => a.AttributeCode == (int)attrCode && a.TableAttributeName == tableAttrName ).ToList();
			if ( attrCode == AttributeCodes.INV )
			{
				// INV also takes units with attribute code 155 under the same table name.
				units.AddRange( _UnitAttris.Where( a => a.AttributeCode == 155 && a.TableAttributeName == tableAttrName ) );
			}

			Dictionary<int, MonitorDispTbl> tbls = new Dictionary<int, MonitorDispTbl>();
			foreach ( UnitAttribute unit in units )
			{
				foreach ( MonitorDispTbl tbl in _Argument.CreateOperationMonitorUnitInfo( unit.Address ).DspTblAll.Where( a => a.DispEnabled ) )
				{
					// The key packs the item number above the table file number, e.g. ItemNo 3 and
					// ConvTableFileNo 5 give 3*256+5 = 773. When units share a key, only the first
					// unit's table is kept.
					int key = ( tbl.ItemNo << 8 ) + tbl.ConvTableFileNo;
					if ( !tbls.ContainsKey( key ) )
					{
						tbls[key] = tbl;
					}
				}
			}
			return tbls.Values;
		}

		/// <summary>
		/// 運転データ変更時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CurrentOpeData_Changed( object sender, EventArgs e )
		{
			// Any change of operating data resets the target to the blank item.
			cbxTarget.SelectedIndex = 0;
			MonitorDispTbl dat = (MonitorDispTbl)cbxOpeData.SelectedValue;
			if ( dat == null )
			{
				clearCbxdata( cbxCondOpe );
				clearCbxdata( cbxEnumValue );
				cbxEnumValue.Visible = false;
				txtValue.Visible = true;
				txtValue.Text = "";
				return;
			}

			// A non-empty conversion table means the item has enumerated values. The enum combo is
			// then shown and only match or mismatch operators are offered.
			Dictionary<int, string> convValues = _ImportLibrary.GetMonConvValues( dat.DspTblNo );
			if ( convValues != null && convValues.Any() )
			{
				// Items show the key as two-digit hex, a newline, then the name, e.g. 10 becomes
				// "0A" above its name. The bound value stays the integer.
				InitCombobox( cbxEnumValue, convValues.Select( kvp => new cbxItem( kvp.Key, kvp.Key.ToString( "X2" ) + Environment.NewLine + kvp.Value ) ) );
				AdjustComboboxWidth( cbxEnumValue );
				cbxEnumValue.Visible = true;
				txtValue.Visible = false;
				InitConditionOperator_Others();
				return;
			}

			cbxEnumValue.Visible = false;
			txtValue.Visible = true;
			txtValue.Text = "";
			// Values without a conversion table are entered as text and get all six comparison
			// operators.
			InitConditionOperator();
		}

		/// <summary>
		/// コンデション演算子の初期化
		/// </summary>
		private void InitConditionOperator()
		{
			IEnumerable<cbxItem> cbxItems = new Dictionary<Nullable<DriveRecorderFileAnalysis.Condition.eOperators>, string>() {
				{ DriveRecorderFileAnalysis.Condition.eOperators.MoreThen, ConstStrings.LARGER_THAN }, { DriveRecorderFileAnalysis.Condition.eOperators.MoreThenEqual, ConstStrings.LARGER_OR_MATCH }, { DriveRecorderFileAnalysis.Condition.eOperators.LessThen, ConstStrings.SMALLER_THAN }, { DriveRecorderFileAnalysis.Condition.eOperators.LessThenEqual, ConstStrings.SMALLER_OR_MATCH }, { DriveRecorderFileAnalysis.Condition.eOperators.Equal,  ConstStrings.MATCH}, { DriveRecorderFileAnalysis.Condition.eOperators.NotEqual, ConstStrings.MISMATCH } }.Select( kvp => new cbxItem( kvp.Key, kvp.Value ) );
			InitCombobox( cbxCondOpe, cbxItems );
		}


		/// <summary>
		/// 変換値対象条件演算子の初期化
		/// </summary>
		private void InitConditionOperator_Others()
		{
			IEnumerable<cbxItem> cbxItems = new Dictionary<Nullable<DriveRecorderFileAnalysis.Condition.eOperators>, string>() {
				{ DriveRecorderFileAnalysis.Condition.eOperators.Equal, ConstStrings.MATCH }, { DriveRecorderFileAnalysis.Condition.eOperators.NotEqual, ConstStrings.MISMATCH } }.Select( kvp => new cbxItem( kvp.Key, kvp.Value ) );
			InitCombobox( cbxCondOpe, cbxItems );
		}


		/// <summary>
		/// コンボボックスをクリア
		/// </summary>
		private void clearCbxdata( ComboBox cbx )
		{
			// An empty data source blanks the combo. The drop-down width is reset to the control
			// width, undoing AdjustComboboxWidth.
			cbx.DataSource = new cbxItem[] { };
			cbx.IntegralHeight = false;
			cbx.DropDownWidth = cbx.Size.Width;
		}

		/// <summary>
		/// コンボボックスの初期化
		/// </summary>
		private void InitCombobox( ComboBox cbx, IEnumerable<cbxItem> cbxItems )
		{
			// The blank item with a null value sits at index 0 of every filled combo, so "nothing
			// selected" reads as null in the Selected properties.
			List<cbxItem> lstItems = new List<cbxItem>() { new cbxItem( null, "" ) };
			lstItems.AddRange( cbxItems.ToArray() );
			cbx.DataSource = lstItems;
			cbx.IntegralHeight = true;
		}

		/// <summary>
		/// コンボボックスの幅を調整
		/// </summary>
		/// <returns></returns>
		private void AdjustComboboxWidth( ComboBox cbx )
		{
			// The widest item text, measured in the combo's font, plus the scrollbar width gives
			// the drop-down width.
			int red = cbx.Items.OfType<cbxItem>().Max( a => TextRenderer.MeasureText( a.Text, cbx.Font ).Width );
			cbx.DropDownWidth = red + SystemInformation.VerticalScrollBarWidth;
		}


		/// <summary>
		/// テキストボックス値エラーチェック
		/// </summary>
		/// <param name="txt"></param>
		/// <returns></returns>
		private bool ErrCheck_cbxCurrentParam_Value( string txt )
		{

			// Returns true for an invalid entry: longer than seven characters, or not matching the
			// MONITOR_VALUE pattern.
			if ( txt.Length > 7 ) { return true; }
			return !Regex.IsMatch( txt, ConstRegexStr.MONITOR_VALUE );
		}


		/// <summary>
		/// 除外ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LblDeleteFlg_Click( object sender, EventArgs e )
		{
			this.OnDelete( this, EventArgs.Empty );
		}

		/// <summary>
		/// 画面にデータをロード
		/// </summary>
		/// <param name="obj"></param>
		public void Load( Condition obj )
		{

			// 画面にデータロード - 取得データ空白は初期値で表示
			this.CondNo = obj.No;
			if ( obj.ConvAttr != null )
			{
				// The stored attribute is matched by its table attribute name, so a CONF row saved
				// with the HVR name only matches when the HVR flag is set again. Selecting it
				// fires TableAttrName_Changed, which fills cbxOpeData for the next step.
				var attr = cbxTableAttrName.Items.OfType<cbxItem>().FirstOrDefault( a => getTableAttrName( (Nullable<AttributeCodes>)a.Value ) == obj.ConvAttr );
				if ( attr != null ) cbxTableAttrName.SelectedValue = attr.Value;
			}
			if ( obj.ConvTableNo != null )
			{
				// The stored item is matched on both table file number and item number. Selecting
				// it fills the operator and enum combos and sets which value input is visible.
				var opData = cbxOpeData.Items.OfType<cbxItem>().FirstOrDefault( a => a.Value is MonitorDispTbl && ( (MonitorDispTbl)a.Value ).ConvTableFileNo == obj.ConvTableNo && ( (MonitorDispTbl)a.Value ).ItemNo == obj.ConvItemNo );
				if ( opData != null ) cbxOpeData.SelectedValue = opData.Value;
			}
			if ( obj.Operator != DriveRecorderFileAnalysis.Condition.eOperators.None )
			{
				var op = cbxCondOpe.Items.OfType<cbxItem>().FirstOrDefault( a => (Nullable<DriveRecorderFileAnalysis.Condition.eOperators>)a.Value == obj.Operator );
				if ( op != null ) cbxCondOpe.SelectedValue = op.Value;
			}
			if ( obj.Parameter != null )
			{
				// Visibility was set by the operating-data selection above, so the parameter goes
				// to whichever input that item uses.
				if ( txtValue.Visible )
				{
					txtValue.Text = obj.Parameter;
				}
				else
				{
					int intParam;
					// The parameter is read as hex, e.g. "FF" gives 255. Text that is not hex
					// leaves the enum combo blank.
					if ( int.TryParse( obj.Parameter, NumberStyles.AllowHexSpecifier, null, out intParam ) ) //16進数の判定
					{
						var param = cbxEnumValue.Items.OfType<cbxItem>().FirstOrDefault( a => (Nullable<int>)a.Value == intParam );   // 文字列判定
						if ( param != null ) cbxEnumValue.SelectedValue = param.Value;
					}
				}
			}
			// The target is restored last because CurrentOpeData_Changed resets it. It is skipped
			// for INV and FIC, where the combo is hidden.
			if ( obj.Target != DriveRecorderFileAnalysis.Condition.eTargets.None && cbxTarget.Visible ) {
				var tg = cbxTarget.Items.OfType<cbxItem>().FirstOrDefault(a => (Nullable<DriveRecorderFileAnalysis.Condition.eTargets>)a.Value == obj.Target);
				if ( tg != null ) cbxTarget.SelectedValue = tg.Value;
			}
		}

		/// <summary>
		/// 画面から条件データを作成
		/// </summary>
		public Condition MakeCondition()
		{
			// With no operating data chosen, both table numbers become null. A blank operator or
			// target falls back to None.
			MonitorDispTbl dat = this.SelectedOpeData;
			Condition cond = new Condition {
				No = this.CondNo,
				ConvAttr = this.SelectedTableAttrName,
				ConvTableNo = dat?.ConvTableFileNo,
				ConvItemNo = dat?.ItemNo,
				Operator = this.SelectedOperator ?? DriveRecorderFileAnalysis.Condition.eOperators.None,
				Parameter = this.SelectedParameterValue,
				Target = this.SelectedTarget ?? DriveRecorderFileAnalysis.Condition.eTargets.None,
			};
			return cond;
		}
	}
}
