/*
 * Shows a grid of button-styled check boxes, one per address and ten to a row, with column labels
 * 0 to 9 across the top and row labels in steps of ten down the left. It reports the checked
 * addresses through SelectionChanged. In single-selection mode a click moves the one check to the
 * clicked button. In multi-selection mode a left-button drag over the control, its buttons or its
 * labels checks every button the dragged rectangle touches, on top of what was checked when the
 * drag began. Drag state is kept in m_RelatedInformation from the first move until left mouse-up.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
	using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
	using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	public  partial class RangeSelectAddressControl : System.Windows.Forms.UserControl
	{

		#region プロパティ
		[ Category("表示")]
		[ Description("ボタンの数を設定します。")]
		public int ButtonCount 
		{ 
			get
			{
				return _ButtonCount;
			}
			set
			{
				// Zero or negative counts are ignored without error. A valid value rebuilds every
				// button, so check states, texts and names set earlier are discarded.
				if (value <= 0)
				{
					return;
				}
				_ButtonCount = value;
				CreateAddressButton();
				UpdateControlLocation();
			}
		}
		
		[ Category("表示")]
		[ Description("ボタンの列数を設定します。")]
		public int ButtonColumn
		{
			
			get
			{
				return _ButtonColumn;
			}
			set
			{
				// This sets how many row labels (0, 10, 20 and so on) are drawn down the left; the
				// grid itself always wraps at ten buttons per row. The default of 26 rows matches
				// the default 251 buttons, whose last row holds only address 250.
				if (value <= 0)
				{
					return;
				}
				_ButtonColumn = value;
				CreateAddressButton();
				UpdateControlLocation();
			}
		}

		[ Category("表示")]
		[ Description("ボタンのサイズを設定します。")]
		public Size ButtonSize
		{
			
			get
			{
				// The getter rebuilds the Size from the width and height fields, because the
				// button and label layout code reads those fields directly.
				_ButtonSize.Width = _ButtonWidth;
				_ButtonSize.Height = _ButtonHeight;
				return _ButtonSize;
			}
			set
			{
				// Unlike the other setters, this one accepts a zero width or height; only negative
				// sizes are ignored.
				if (value.Width < 0 || value.Height < 0)
				{
					return;
				}

				_ButtonSize = value;
				_ButtonWidth = value.Width;
				_ButtonHeight = value.Height;
				CreateAddressButton();
				UpdateControlLocation();
			}
		}

		[ Category("表示")]
		[ Description("アドレスボタンフォントサイズを設定します。")]
		public float ButtonFontSize
		{
			
			get
			{
				return _ButtonFontSize;
			}
			set
			{
				if (value <= 0)
				{
					return;
				}
				_ButtonFontSize = value;
				CreateAddressButton();
				UpdateControlLocation();
			}
		}

		[ Category("表示")]
		[ Description("ヘッダーラベルフォントサイズを設定します。")]
		public float LabelFontSize
		{
			
			get
			{
				return _LabelFontSize;
			}
			set
			{
				if (value <= 0)
				{
					return;
				}
				_LabelFontSize = value;
				// Fonts are applied only when buttons and labels are created, so a new label size
				// takes effect only through this full rebuild.
				CreateAddressButton();
				UpdateControlLocation();
			}
		}
		#endregion
		/// <summary>
		/// Grid origin. With the default 40x19 buttons, the first button sits at (40, 20), which
		/// leaves one button width on the left for row labels and one button height above for
		/// column labels.
		/// </summary>
		private const int AddressButtonLeft = 40;
		private const int AddressButtonTop = 20;
		/// <summary>
		/// This flag is read on every click and every mouse move, so a mode switch takes effect at
		/// once. Existing checks are left as they are.
		/// </summary>
		public bool EnableMultiSelection
		{
			get
			{
				return _EnableMultiSelection;
			}
			set
			{
				_EnableMultiSelection = value;
			}
		}
		/// <summary>
		/// The index in this array is the address reported by GetSelectedAddressList. The array is
		/// replaced whenever the buttons are rebuilt, so a reference held across a property change
		/// points at buttons that are no longer shown.
		/// </summary>
		public CheckBox[] AddressButtons
		{
			get
			{
				return m_RelatedInformation.AddressButtons;
			}
		}
		private int _ButtonCount = 251;
		private int _ButtonWidth = 40;
		private int _ButtonHeight = 19;
		private int _ButtonColumn = 26;
		private float _ButtonFontSize = 8;
		private float _LabelFontSize = 9;

		/// <summary>
		/// モデルあたりのボタン情報
		/// </summary>
		private SelectAddressButton_RelatedInformation m_RelatedInformation;

		/// <summary>ボタンのサイズ</summary>
		private Size _ButtonSize;

		/// <summary>複数選択可能か</summary>
		private bool _EnableMultiSelection;
		#region イベント
		/// <summary>
		/// 選択変更イベント
		/// </summary>
		public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
		#endregion

		#region 内部clsss
		/// <summary>
		/// モデル関連情報を保持する構造体
		/// </summary>
		private struct SelectAddressButton_RelatedInformation
		{
			/// <summary>1つのボタン(アドレス)にしか見えないCheckBox配列(実態)</summary>
			public CheckBox[] AddressButtons { get; set; }

			/// <summary>最後に選択を行ったアドレス</summary>
			public CheckBox LastSelectedAddressButton { get; set; }

			/// <summary>ドラッグ開始位置</summary>
			public Point? m_DragStartPoint { get; set; }

			/// <summary>ドラッグ開始時点で選択されていたボタン</summary>
			public List<CheckBox> m_LastSelectedAddressButtons { get; set; }
		}
		/// <summary>
		/// 選択変更イベントの引数
		/// </summary>
		public class SelectionChangedEventArgs : System.EventArgs
		{
			/// <summary>
			/// 選択されたアドレスリスト
			/// </summary>
			public IEnumerable<int> SelectedAddressList { get; set; }
		}
		#endregion

		public RangeSelectAddressControl()
		{

			InitializeComponent();
			// The struct is held in a field, so later assignments to its properties update this
			// field in place rather than a copy.
			m_RelatedInformation = new SelectAddressButton_RelatedInformation();

			// ボタン生成
			CheckBox[] __AddressButtons;
			CreateAddressButton(out __AddressButtons);
			this.Controls.AddRange(__AddressButtons);
			m_RelatedInformation.AddressButtons = __AddressButtons;
			// Adds the column and row labels after the buttons. Nothing is cleared first here,
			// unlike the property-driven rebuild.
			UpdateControlLocation();

		}

		/// <summary>
		/// ロード時処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">引数</param>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// 親コントロールに対して、 MouseMove・OnMouseUp 動作を追加
			this.MouseMove += OnMouseMove;
			// Children get their mouse handlers when they are created, but the control's own
			// handlers are attached only on Load. While the control holds capture during a drag,
			// moves arrive here in its own coordinates.
			this.MouseUp += OnMouseUp;
			m_RelatedInformation.m_DragStartPoint = null;
			m_RelatedInformation.m_LastSelectedAddressButtons = null;
		}

		/// <summary>
		/// ボタンクリック時の処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">引数</param>
		private void OnValueChanged(object sender, System.EventArgs e)
		{
			// In single-selection mode the check box has already toggled itself by the time Click
			// is handled. Clicking the selected button again would clear it, so it is re-checked.
			// Clicking any other button unchecks the previous one, which leaves at most one button
			// checked.
			if (EnableMultiSelection == false)
			{
				CheckBox Clicked = sender as CheckBox;
				if (m_RelatedInformation.LastSelectedAddressButton == Clicked)
				{
					// 選択済みのボタン選択はキャンセルしない
					Clicked.Checked = true;
				}
				else
				{
					// 最終選択箇所を非選択化
					if (m_RelatedInformation.LastSelectedAddressButton != null)
					{
						m_RelatedInformation.LastSelectedAddressButton.Checked = false;
					}
				}
				m_RelatedInformation.LastSelectedAddressButton = Clicked;
			}
			// Raised in both modes, so multi-selection clicks also report the new selection.
			NotifySelectionChanged();
		}

		/// <summary>
		/// 選択変更を通知する。
		/// </summary>
		private void NotifySelectionChanged()
		{
			// The list is rebuilt from the current check states each time, so handlers see every
			// checked address as of this moment.
			SelectionChangedEventArgs eAddressChanged = new SelectionChangedEventArgs();

			// 選択中のアドレスを取得
			eAddressChanged.SelectedAddressList = GetSelectedAddressList();

			if (SelectionChanged != null)
			{
				SelectionChanged(this, eAddressChanged);
			}

		}

		#region マウス操作処理
		/// <summary>
		/// マウス操作中処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">引数</param>
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			DragAreaSelect(e.Location, e);
		}

		/// <summary>
		/// マウス操作終了処理
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">引数</param>
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			// Only the left button ends a drag. Mouse-up events from the buttons and labels also
			// land here, so the drag ends wherever the pointer is released.
			if (e.Button == MouseButtons.Left)
			{
				ResetMouseDrag();
				NotifySelectionChanged();
			}
		}
		
		/// <summary>
		/// マウス操作中処理(アドレスボタン向け座標変換付き)
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">引数</param>
		private void ChildX_MouseMove(object sender, MouseEventArgs e)
		{
			// コントロールの座標(左上0, 0) + 子の座標
			Point RelativeLocation = Point.Add((sender as Control).Location, new Size(e.Location));

			// Example: a move at (5, 3) inside the button located at (160, 58) becomes (165, 61).
			// That is the same coordinate space as the button Bounds that DragAreaSelect tests
			// against.
			DragAreaSelect(RelativeLocation, e);
		}

		/// <summary>
		/// ドラッグエリア内選択中に呼び出される処理。
		/// </summary>
		/// <param name="currentLocation">現在のマウスの座標</param>
		/// <param name="e">引数</param>
		private void DragAreaSelect(Point currentLocation, MouseEventArgs e)
		{
			// 複数アドレス選択がなければ、処理なし。
			if (EnableMultiSelection == false)
			{
				return;
			}

			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			// The first qualifying move records the start point and the selection before the drag.
			// On later moves StartMouseDrag returns at once.
			StartMouseDrag(currentLocation);


			// 移動距離(ドラッグ後の座標-ドラッグ開始の座標=移動距離)
			Size Distance = (Size)Point.Subtract(currentLocation, new Size(m_RelatedInformation.m_DragStartPoint.Value));

			// The distance is zero on that first move, so nothing is selected until the pointer
			// actually leaves the start point.
			if (Distance.IsEmpty)
			{
				return;
			}

			// マウス移動中の座標を取得
			Point CurrentPoint = new Point(Math.Min(currentLocation.X, m_RelatedInformation.m_DragStartPoint.Value.X),
									  Math.Min(currentLocation.Y, m_RelatedInformation.m_DragStartPoint.Value.Y));

			// 負数を正数に置き換え
			Distance = new Size(Math.Abs(Distance.Width), Math.Abs(Distance.Height));

			// ドラッグエリア
			Rectangle DragArea = new Rectangle(CurrentPoint, Distance);

			// 個別アドレスボタンの範囲を確認
			foreach (CheckBox AddressButton in m_RelatedInformation.AddressButtons)
			{
				// The rectangle is reduced to a top-left corner and a positive size, so dragging
				// up or left also works. Example with defaults: start (170, 70) and current (120,
				// 40) give a 50x30 rectangle at (120, 40), touching addresses 12, 13, 22 and 23.
				// Buttons outside it return to their state at drag start, so shrinking the drag
				// releases buttons it passed over.
				if (DragArea.IntersectsWith(AddressButton.Bounds))
				{
					AddressButton.Checked = true;
				}
				else
				{
					// 変更前に選択されたボタンはそのまま、それ以外は解除。
					AddressButton.Checked = m_RelatedInformation.m_LastSelectedAddressButtons.Contains(AddressButton);
				}
			}
			// Raised on every move that changes the rectangle, not only when the drag ends.
			NotifySelectionChanged();
		}

		/// <summary>
		/// マウス操作開始処理
		/// </summary>
		/// <param name="locaiton">マウスドラッグ開始位置</param>
		private void StartMouseDrag(Point locaiton)
		{
			// This guard keeps the start point fixed for the whole drag. Only ResetMouseDrag
			// clears it, on left mouse-up.
			if (m_RelatedInformation.m_DragStartPoint.HasValue)
			{
				return;
			}

			m_RelatedInformation.m_DragStartPoint = locaiton;

			// マウス操作開始時点の選択済みボタンを保持する
			List<CheckBox> LastSelectedAddressButtons = new List<CheckBox>();
			// This snapshot lets DragAreaSelect restore buttons that leave the rectangle, so a
			// drag adds to the existing selection instead of replacing it.
			foreach (CheckBox AddressButton in m_RelatedInformation.AddressButtons)
			{
				if (AddressButton.Checked)
				{
					LastSelectedAddressButtons.Add(AddressButton);
				}
			}
			m_RelatedInformation.m_LastSelectedAddressButtons = LastSelectedAddressButtons;

			// 親コントロールにカーソルを固定するようにする(ボタンをまたぐ処理を考慮)
			this.Capture = true;
		}

		/// <summary>
		/// マウス操作終了(開始変数初期化)処理
		/// </summary>
		private void ResetMouseDrag()
		{
			m_RelatedInformation.m_DragStartPoint = null;
			m_RelatedInformation.m_LastSelectedAddressButtons = null;
			// Releasing capture lets mouse events go again to whichever child is under the
			// pointer.
			this.Capture = false;
		}
		#endregion

		#region 動的コントロール生成
		/// <summary>
		/// アドレス選択用のボタンを生成する
		/// </summary>
		/// <param name="__AddressButtons">生成ボタンを返却</param>
		private void CreateAddressButton(out CheckBox[] __AddressButtons)
		{
			// Address i goes to row i / 10 and column i % 10. Example with default sizes: address
			// 23 is placed at (40 + 40*3, 20 + 19*2) = (160, 58).
			__AddressButtons = new CheckBox[_ButtonCount];
			for (int i = 0; i < _ButtonCount; i++)
			{
				__AddressButtons[i] = new CheckBox();
				// 位置 
				__AddressButtons[i].Location = new Point(AddressButtonLeft + _ButtonWidth * (i % 10), AddressButtonTop + _ButtonHeight * (i / 10));
				// 見た目 
				__AddressButtons[i].Text = String.Empty;
				// Each button gets its own Font object, built from the control's current font
				// family and _ButtonFontSize.
				__AddressButtons[i].Font = new Font(this.Font.FontFamily, _ButtonFontSize);
				__AddressButtons[i].TextAlign = ContentAlignment.MiddleCenter;
				__AddressButtons[i].Size = new Size(_ButtonWidth, _ButtonHeight);
				__AddressButtons[i].Appearance = Appearance.Button;
				__AddressButtons[i].TabIndex = i;

				// クリック後の処理
				__AddressButtons[i].Click += OnValueChanged;

				//個別ボタンに対して OnMouseUp, ChildX_MouseMove 処理を追加
				__AddressButtons[i].MouseUp += OnMouseUp;
				// Moves over a child go through ChildX_MouseMove, which shifts them into the
				// control's coordinates before hit-testing.
				__AddressButtons[i].MouseMove += ChildX_MouseMove;
			}
		}

		/// <summary>
		/// コントロールの大きさ,頻度からそれに合わせた
		/// ラベル表示とサイズを更新する
		/// </summary>
		private void UpdateControlLocation()
		{
			// Labels are added on every call and old ones are not removed here. The property
			// setters clear Controls first through CreateAddressButton, so the two are always run
			// as a pair. With defaults, the column labels 0 to 9 sit at y = 20 - 19 = 1.
			for (int i = 0; i <= 9; i++)
			{
				Label Header = new Label();
				Controls.Add(Header);
				// 左上(40 + 40 * n, -19)に列番号寄せ
				Header.Location = new Point(AddressButtonLeft + _ButtonWidth * i, AddressButtonTop - _ButtonHeight);

				Header.Text = i.ToString();
				Header.Font = new Font(this.Font.FontFamily, _LabelFontSize);
				Header.TextAlign = ContentAlignment.MiddleCenter;
				Header.AutoSize = false;
				Header.Size = new Size(_ButtonWidth, _ButtonHeight);
				// 親にマウスアップイベントとマウス移動中イベントを同じものを適用
				// マウスイベント発火フィールド(ラベルも範囲指定に引っかかるようにする)
				Header.MouseUp += OnMouseUp;
				// Labels feed the same drag handlers, so a drag that starts on or passes over a
				// header still selects.
				Header.MouseMove += ChildX_MouseMove;
			}

			// Row label i shows i*10, the address of that row's first button. By default row 2
			// shows 20 at (0, 58), and 20 plus column label 3 gives address 23.
			for (int i = 0; i <= _ButtonColumn - 1; i++)
			{
				Label Header = new Label();
				Controls.Add(Header);
				// 左上(40 -40, 20 + 19 * n)に列番号寄せ
				Header.Location = new Point(AddressButtonLeft - _ButtonWidth, AddressButtonTop + _ButtonHeight * i);

				//コントロールの大きさ　× 10
				Header.Text = (i * 10).ToString();
				Header.Font = new Font(this.Font.FontFamily, _LabelFontSize);
				Header.TextAlign = ContentAlignment.MiddleRight;
				Header.Padding = new Padding(0, 0, 5, 0);
				Header.AutoSize = false;
				Header.Size = new Size(_ButtonWidth, _ButtonHeight);
				// 親にマウスアップイベントとマウス移動中イベントを同じものを適用
				// マウスイベント発火フィールド(ラベルも範囲指定に引っかかるようにする)
				Header.MouseUp += OnMouseUp;
				Header.MouseMove += ChildX_MouseMove;
			}

		}

		/// <summary>
		/// ボタンを再生成する。
		/// </summary>
		private void CreateAddressButton()
		{
			// ボタン生成
			CheckBox[] __AddressButtons;
			CreateAddressButton(out __AddressButtons);
			// Clearing removes both the old buttons and every header label. Each caller runs
			// UpdateControlLocation next to put the labels back.
			this.Controls.Clear();
			this.Controls.AddRange(__AddressButtons);
			m_RelatedInformation.AddressButtons = __AddressButtons;
		}
		#endregion

		#region ボタン制御
		/// <summary>
		/// unitAttributeInfoを読み取り、AddressButtons名を更新する
		/// </summary>
		/// <param name="mtNetPackage">情報源</param>
		public void UpdateAddressButtonsText(MainteToolNetLibrary mtNetPackage)
		{
			// 名称を配置する
			for (int i = 0; i < m_RelatedInformation.AddressButtons.Length; i++)
			{
				// Button i takes the name of entry i, so UnitAttributeInfo must provide at least
				// as many entries as there are buttons.
				UnitAttribute unitAttribute = mtNetPackage.UnitAttributeInfo[i];
				m_RelatedInformation.AddressButtons[i].Text = unitAttribute.AttributeName;
			}
		}

		/// <summary>
		/// 全てのアドレスボタンを選択状態にする。
		/// </summary>
		public void SelectingAllAddressButtons()
		{
			// Setting Checked directly does not raise Click, so the single-selection handling is
			// bypassed. Only one notification is sent, at the end.
			foreach (CheckBox AddressButton in m_RelatedInformation.AddressButtons)
			{
				AddressButton.Checked = true;
			}
			NotifySelectionChanged();
		}

		/// <summary>
		/// 全てのアドレスボタンを選択解除にする。
		/// </summary>
		public void DeSelectingAllAddressButtons()
		{
			foreach (CheckBox AddressButton in m_RelatedInformation.AddressButtons)
			{
				AddressButton.Checked = false;
			}
			NotifySelectionChanged();
		}
		#endregion

		/// <summary>
		/// 選択中のアドレスのリストを取得する。
		/// </summary>
		/// <returns>選択されているアドレスのリスト</returns>
		public List<int> GetSelectedAddressList()
		{

			// Example: with addresses 12 and 23 checked, the result is [12, 23]. The list is
			// always in ascending order and is empty when nothing is checked.
			List<int> SelectedAddressList = new List<int>();
			for (int i = 0; i < m_RelatedInformation.AddressButtons.Length; i++)
			{
				if (m_RelatedInformation.AddressButtons[i].Checked)
				{
					SelectedAddressList.Add(i);
				}
			}
			return SelectedAddressList;
		}

		/// <summary>
		/// 指定アドレスのボタンに識別名を設定する。
		/// </summary>
		/// <param name="address">アドレス番号</param>
		/// <param name="name">置き換えの識別名</param>
		public void SetButtonName(int address, string name)
		{
			// Addresses at or beyond the button count are ignored. This sets the button's Name,
			// not its visible text.
			if (address < m_RelatedInformation.AddressButtons.Length)
			{
				m_RelatedInformation.AddressButtons[address].Name = name;
			}
		}

		/// <summary>
		/// イベントを全て削除する
		/// </summary>
		public void RemoveEventHandler()
		{
			this.MouseMove -= OnMouseMove;
			this.MouseUp -= OnMouseUp;
			// Only the mouse handlers are detached. Each button's Click subscription to
			// OnValueChanged stays in place, and controls created after this call still get their
			// handlers.
			foreach (Control c in this.Controls)
			{
				if (c is CheckBox)
				{
					//個別ボタンに対して OnMouseUp, ChildX_MouseMove 処理を削除
					((CheckBox)c).MouseUp -= OnMouseUp;
					((CheckBox)c).MouseMove -= ChildX_MouseMove;
				}

				if (c is Label)
				{
					//個別ボタンに対して OnMouseUp, ChildX_MouseMove 処理を削除
					((Label)c).MouseUp -= OnMouseUp;
					((Label)c).MouseMove -= ChildX_MouseMove;
				}
			}
		}
	}
}
