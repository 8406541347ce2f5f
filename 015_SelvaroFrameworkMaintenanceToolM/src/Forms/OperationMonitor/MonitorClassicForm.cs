/*
 * Displays operation-monitor data as a paged stack of unit panels and, when offline, lets the user
 * step through recorded cycles. The parent object parnetObj supplies the display models,
 * cycle-number range, timestamps and slim-monitor data, and every action button or menu item
 * forwards to it. Each call to UpdateMonitorStatus reads the current state from the parent. On the
 * first call it builds the page panels (setPanels), and on every call it redraws their values
 * (updateData), then sets paging and cycle-button state and opens the form modally if it is not
 * yet visible. updateData pairs data[j] with pagePanels[j], so each later model list is expected
 * in the same order and size as the first. Menu and button visibility is set on Load from the
 * global online/offline mode. The slim monitor, unit-info window and graph/spreadsheet windows are
 * created on demand, cleared in their close handlers and disposed in Dispose().
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Microsoft.VisualBasic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
	/// <summary>
	/// オペレーションモニタ(従来モニタ)フォーム
	/// </summary>
	internal partial class MonitorClassicForm : AbstractForm, IMonitorForm
	{
		#region フィールド

		/// <summary>
		/// 親オブジェクト
		/// </summary>
        private IMonitorMain parnetObj;

		/// <summary>
		/// グラフ・スプレッドシートフォームの親フォームとなるフォーム
		/// </summary>
        private IWin32Window parentForm;

		/// <summary>
		/// 通常フォント
		/// </summary>
        private Font normalFont;

		/// <summary>
		/// 強調フォント
		/// </summary>
        private Font boldFont;

		/// <summary>
		/// 現在表示中ページ
		/// </summary>
        private int currentPage;

		/// <summary>
		/// 最後のページ番号(直近)
		/// </summary>
        private int maxPage;

		/// <summary>
		/// 各ページパネル
		/// </summary>
        private Panel[] pagePanels;

		/// <summary>
		/// 各ページのページ番号
		/// </summary>
        private int[] pageNumbers;

		/// <summary>
		/// 現在表示中のサイクルNO
		/// </summary>
        private int currentCycleNo = 1;

		/// <summary>
		/// 最小サイクルNO
		/// </summary>
        private int minCycleNo = 1;

		/// <summary>
		/// 最大サイクルNO
		/// </summary>
        private int maxCycleNo = 1;

		/// <summary>
		/// グラフ・スプレッドシートを最後に更新した時点の最大サイクルNO
		/// </summary>
        private int lastCycleNo = 1;

		/// <summary>
		/// オンライン状態
		/// </summary>
        private bool online;

		/// <summary>
		/// フォント表示補正用比率
		/// </summary>
        private float fontRatio;

		/// <summary>
		/// ユニット情報画面
		/// </summary>
        private UnitInfoForm unitForm;

		/// <summary>
		/// スリムモニタ
		/// </summary>
		private Controls.OperationMonitor.SlimFunctionControl slimFunction;

        /// <summary>
        /// Graph/spreadsheet controller, created on the first click of its menu item.
        /// UpdateMonitorStatus refreshes it while online, the close flow hides and restores its
        /// windows, and Dispose() releases it.
        /// </summary>
        private GraphAndSpreadSheet graphAndSpreadSheet;

		/// <summary>
		/// グリッド一行の高さ
		/// </summary>
        private const int GridOneRowheight = 62;

		/// <summary>
		/// ユニット名表示の最大幅
		/// </summary>
		private const float MaxGridWidth = 500f;

        /// <summary>
        /// Designer component container; Dispose(bool) releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
		#endregion

		#region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="monMain">当該クラスをコールした親オブジェクト</param>
        /// <param name="owner"></param>
        public MonitorClassicForm(IMonitorMain monMain, IWin32Window owner)
        {
            // Runs first so that the property assignments below come after the designer's resource
            // values and take precedence over them.
            InitializeComponent();

            // タスクトレイ化防止
            this.ShowInTaskbar = true;
            // The minimize and control boxes stay on; the close box is removed by the CreateParams
            // override, so closing goes through the menu or the close button, which ask
            // parnetObj.Exit().
            this.MinimizeBox = true;
            this.ControlBox = true;

            // Single source of monitor data and the target of every operation in this form.
            this.parnetObj = monMain;
            // Owner for ShowDialog. The Resize handler also hides and shows it, casting it to
            // Form, so a Form is expected here.
            this.parentForm = owner;
            // Font size is the numeric prefix of a resource string (parsed by Conversion.Val and
            // truncated to int) times the DPI ratio; for example Val 9.6 gives 9, and with a ratio
            // of 1.25 the size is 11.25.
            this.normalFont = new Font(Resources.MonitorClassicForm_001,
                                            (int) Conversion.Val(Resources.MonitorClassicForm_002) *
                                            DpiSetting.GetFontRatio(this), FontStyle.Regular);
            // Built with the same formula as normalFont, using the third and fourth resource
            // strings.
            this.boldFont = new Font(Resources.MonitorClassicForm_003,
                                            (int) Conversion.Val(Resources.MonitorClassicForm_004) *
                                            DpiSetting.GetFontRatio(this), FontStyle.Regular);

            // Pages are numbered from 0; setPanels assigns each panel the value of maxPage at the
            // time the panel is placed.
            this.currentPage = 0;

            // These bounds are read here so that setCycleUpDown, called from Load, has values
            // before the first update runs.
            this.minCycleNo = this.parnetObj.CycleNumberMin;
            this.maxCycleNo = this.parnetObj.CycleNumberMax;

            // Multiplier applied to the measured unit-name width in setPanel.
            this.fontRatio = 1f;
            if (MainProcess.FunctionBehavior.IsEnglish)
            {
                // In English the unit-name box is narrowed by 1%; for example a measured width of
                // 300 becomes 297.
                this.fontRatio = 0.99f;
            }
        }
        #endregion
        #region IMonitorForm メンバ

        /// <summary>
        /// モニタ各項目の状態を更新
        /// </summary>
        public void UpdateMonitorStatus(bool online , bool forcedUpdate = false)
        {
            // The cycle bounds are refreshed on every update because the parent's recorded range
            // can grow while monitoring.
            this.minCycleNo = this.parnetObj.CycleNumberMin;
            this.maxCycleNo = this.parnetObj.CycleNumberMax;
            // Stored before dodSetOnlineOfflineInfo, which branches on this field rather than on
            // the parameter.
            this.online = online;
            this.dodSetOnlineOfflineInfo();
            // 初期描画処理
            List<MonitorDispModel> data = this.parnetObj.GetDispModel(MonitorMain.DispMode.ClassicForm, online);

            // The body panel is hidden while panels are built and redrawn, and shown again once
            // paging is applied.
            this.panelBodyMonitor.Visible = false;
            // Panels are laid out only once; later calls reuse them and only repaint values.
            if (this.pagePanels == null)
            {
                // Fonts are reset before setPanels measures text, so the layout uses the reset
                // sizes.
                DpiSetting.ResetFontSize(this);

                // 子コントロールの作成
                this.pagePanels = new Panel[data.Count];
                // Parallel arrays: pageNumbers[i] is the page on which pagePanels[i] is shown.
                this.pageNumbers = new int[data.Count];

                this.setPanels(data);
            }

            // 各表示ユニットの描画処理
            this.updateData(data);

            // Formats the parent's monitor time for the current mode using a format string taken
            // from resources.
            this.labelUpdateTime.Text = parnetObj.GetMonitorTime(online).ToString(Resources.MonitorClassicForm_007);

            // Paging is applied after updateData so that only panels on currentPage are visible.
            this.setPageInfo();
            this.setCycleUpDown();
            panelBodyMonitor.Visible = true;

            // スリムモニタ表示時は、こちらも更新
            if (this.slimFunction != null)
            {
                // Slim data is fetched only while the slim control is open, and it is brought to
                // the front again so it stays above the page panels.
                SlimDispModel[] data2 = this.parnetObj.GetSlimDispModel(online);
                this.slimFunction.SetDispData(data2);
                slimFunction.BringToFront();
            }

            if (this.graphAndSpreadSheet != null)
            {
                // The update fires only while online and only when the maximum cycle has moved
                // since the last refresh; for example lastCycleNo 10 and maxCycleNo 11 trigger
                // UpdateData and store 11, and a later tick that still has max 11 is skipped.
                if (online && this.lastCycleNo != this.maxCycleNo)
                {
                    // オンラインの場合のみ更新
                    // オフラインの場合は、グラフ・スプレッドシートの方からそれぞれアップデートする。
                    this.graphAndSpreadSheet.UpdateData();
                    this.lastCycleNo = this.maxCycleNo;
                }
            }

            // Tells the parent that this round of results has been drawn.
            this.parnetObj.MonitorResultDisplayed();

            // ShowDialog blocks until the form closes, so the first call does not return until
            // then. Calls made while the dialog is open find Visible set and skip this step.
            if (!this.Visible)
            {
                this.ShowDialog(this.parentForm);
            }
        }

        /// <summary>
        /// オンライン/オフラインのどちらかにより、以下を設定する。
        /// ・CycleNumber
        /// ・KeyDownイベントの扱い方
        /// </summary>
        private void dodSetOnlineOfflineInfo()
        {
            // ------------------------------------------
            // サイクルNOの取得元リソース
            // ------------------------------------------
            if (this.online)
            {
                // Online uses the live cycle number. Only InitializeComponent attaches the
                // arrow-key handler, so once it is removed here it stays off for this form
                // instance.
                this.currentCycleNo = this.parnetObj.CycleNumber;
                // オフラインでない＝モニタ中なので、Events消す。
                KeyDown -= this.MonitorClassicForm_KeyDown;
            }
            else
            {
                // Offline uses the cycle the user last selected, which the cycle buttons, arrow
                // keys and date search write back to the parent.
                this.currentCycleNo = this.parnetObj.CycleNumberOffline;
            }
        }

        /// <summary>
        /// モニタ進捗に応じて、フォーム表示を変更する
        /// </summary>
        /// <param name="progress">モニタ進捗</param>
        public void SetMonitorProgress(MonitorProgess progress)
        {
            // Values not listed leave the labels as they are; only the Offline case writes
            // labelOffline.
            switch (progress)
            {
                case MonitorProgess.Monitoring:
                    // モニタ実行中
                    this.labelStatus.Text = string.Format(Resources.MonitorMain_008, this.parnetObj.MonitorCycle);
                    break;

                case MonitorProgess.Analyzing:
                    // 解析中
                    this.labelStatus.Text = Resources.MonitorMain_009;
                    break;

                case MonitorProgess.Offline:
                    // オフライン
                    this.labelStatus.Text = string.Format(Resources.MonitorMain_010, this.parnetObj.MonitorCycle);

                    // オフラインでは、オフラインである事を明示する
                    this.labelOffline.Text = string.Format(Resources.MonitorMain_OfflineCheck, this.parnetObj.MonitorName);
                    break;

                case MonitorProgess.Waiting:
                    // 待機中
                    this.labelStatus.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// 一般操作解除
        /// </summary>
        public void ReleaseOperationWaiting()
        {
            // Re-enables the whole form, including menus and buttons, after SetOperationWaiting.
            this.Enabled = true;
        }

        /// <summary>
        /// 操作待ち(フォームを無効化)
        /// </summary>
        public void SetOperationWaiting()
        {
            // Disabling the form blocks all user input until ReleaseOperationWaiting is called.
            this.Enabled = false;
        }

        #endregion
        #region 制御メソッド

        /// <summary>
        /// 各ユニットパネルを設置
        /// </summary>
        /// <param name="data">モニタ表示データ</param>
        private void setPanels(List<MonitorDispModel> data)
        {
            // Top offset inside the current page. The set* methods reset it to 0 when they start a
            // new page, and the loop adds each panel's final height to it.
            int v_Y = 0;
            for (int i = 0; i < data.Count; i++)
            {
                var model = data[i];

                // パネルを最大サイズで作成する
                Panel panel = null;
                // Each DispType has its own panel class and layout routine; GridGroup needs a
                // GridListPanel because later steps cast the panel back to that type.
                switch (model.DispType)
                {
                    case MonitorDispModel.DispTypes.ClassicPanel:
                        panel = this.dodNewPanel();
                        this.setPanel(model, panel, ref v_Y);
                        break;

                    case MonitorDispModel.DispTypes.Grid:
                        panel = this.dodNewPanel();
                        this.setGrid(model, panel, ref v_Y);
                        break;

                    case MonitorDispModel.DispTypes.GridGroup:
                        panel = this.dodNewGridGroupPanel(model);
                        this.setGridGroup(model, panel, ref v_Y);
                        break;
                }

                // maxPage is read after the set* call, because that call may have just advanced it
                // to start a new page.
                this.pagePanels[i] = panel;
                this.pageNumbers[i] = this.maxPage;
                // Uses the height the set* method gave the panel, so the next panel is placed
                // directly below it.
                v_Y += panel.Height;
            }
        }

        #region サイドメソッド

        /// <summary>
        /// Plain bordered container placed in the body panel; setPanel and setGrid then fill it and
        /// size it.
        /// </summary>
        private Panel dodNewPanel()
        {
            return new Panel
            {
                Parent = this.panelBodyMonitor,
                BackColor = Color.Transparent,
                BorderStyle = BorderStyle.FixedSingle,
                Visible = true
            };
        }

        /// <summary>
        /// The GridListPanel is built from the model so that setGridGroup and updateData can cast
        /// it back and size or refresh it.
        /// </summary>
        private Panel dodNewGridGroupPanel(MonitorDispModel data)
        {
            return new GridListPanel(data)
            {
                Parent = this.panelBodyMonitor,
                BackColor = Color.Transparent,
                BorderStyle = BorderStyle.FixedSingle,
                Visible = true
            };
        }

        #endregion

        /// <summary>
        /// 従来表示パターンのパネルを作成する
        /// </summary>
        /// <param name="data">パネルに表示するデータ(先頭がユニット名)</param>
        /// <param name="ownerPanel">ページ表示の為のパネル</param>
        private void setPanel(MonitorDispModel data, Panel ownerPanel, ref int v_Y)
        {
            // A near/near StringFormat makes the measurement start at the top-left corner, where
            // the text is later drawn.
            Size size;
            SizeF unitNameSizeF;
            Font boldFont;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;

            // パネル内容物の座標を計算して求める
            using (Graphics g = this.CreateGraphics())
            {
                // Only DispData[0] is measured, wrapped to the body width. Its height sets the
                // panel and bitmap height, and DispData[1] is drawn into the same area.
                size = g.MeasureString(data.DispData[0], this.normalFont,
                                        this.panelBodyMonitor.Size.Width, format).ToSize();

                // The unit name is measured together with a resource suffix, so the name box gets
                // some trailing space.
                unitNameSizeF
                    = g.MeasureString(data.UnitName + Resources.MonitorClassicFormForm_UnitName_AfterSpacing,
                        this.normalFont,
                        this.panelBodyMonitor.Size.Width,
                        format);

                // Only the width is scaled by fontRatio; the height stays as measured.
                unitNameSizeF = new SizeF(unitNameSizeF.Width * this.fontRatio, unitNameSizeF.Height);

                // 確認したところ 500までが見やすい様だったので500にしています。
                if (unitNameSizeF.Width >= MaxGridWidth)
                {
                    // Shrink factor that caps the width at MaxGridWidth; for example a width of
                    // 625 gives 0.8, the width becomes 500 and the font size is scaled by 0.8.
                    float fontMagnifiedRatio = MaxGridWidth / unitNameSizeF.Width;

                    unitNameSizeF
                        = new SizeF(unitNameSizeF.Width * fontMagnifiedRatio, unitNameSizeF.Height);

                    // This local font shadows the field of the same name and is built from the
                    // normalFont resources scaled by the shrink factor.
                    boldFont
                        = new Font(Resources.MonitorClassicForm_001,
                        (int)Conversion.Val(Resources.MonitorClassicForm_002) * fontMagnifiedRatio * DpiSetting.GetFontRatio(this),
                        FontStyle.Regular);
                }
                else
                {
                    // Names that fit are drawn in the normal font with no scaling.
                    boldFont = this.normalFont;
                }
            }

            // Panelが大きすぎると画面に配置できないのでPictureBoxを使用
            PictureBox valueBox = new PictureBox();
            // valueBox is the first child of ownerPanel, and updateData relies on finding it at
            // Controls[0].
            valueBox.Parent = ownerPanel;
            valueBox.Parent.Controls.Add(valueBox);
            valueBox.BringToFront();
            valueBox.BorderStyle = BorderStyle.None;
            valueBox.Location = new Point(0, 0);

            // Two passes draw on one bitmap at the same origin: pass 0 draws DispData[0] in the
            // control text colour and pass 1 draws DispData[1] in red over it.
            for (int i = 0; i < 2; i++)
            {
                Brush brush = i == 0 ? SystemBrushes.ControlText : Brushes.Red;
                // The panel takes the body width and the measured text height, so its Height is
                // what the page-break check below tests.
                valueBox.Size = new Size(this.panelBodyMonitor.Width, size.Height);
                ownerPanel.Size = valueBox.Size;

                // The bitmap is created only on the first pass, so the red layer is added to the
                // same image.
                if (valueBox.Image == null)
                {
                    valueBox.Image = new Bitmap(this.panelBodyMonitor.Width, size.Height);
                }
                using (Graphics g = Graphics.FromImage(valueBox.Image))
                {
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    g.DrawString(data.DispData[i], this.normalFont, brush, new Point(0, 0));
                }
            }

            // The name box is a child of valueBox at its origin and covers the left part of the
            // value text.
            PictureBox unitName = new PictureBox();
            unitName.Parent = valueBox;
            unitName.Parent.Controls.Add(unitName);
            unitName.BringToFront();
            unitName.BorderStyle = BorderStyle.Fixed3D;
            unitName.Location = new Point(0, 0);
            // Its size is the measured (and possibly capped) name size, converted to integers by
            // ToSize.
            unitName.Size = unitNameSizeF.ToSize();
            unitName.Image = new Bitmap(unitNameSizeF.ToSize().Width, unitNameSizeF.ToSize().Height);
            using (Graphics g = Graphics.FromImage(unitName.Image))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                g.DrawString(data.UnitName, boldFont, SystemBrushes.ControlText, new Point(0, 0));
            }

            // Page break: if the panel would pass the body's bottom edge it starts a new page at
            // the top; for example with a body height of 400, v_Y at 350 and a panel of 80, 430 >
            // 400, so maxPage goes up by 1 and v_Y becomes 0.
            if (v_Y + ownerPanel.Height > this.panelBodyMonitor.Height)
            {
                this.maxPage++;
                v_Y = 0;
            }
            // Placed after the page-break check so that a panel that moved to a new page sits at y
            // 0.
            ownerPanel.Location = new Point(0, v_Y);
        }

        /// <summary>
        /// グリッド表示パターンのパネルを作成する
        /// </summary>
        /// <param name="data">パネルに表示するデータ(先頭がユニット名)</param>
        /// <param name="ownerPanel">ページ表示の為のパネル</param>
        private void setGrid(MonitorDispModel data, Panel ownerPanel, ref int v_Y)
        {
            // C1FlexGridにデータ設定
            C1FlexGrid flex = new ICMonitorGrid(ownerPanel, data, true);
            // The grid is built into ownerPanel from the model; its row and column sizes drive the
            // sizing below.
            flex.UseCompatibleTextRendering = true;

            // First page-break test, against one row height (GridOneRowheight) rather than the
            // full grid, because the grid's size is only computed after this step.
            if (v_Y + GridOneRowheight > this.panelBodyMonitor.Height)
            {
                this.maxPage++;
                v_Y = 0;
            }
            ownerPanel.Location = new Point(0, v_Y);

            // The columns' displayed widths are summed to decide whether horizontal scrolling is
            // needed.
            int totalColWidth = 0;
            foreach (Column c in flex.Cols)
            {
                totalColWidth += c.WidthDisplay;
            }

            if (totalColWidth > this.panelBodyMonitor.Width)
            {
                // Height is rows times the first row's height plus 4, plus 21 more in the wider
                // case; for example 3 rows of 20 give 64 here and 64 in the else branch, so 85
                // versus 64.
                flex.Size = new Size(this.panelBodyMonitor.Width, flex.Rows[0].HeightDisplay * flex.Rows.Count + 4 + 21);
                flex.ScrollBars |= ScrollBars.Horizontal;
                // DelayedScroll is set in both scrolling branches.
                flex.ScrollOptions = ScrollFlags.DelayedScroll;
            }
            else
            {
                flex.Size = new Size(this.panelBodyMonitor.Width, flex.Rows[0].HeightDisplay * flex.Rows.Count + 4);
                flex.ScrollBars = ScrollBars.None;
            }

            // If the grid still runs past the page bottom, the panel is clipped to the space left
            // on the page and the grid scrolls vertically instead of moving to another page; for
            // example with body 400 and v_Y 300 the panel becomes 100 high.
            if (v_Y + flex.Height > this.panelBodyMonitor.Height)
            {
                ownerPanel.Size = new Size(this.panelBodyMonitor.Width, this.panelBodyMonitor.Height - v_Y);
                flex.Height = ownerPanel.Height;

                flex.ScrollBars |= ScrollBars.Vertical;
                flex.ScrollOptions = ScrollFlags.DelayedScroll;
            }
            else
            {
                // Panel is 2 taller than the grid.
                ownerPanel.Size = new Size(this.panelBodyMonitor.Width, flex.Height + 2);
            }

            // Added and raised so the grid is the panel's front control.
            flex.Parent.Controls.Add(flex);
            flex.BringToFront();
        }

        /// <summary>
        /// グリッドグループ表示パターンのパネルを配置する
        /// </summary>
        /// <param name="data">パネルに表示するデータ</param>
        /// <param name="ownerPanel">ページ表示の為のパネル</param>
        /// <param name="v_Y">配置位置(縦)</param>
        private void setGridGroup(MonitorDispModel data, Panel ownerPanel, ref int v_Y)
        {
            // Same one-row pre-check as setGrid, made before the group's real height is known.
            if (v_Y + GridOneRowheight > this.panelBodyMonitor.Height)
            {
                this.maxPage++;
                v_Y = 0;
            }

            var G = ownerPanel as GridListPanel;

            // Sets the group's size for the body width; the following check uses G.Height after
            // this call.
            G.SetGridSize(this.panelBodyMonitor.Width);

            // Second check allows 20 extra beyond the group's height before the page bottom.
            if (v_Y + G.Height + 20 > this.panelBodyMonitor.Height)
            {
                this.maxPage++;
                v_Y = 0;
            }

            // Placed only after both checks, so the final page and offset apply.
            ownerPanel.Location = new Point(0, v_Y);
        }

        #region Set系+αメソッド

        /// <summary>
        /// モニタ中データを取り込んで、データを更新する
        /// </summary>
        /// <param name="data">モニタデータ</param>
        private void updateData(List<MonitorDispModel> data)
        {
            // Repaints values only; positions, sizes and page assignments come from setPanels and
            // are not changed here.
            for (int j = 0; j < data.Count; j++)
            {
                var ownerPanel = this.pagePanels[j];
                var model = data[j];

                switch (data[j].DispType)
                {
                    case MonitorDispModel.DispTypes.ClassicPanel:
                        // The value PictureBox was the first child added to the panel in setPanel.
                        var valueBox = ownerPanel.Controls[0] as PictureBox;

                        // The old image is disposed and replaced with a blank one the size of the
                        // panel, so old text does not remain under the new text.
                        valueBox.Image.Dispose();
                        valueBox.Image = new Bitmap(ownerPanel.Width, ownerPanel.Height);

                        // Same two-layer drawing as setPanel: the normal text first, then
                        // DispData[1] in red on top.
                        for (int i = 0; i < 2; i++)
                        {
                            Brush brush = i == 0 ? SystemBrushes.ControlText : Brushes.Red;

                            using (Graphics g = Graphics.FromImage(valueBox.Image))
                            {
                                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                                g.DrawString(model.DispData[i], this.normalFont, brush, new Point(0, 0));
                            }
                        }
                        break;

                    case MonitorDispModel.DispTypes.Grid:
                        var flex = ownerPanel.Controls[0] as C1FlexGrid;

                        // Each entry writes one cell; the model's row and column are offset by the
                        // grid's fixed rows and columns, so (0,0) is the first data cell.
                        foreach (GridDispInfo w_gridDispInfo in model.Info)
                        {
                            string w_strData = "";
                            // A big-paren entry writes a bracket string from C1CommandDefinition
                            // in place of its value.
                            if (w_gridDispInfo.IsDrawBigParen)
                            {
                                w_strData = C1CommandDefinition.StrLeftBracketTrickPrint;
                            }
                            else
                            {
                                // Null, empty and whitespace-only values all become an empty cell;
                                // other values are written untrimmed.
                                if (!String.IsNullOrEmpty(w_gridDispInfo.Value))
                                {
                                    w_strData = String.IsNullOrEmpty(w_gridDispInfo.Value.Trim()) ?
                                        string.Empty : w_gridDispInfo.Value;
                                }
                            }

                            // C1FlexGridに設定
                            flex.Rows[w_gridDispInfo.Row + flex.Rows.Fixed][w_gridDispInfo.Col + flex.Cols.Fixed] = w_strData;
                        }
                        break;

                    case MonitorDispModel.DispTypes.GridGroup:
                        var G = ownerPanel as GridListPanel;

                        // Grid groups refresh themselves from the model.
                        G.Update(model);
                        break;
                }
            }
        }

        /// <summary>
        /// 表示ページの切替とページボタンの状態設定
        /// </summary>
        private void setPageInfo()
        {
            // Only panels whose page number equals currentPage are shown.
            for (int i = 0; i < this.pagePanels.Length; i++)
            {
                if (this.pageNumbers[i] == this.currentPage)
                {
                    this.pagePanels[i].Visible = true;
                }
                else
                {
                    this.pagePanels[i].Visible = false;
                }
            }

            // With more than one page, Down is disabled on page 0 and Up on the last page. With a
            // single page both buttons are hidden, and this method never makes them visible again.
            if (this.maxPage > 0)
            {
                if (this.currentPage == 0)
                {
                    this.buttonPageDown.Enabled = false;
                }
                else
                {
                    this.buttonPageDown.Enabled = true;
                }

                if (this.currentPage == this.maxPage)
                {
                    this.buttonPageUp.Enabled = false;
                }
                else
                {
                    this.buttonPageUp.Enabled = true;
                }
            }
            else
            {
                this.buttonPageDown.Visible = false;
                this.buttonPageUp.Visible = false;
            }
        }

        /// <summary>
        /// サイクルUP/DOWNボタンの活性化判定
        /// </summary>
        private void setCycleUpDown()
        {
            // 最小・最大のサイクルNOが同じ場合は、どちらも無効
            if (this.minCycleNo == this.maxCycleNo)
            {
                // With a single cycle there is nothing to step to.
                this.buttonCycleDown.Enabled = false;
                this.buttonCycleUp.Enabled = false;

                return;
            }

            // 現在のサイクルNOが最小のサイクルNOであれば、サイクルNOは減らせない。
            if (this.currentCycleNo == this.minCycleNo)
            {
                this.buttonCycleDown.Enabled = false;
            }
            else
            {
                this.buttonCycleDown.Enabled = true;
            }

            // 現在のサイクルNOが最大のサイクルNOであれば、サイクルNOは増やせない。
            if (this.currentCycleNo == this.maxCycleNo)
            {
                this.buttonCycleUp.Enabled = false;
            }
            else
            {
                this.buttonCycleUp.Enabled = true;
            }
        }

        #endregion
        #region サブメソッド

        /// <summary>
        /// 使用しているボタン等の描画
        /// </summary>
        private void setToolBox()
        {
            // The online/offline choice here comes from the global operate mode, not from this
            // form's online field.
            IFunctionDriveMonitor monitor = MainProcess.FunctionBehavior.IFunctionDriveMonitor;

            // The two branches set the same set of controls, so the choice decides every item, not
            // just a part of them.
            if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
            {
                // オンライン
                this.setOnlineToolBox(monitor);
            }
            else
            {
                // オフライン
                this.setOfflineToolBox(monitor);
            }
            #region OnOff共通部

            // ヘルプ
            this.toolStripMenuItemHelp.Visible = MainProcess.FunctionBehavior.IFunctionHelp.CanOpenHelpFile();

            #endregion
        }

        /// <summary>
        /// オンラインツールボックスの描画
        /// </summary>
        private void setOnlineToolBox(IFunctionDriveMonitor monitor)
        {
            #region メニュー
            // 過去データの検索
            this.toolStripMenuItemSelectByDateTime.Visible = false;

            // グラフ・データ表示
            this.toolStripMenuItemGraphSpreadSheet.Visible = monitor.CanDispGraph();

            // AP/TD診断
            this.toolStripMenuItemAPDiag.Visible = monitor.CanLevDiagnose();

            // 液圧診断(ComP)
            this.toolStripMenuItemAPDiagComp.Visible = monitor.CanLevDiagnose();

            // BC自動診断
            this.toolStripMenuItemBCAutoDiag.Visible = monitor.CanBCAutoDiagnosis();

            // 開発ツール
            this.toolStripMenuItemDeveloperTool.Visible = MainProcess.FunctionBehavior.Options.IsDevelop;

            // COMP周波数運転
            this.複数台の圧縮機を個別に運転ToolStripMenuItem.Visible = monitor.CanCompFrequencyOperation();

            #endregion
            #region ボタン

            // 圧縮機(OC)LEV駆動
            this.buttonOcLevOperation.Visible
                = monitor.CanOperateOcLev() && this.parnetObj.CanUseOcLevOperation;

            // BC駆動
            this.buttonBcOperation.Visible
                = monitor.CanDriveOperateBC() && this.parnetObj.CanUseBcOperation;

            // BS駆動
            this.buttonBsOperation.Visible
                = monitor.CanDriveOperateBC() && this.parnetObj.CanUseBsOperation;

            // AU/BU駆動
            this.buttonDriveAuBu.Visible
                = monitor.CanDriveOperateIC() && this.parnetObj.CanUseAuBuOperation;

            // HVRF駆動
            this.buttonDriveHvrf.Visible
                = monitor.CanDriveOperateHVRF() && this.parnetObj.CanUseHvrfOperation;

            // 手動コマンド送信
            this.buttonManualCommand.Visible = monitor.CanSendManualCommand();

            // IC駆動
            this.buttonIcOperation.Visible
                = monitor.CanDriveOperateIC() && this.parnetObj.CanUseIcOperation;

            // スリムモニタ画面
            this.buttonSlim.Visible
                = monitor.CanSlimFunction() && this.parnetObj.CanUseSlimFunction;

            // サイクルアップ/ダウンボタン(オフラインでのみ使用可)
            this.buttonCycleDown.Visible = false;
            // Cycle stepping is hidden while online; the offline toolbox shows these buttons.
            this.buttonCycleUp.Visible = false;

            #endregion
        }

        /// <summary>
        /// オフラインツールボックスの描画
        /// </summary>
        private void setOfflineToolBox(IFunctionDriveMonitor monitor)
        {
            #region メニュー
            // 過去データの検索
            this.toolStripMenuItemSelectByDateTime.Visible = true;

            // グラフ・データ表示
            this.toolStripMenuItemGraphSpreadSheet.Visible = false;

            // AP/TD診断
            this.toolStripMenuItemAPDiag.Visible = false;

            // 液圧診断(ComP)
            this.toolStripMenuItemAPDiagComp.Visible = false;

            // BC自動診断
            this.toolStripMenuItemBCAutoDiag.Visible = false;

            // 開発ツール
            if (!MainProcess.FunctionBehavior.Options.IsDevelop)
            {
                // Outside develop mode the whole Operate menu is hidden offline; in develop mode
                // these items keep their designer visibility.
                this.toolStripMenuItemDeveloperTool.Visible = false;
                this.toolStripMenuItemOperate.Visible = false;
            }

            // COMP周波数運転
            this.複数台の圧縮機を個別に運転ToolStripMenuItem.Visible = false;

            #endregion
            #region ボタン

            // 圧縮機(OC)LEV駆動
            this.buttonOcLevOperation.Visible = false;

            // BC駆動
            this.buttonBcOperation.Visible = false;

            // BS駆動
            this.buttonBsOperation.Visible = false;

            // AU/BU駆動
            this.buttonDriveAuBu.Visible = false;

            // HVRF駆動
            this.buttonDriveHvrf.Visible = false;

            // 手動コマンド送信
            this.buttonManualCommand.Visible = false;

            // IC駆動
            this.buttonIcOperation.Visible = false;

            // スリムモニタ画面
            this.buttonSlim.Visible
                = monitor.CanSlimFunction() && this.parnetObj.CanUseSlimFunction;

            // サイクルアップ/ダウンボタン(オフラインでのみ使用可)
            this.buttonCycleDown.Visible = true;
            // Shown here; whether they are enabled is decided separately by setCycleUpDown.
            this.buttonCycleUp.Visible = true;
            #endregion
        }
        #endregion

        #endregion

        #region IDispose メンバ

        /// <summary>
        /// Releases the child windows and controls first, clearing each field, then runs the
        /// standard Dispose(true) chain.
        /// </summary>
        public void Dispose()
        {
            if (this.slimFunction != null)
            {
                this.slimFunction.Dispose();
                this.slimFunction = null;
            }

            if (this.unitForm != null)
            {
                this.unitForm.Dispose();
                this.unitForm = null;
            }

            if (this.graphAndSpreadSheet != null)
            {
                this.graphAndSpreadSheet.Dispose();
                this.graphAndSpreadSheet = null;
            }

            // Ends in Dispose(bool), which disposes components and then calls the base class.
            Dispose(true);
        }

        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// Removes the window's close box by OR-ing the style bit into the class style, keeping the
        /// other bits.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // クローズボタンを無効にするため
                CreateParams cp = base.CreateParams;
                const int CP_NOCLOSE_BUTTON = 0x200;
                cp.ClassStyle = cp.ClassStyle | CP_NOCLOSE_BUTTON;
                return cp;
            }
        }
        #endregion

        #region イベント
        #region LoadEvent

        /// <summary>
        /// フォームロード時に、ツールボックスの表示を行う
        /// </summary>
        private void MonitorClassicForm_Load(object sender, EventArgs e)
        {
            // The toolbox is set up before the cycle-button state is applied, and both depend on
            // the parent's state at load time.
            this.setToolBox();
            this.setCycleUpDown();

            // 最前面に表示させたいフォームはこの関数を呼び出します
            this.BringToFront();
        }

        #endregion

        #region ClosingEvent

        /// <summary>
        /// クローズ処理
        /// </summary>
        private void toolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // These flags record which child windows were open, so that they can be restored if
            // closing is cancelled.
            bool unitVisible = false;
            bool settingVisible = false;
            bool graphVisible = false;
            bool spreadSheetVisible = false;
            bool graphSpreadIsShow = false;

            // Child windows are hidden before the parent's exit check so that they do not cover
            // any prompt it shows.
            if (this.unitForm != null && this.unitForm.Visible)
            {
                this.unitForm.Hide();
                unitVisible = true;
            }

            if (this.graphAndSpreadSheet != null)
            {
                if (this.graphAndSpreadSheet.SettingVisible)
                {
                    this.graphAndSpreadSheet.HideSettingForm();
                    settingVisible = true;
                }

                if (this.graphAndSpreadSheet.GraphVisible)
                {
                    this.graphAndSpreadSheet.HideGraphForm();
                    graphVisible = true;
                }

                if (this.graphAndSpreadSheet.SpreadSheetVisible)
                {
                    this.graphAndSpreadSheet.HideSpreadSheetForm();
                    spreadSheetVisible = true;
                }
            }

            // When Exit returns false the form stays open, and every child window hidden above is
            // shown again.
            if (!this.parnetObj.Exit())
            {
                if (this.unitForm != null)
                {
                    if (unitVisible)
                    {
                        this.unitForm.Visible = true;
                    }
                }

                if (this.graphAndSpreadSheet != null)
                {
                    if (settingVisible)
                    {
                        this.graphAndSpreadSheet.ShowSettingForm();
                        graphSpreadIsShow = true;
                    }
                }
                if (this.graphAndSpreadSheet != null)
                {
                    if (graphVisible)
                    {
                        this.graphAndSpreadSheet.ShowGraphForm();
                        graphSpreadIsShow = true;
                    }
                }
                if (this.graphAndSpreadSheet != null)
                {
                    if (spreadSheetVisible)
                    {
                        this.graphAndSpreadSheet.ShowSpreadSheetForm();
                        graphSpreadIsShow = true;
                    }
                }

                // Matches the graph menu handler: the temperature-graph switch stays disabled
                // while any graph or spreadsheet window is open.
                if (graphSpreadIsShow)
                {
                    this.toolStripMenuItemTempatureGraph.Enabled = false;
                }
            }
        }
        #endregion

        #region ToolBoxEvent

        /// <summary>
        /// グラフ・スプレッドシート画面展開
        /// </summary>
        private void toolStripMenuItemGraphSpreadSheet_Click(object sender, EventArgs e)
        {
            // The graph/spreadsheet object is created only once and is kept even after its windows
            // close.
            if (this.graphAndSpreadSheet == null)
            {
                this.graphAndSpreadSheet
                    = new GraphAndSpreadSheet(this.parnetObj, this, true);
                // Its close event re-enables the temperature-graph menu item.
                this.graphAndSpreadSheet.ChildFormClosed += this.graphSpread_ChildFormClosed;

                // Records the current maximum cycle so that the next online tick does not refresh
                // the newly opened windows at once.
                this.lastCycleNo = this.maxCycleNo;
            }

            // Switching to the temperature graph is blocked while the graph windows are open.
            this.toolStripMenuItemTempatureGraph.Enabled = false;

            // Show is skipped while the settings window is already up.
            if (!this.graphAndSpreadSheet.SettingVisible)
            {
                this.graphAndSpreadSheet.Show();
            }
        }

        /// <summary>
        /// グラフスプレッドシート画面クローズイベント
        /// </summary>
        private void graphSpread_ChildFormClosed()
        {
            // Re-enables the switch to the temperature-graph view.
            this.toolStripMenuItemTempatureGraph.Enabled = true;
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // The close button uses exactly the same flow as the Close menu item.
            this.toolStripMenuItemClose_Click(sender, e);
        }

        /// <summary>
        /// 温度グラフ表示
        /// </summary>
        private void toolStripMenuItemTempatureGraph_Click(object sender, EventArgs e)
        {
            // モニタモード切換
            this.parnetObj.SwitchMonitorForm(MonitorMain.DispMode.TrendForm);
        }

        /// <summary>
        /// 前ページ
        /// </summary>
        private void buttonPageDown_Click(object sender, EventArgs e)
        {
            // setPageInfo disables this button on page 0, which keeps currentPage from going below
            // 0.
            this.currentPage--;
            this.setPageInfo();
        }

        /// <summary>
        /// 次ページ
        /// </summary>
        private void buttonPageUp_Click(object sender, EventArgs e)
        {
            // setPageInfo disables this button on the last page, which keeps currentPage from
            // going past maxPage.
            this.currentPage++;
            this.setPageInfo();
        }

        /// <summary>
        /// サイクルNO減少
        /// </summary>
        private void buttonCycleDown_Click(object sender, EventArgs e)
        {
            // offline モードでしか有効にしないし対応しない。
            this.currentCycleNo--;
            // Order matters: the parent stores the chosen cycle and loads its data, and
            // UpdateMonitorStatus(false) then reads CycleNumberOffline back before redrawing.
            this.parnetObj.CycleNumberOffline = this.currentCycleNo;
            this.parnetObj.SetOfflineData(this.currentCycleNo);
            this.UpdateMonitorStatus(false);
            // Re-evaluates the button state against the new current cycle.
            this.setCycleUpDown();
        }

        /// <summary>
        /// サイクルNO増加
        /// </summary>
        private void buttonCycleUp_Click(object sender, EventArgs e)
        {
            // offline モードでしか有効にしないし対応しない。
            this.currentCycleNo++;
            // Same sequence as the Down button, one cycle forward.
            this.parnetObj.CycleNumberOffline = this.currentCycleNo;
            this.parnetObj.SetOfflineData(this.currentCycleNo);
            this.UpdateMonitorStatus(false);
            this.setCycleUpDown();
        }

        /// <summary>
        /// スリム画面展開
        /// </summary>
        private void buttonSlim_Click(object sender, EventArgs e)
        {
            // 閉じれるまで押下不可
            this.buttonSlim.Enabled = false;

            // The slim control receives the lower half of the body (p2, s) and the full body (po,
            // s2); how it uses each placement is decided inside SlimFunctionControl.
            var p2 = new Point(0, this.panelBodyMonitor.Height / 2);
            var s = new Size(this.panelBodyMonitor.Width, this.panelBodyMonitor.Height / 2);
            var po = new Point(0, 0);
            var s2 = this.panelBodyMonitor.Size;
            this.slimFunction
                = new Controls.OperationMonitor.SlimFunctionControl(this.parnetObj, p2,
                                        s, po,
                                        s2, this);


            // 表示位置・サイズの親を決定
            this.slimFunction.Parent = this.panelBodyMonitor;


            // The close handler disposes the control and re-enables the Slim button.
            this.slimFunction.OnClosed
                += this.slimFunction_Closed;

            // Uses the online flag from the last UpdateMonitorStatus call, so the first data set
            // matches the current mode.
            var list = this.parnetObj.GetSlimDispModel(this.online);
            this.slimFunction.SetDispData(list);

            this.slimFunction.Visible = true;

            this.slimFunction.BringToFront();

        }


        /// <summary>
        /// スリム画面クローズ
        /// </summary>
        private void slimFunction_Closed(object sender, EventArgs e)
        {
            // Disposed and cleared so that UpdateMonitorStatus stops feeding it and Dispose()
            // skips it.
            this.slimFunction.Dispose();
            this.slimFunction = null;

            // ボタン押下可
            this.buttonSlim.Enabled = true;
        }

        /// <summary>
        /// 開発ボタン展開
        /// </summary>
        private void toolStripMenuItemDeveloperTool_Click(object sender, EventArgs e)
        {
            // 押下不可
            this.toolStripMenuItemDeveloperTool.Enabled = false;

            // A new unit-info window is opened modelessly. The menu item stays disabled until the
            // window closes, so only one exists at a time.
            this.unitForm = new UnitInfoForm(this.parnetObj, this);

            // クローズイベント
            this.unitForm.Closed += this.unitForm_Closed;

            this.unitForm.Show();
        }

        /// <summary>
        /// ユニット情報画面クローズ
        /// </summary>
        private void unitForm_Closed(object sender, EventArgs e)
        {
            // Releases the window and re-enables the menu item that opens it.
            this.unitForm.Dispose();
            this.unitForm = null;

            this.toolStripMenuItemDeveloperTool.Enabled = true;
        }

        /// <summary>
        /// IC駆動クリック
        /// </summary>
        private void buttonIcOperation_Click(object sender, EventArgs e)
        {
            // Each drive button only forwards to the parent; setOnlineToolBox decides whether the
            // button is visible.
            this.parnetObj.DriveOperation();
        }

        /// <summary>
        /// AU/BU駆動クリック
        /// </summary>
        private void buttonDriveAuBu_Click(object sender, EventArgs e)
        {
            this.parnetObj.DriveOperationAuBu();
        }

        /// <summary>
        /// BC駆動クリック
        /// </summary>
        private void buttonBcOperation_Click(object sender, EventArgs e)
        {
            this.parnetObj.DriveOperationBc();
        }

        /// <summary>
        /// BS駆動クリック
        /// </summary>
        private void buttonBsOperation_Click(object sender, EventArgs e)
        {
            this.parnetObj.DriveOperationBs();
        }

        /// <summary>
        /// HVRF駆動クリック
        /// </summary>
        private void buttonDriveHvrf_Click(object sender, EventArgs e)
        {
            this.parnetObj.DriveOperationHVRF();
        }

        /// <summary>
        /// 圧縮機(OC)LEV駆動クリック
        /// </summary>
        private void buttonOcLevOperation_Click(object sender, EventArgs e)
        {
            this.parnetObj.DriveOperationOcLev();
        }

        /// <summary>
        /// 手動コマンド送信
        /// </summary>
        private void buttonManualCommand_Click(object sender, EventArgs e)
        {
            this.parnetObj.SendManualCommand();
        }

        /// <summary>
        /// モニタヘルプクリック
        /// </summary>
        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            MainProcess.ShowHelp(this);
        }

        /// <summary>
        /// モニタ画面印刷を行う
        /// </summary>
        private void toolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Printing runs only after the user confirms with Yes.
            if (MessageBox.Show(this, Resources.Print_Confirm,
                    Resources.Message_Title, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Color backColor
                    = this.panelBodyMonitor.BackColor;

                Color keepBackColor
                    = this.panelToolBox.BackColor;

                // Both panels are whitened for the capture, and the saved colours are put back
                // afterwards.
                this.panelBodyMonitor.BackColor
                    = Color.White;

                this.panelToolBox.BackColor
                    = Color.White;

                // Processes pending messages so that the white backgrounds are painted before the
                // screen is captured.
                Application.DoEvents();

                ScreenPrinter screenPrinter = new ScreenPrinter();
                // The printer paints through this form's paint handlers for the foreground and the
                // background.
                screenPrinter.InvokePaint += InvokePaint;
                screenPrinter.InvokePaintBackground += InvokePaintBackground;
                screenPrinter.Print(this);

                this.panelBodyMonitor.BackColor = backColor;

                this.panelToolBox.BackColor = keepBackColor;
            }
        }

        /// <summary>
        /// モニタ画面をクリップボードへコピー
        /// </summary>
        private void toolStripMenuItemCopyToCripboard_Click(object sender, EventArgs e)
        {
            // Same whitening and restore steps as printing, but the capture goes to the clipboard.
            Color backColor
                = this.panelBodyMonitor.BackColor;

            Color keepBackColor
                = this.panelToolBox.BackColor;

            this.panelBodyMonitor.BackColor
                = Color.White;

            this.panelToolBox.BackColor
                = Color.White;

            Application.DoEvents();

            ScreenPrinter screenPrinter = new ScreenPrinter();
            screenPrinter.InvokePaint += InvokePaint;
            screenPrinter.InvokePaintBackground += InvokePaintBackground;
            // The returned flag selects the success or warning message.
            bool ret = screenPrinter.CopyToCripboard(this);

            this.panelBodyMonitor.BackColor = backColor;

            this.panelToolBox.BackColor = keepBackColor;

            if (ret)
            {
                MessageBox.Show(this, Resources.Print_Clipboard_OK,
                        Resources.Message_Title, MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(this, Resources.Print_Clipboard_NG,
                        Resources.Message_Title, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// AP/TD診断タブ設定
        /// </summary>
        private void toolStripMenuItemAPDiagSetting_Click(object sender, EventArgs e)
        {
            // Wired to the menu item toolStripMenuItemAPDiag, so that item opens the diagnosis
            // settings.
            this.parnetObj.ShowLEVDiagSetting();
        }

        /// <summary>
        /// AP/TD診断タブ表示
        /// </summary>
        private void toolStripMenuItemAPDiag_Click(object sender, EventArgs e)
        {
            // Wired to the menu item toolStripMenuItemAPDiagComp.
            this.parnetObj.ShowLEVDiag();
        }

        /// <summary>
        /// BC自動診断表示
        /// </summary>
        private void toolStripMenuItemBCAutoDiag_Click(object sender, EventArgs e)
        {
            this.parnetObj.ShowBCAutoDiag();
        }

        /// <summary>
        /// COMP周波数運転表示
        /// </summary>
        private void 複数台の圧縮機を個別に運転ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.parnetObj.CompFrequencyOperation();
        }

        /// <summary>
        /// 日時指定で過去のデータ取得
        /// </summary>
        private void toolStripMenuItemSelectByDateTime_Click(object sender, EventArgs e)
        {
            // The offline monitor time is the dialog's starting value.
            DateTime monTime = this.parnetObj.GetMonitorTime(online: false);

            SearchMonitorDataByDateTimeForm form = new SearchMonitorDataByDateTimeForm();
            DateTime dt;

            // DateTimeを取得
            if (form.ShowDialog(this, monTime, out dt) == DialogResult.OK)
            {
                // 日時からCycleNumberを検索
                int cycleNo = this.parnetObj.GetCycleNoFromTime(dt);

                // A result of 0 or less means no cycle was found, and nothing changes.
                if (cycleNo > 0)
                {
                    this.currentCycleNo = cycleNo;
                    this.parnetObj.CycleNumberOffline = this.currentCycleNo;
                    this.parnetObj.SetOfflineData(this.currentCycleNo);
                    // Uses the same store, load and refresh sequence as the cycle buttons.
                    this.UpdateMonitorStatus(false);
                }
            }
        }

        /// <summary>
        /// 最小化時に親フォームを非表示にする
        /// </summary>
        private void MonitorClassicForm_Resize(object sender, EventArgs e)
        {
            // The owner window is hidden while this form is minimized and shown again on any other
            // state.
            if (this.WindowState == FormWindowState.Minimized)
            {
                ((Form)this.parentForm).Visible = false;
            }
            else
            {
                ((Form)this.parentForm).Visible = true;
            }
        }

        #endregion

        #region KeyEvent

        /// <summary>
        /// カーソルの左右キーが押下された場合に実行
        /// </summary>
        private void MonitorClassicForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Left and Right are handled; other keys pass through unchanged.
            switch (e.KeyData)
            {
                case Keys.Left: // カーソル左押下
                    e.Handled = true;
                    // The bound check keeps the arrow key from stepping past the minimum even if
                    // the button state is out of date; for example at current 1 with min 1, Left
                    // does nothing.
                    if (this.currentCycleNo > this.minCycleNo)
                    {
                        this.buttonCycleDown_Click(sender, new System.EventArgs());
                    }
                    // Repaints the time label at once, so the new cycle's time shows while keys
                    // repeat.
                    this.labelUpdateTime.Refresh();
                    break;

                case Keys.Right: // カーソル右押下
                    e.Handled = true;
                    // Same guard on the upper bound before stepping forward.
                    if (this.currentCycleNo < this.maxCycleNo)
                    {
                        this.buttonCycleUp_Click(sender, new EventArgs());
                    }
                    this.labelUpdateTime.Refresh();
                    break;


            }
        }

        #endregion
        #endregion

        #region ディスポーザブル

        /// <summary>
        /// リソース破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and only if it was
            // created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナー
        /// <summary>
        /// デザイナサポートに必要なメッソド、コードエディタで変更しないください
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorClassicForm));
            //
            // フォーム関係
            //
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectByDateTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopyToCripboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDisp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTempatureGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGraphSpreadSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOperate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAPDiag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAPDiagComp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBCAutoDiag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeveloperTool = new System.Windows.Forms.ToolStripMenuItem();
            this.複数台の圧縮機を個別に運転ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBodyMonitor = new System.Windows.Forms.Panel();
            this.panelToolBox = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelOffline = new System.Windows.Forms.Label();
            this.labelUpdateTime = new System.Windows.Forms.Label();
            this.buttonOcLevOperation = new System.Windows.Forms.Button();
            this.buttonBcOperation = new System.Windows.Forms.Button();
            this.buttonBsOperation = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonIcOperation = new System.Windows.Forms.Button();
            this.buttonPageDown = new System.Windows.Forms.Button();
            this.buttonManualCommand = new System.Windows.Forms.Button();
            this.buttonPageUp = new System.Windows.Forms.Button();
            this.buttonCycleUp = new System.Windows.Forms.Button();
            this.buttonCycleDown = new System.Windows.Forms.Button();
            this.buttonSlim = new System.Windows.Forms.Button();
            this.buttonDriveHvrf = new System.Windows.Forms.Button();
            this.buttonDriveAuBu = new System.Windows.Forms.Button();
            this.menuStrip.SuspendLayout();
            this.panelToolBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // メニューバー
            //
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClose,
            this.toolStripMenuItemSelectByDateTime,
            this.toolStripMenuItemPrintPanel,
            this.toolStripMenuItemDisp,
            this.toolStripMenuItemGraphSpreadSheet,
            this.toolStripMenuItemOperate,
            this.toolStripMenuItemHelp});
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            //
            // 閉じるメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemClose, "toolStripMenuItemClose");
            this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            this.toolStripMenuItemClose.Click += new System.EventHandler(this.toolStripMenuItemClose_Click);
            //
            // 過去データの検索
            //
            resources.ApplyResources(this.toolStripMenuItemSelectByDateTime, "toolStripMenuItemSelectByDateTime");
            this.toolStripMenuItemSelectByDateTime.Name = "toolStripMenuItemSelectByDateTime";
            this.toolStripMenuItemSelectByDateTime.Click += new System.EventHandler(this.toolStripMenuItemSelectByDateTime_Click);
            //
            // 印刷メニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemPrintPanel, "toolStripMenuItemPrintPanel");
            this.toolStripMenuItemPrintPanel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPrint,
            this.toolStripMenuItemCopyToCripboard});
            this.toolStripMenuItemPrintPanel.Name = "toolStripMenuItemPrintPanel";
            // 
            // 印刷サブメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemPrint, "toolStripMenuItemPrint");
            this.toolStripMenuItemPrint.Name = "toolStripMenuItemPrint";
            this.toolStripMenuItemPrint.Click += new System.EventHandler(this.toolStripMenuItemPrint_Click);
            //
            // クリップボードコピーサブメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemCopyToCripboard, "toolStripMenuItemCopyToCripboard");
            this.toolStripMenuItemCopyToCripboard.Name = "toolStripMenuItemCopyToCripboard";
            this.toolStripMenuItemCopyToCripboard.Click += new System.EventHandler(this.toolStripMenuItemCopyToCripboard_Click);
            //
            // ディスプレイメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemDisp, "toolStripMenuItemDisp");
            this.toolStripMenuItemDisp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTempatureGraph});
            this.toolStripMenuItemDisp.Name = "toolStripMenuItemDisp";
            // 
            // 温度グラフ表示サブメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemTempatureGraph, "toolStripMenuItemTempatureGraph");
            this.toolStripMenuItemTempatureGraph.Name = "toolStripMenuItemTempatureGraph";
            this.toolStripMenuItemTempatureGraph.Click += new System.EventHandler(this.toolStripMenuItemTempatureGraph_Click);
            //
            // グラフ・スプレッドシート表示メニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemGraphSpreadSheet, "toolStripMenuItemGraphSpreadSheet");
            this.toolStripMenuItemGraphSpreadSheet.Name = "toolStripMenuItemGraphSpreadSheet";
            this.toolStripMenuItemGraphSpreadSheet.Click += new System.EventHandler(this.toolStripMenuItemGraphSpreadSheet_Click);
            //
            // オペレートメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemOperate, "toolStripMenuItemOperate");
            this.toolStripMenuItemOperate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAPDiag,
            this.toolStripMenuItemAPDiagComp,
            this.toolStripMenuItemBCAutoDiag,
            this.toolStripMenuItemDeveloperTool,
            this.複数台の圧縮機を個別に運転ToolStripMenuItem});
            this.toolStripMenuItemOperate.Name = "toolStripMenuItemOperate";
            // 
            // AP/TD診断設定アイテム
            //
            resources.ApplyResources(this.toolStripMenuItemAPDiag, "toolStripMenuItemAPDiag");
            this.toolStripMenuItemAPDiag.Name = "toolStripMenuItemAPDiag";
            this.toolStripMenuItemAPDiag.Click += new System.EventHandler(this.toolStripMenuItemAPDiagSetting_Click);
            //
            // AP/TD診断サブメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemAPDiagComp, "toolStripMenuItemAPDiagComp");
            this.toolStripMenuItemAPDiagComp.Name = "toolStripMenuItemAPDiagComp";
            this.toolStripMenuItemAPDiagComp.Click += new System.EventHandler(this.toolStripMenuItemAPDiag_Click);
            //
            // BC自動診断サブメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemBCAutoDiag, "toolStripMenuItemBCAutoDiag");
            this.toolStripMenuItemBCAutoDiag.Name = "toolStripMenuItemBCAutoDiag";
            this.toolStripMenuItemBCAutoDiag.Click += new System.EventHandler(this.toolStripMenuItemBCAutoDiag_Click);
            //
            // 開発ツールサブメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemDeveloperTool, "toolStripMenuItemDeveloperTool");
            this.toolStripMenuItemDeveloperTool.Name = "toolStripMenuItemDeveloperTool";
            this.toolStripMenuItemDeveloperTool.Click += new System.EventHandler(this.toolStripMenuItemDeveloperTool_Click);
            //
            // 複数台の圧縮機を個別に運転アイテム
            //
            resources.ApplyResources(this.複数台の圧縮機を個別に運転ToolStripMenuItem, "複数台の圧縮機を個別に運転ToolStripMenuItem");
            this.複数台の圧縮機を個別に運転ToolStripMenuItem.Name = "複数台の圧縮機を個別に運転ToolStripMenuItem";
            this.複数台の圧縮機を個別に運転ToolStripMenuItem.Click += new System.EventHandler(this.複数台の圧縮機を個別に運転ToolStripMenuItem_Click);
            //
            // ヘルプメニューアイテム
            //
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // モニタ表示パネル
            //
            resources.ApplyResources(this.panelBodyMonitor, "panelBodyMonitor");
            this.panelBodyMonitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBodyMonitor.Name = "panelBodyMonitor";
            // 
            // ツールボックス表示パネル
            //
            resources.ApplyResources(this.panelToolBox, "panelToolBox");
            this.panelToolBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelToolBox.Controls.Add(this.labelStatus);
            this.panelToolBox.Controls.Add(this.labelOffline);
            this.panelToolBox.Controls.Add(this.labelUpdateTime);
            this.panelToolBox.Name = "panelToolBox";
            // 
            // ステータスラベル
            //
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.labelStatus.Name = "labelStatus";
            // 
            // オフラインラベル
            //
            resources.ApplyResources(this.labelOffline, "labelOffline");
            this.labelOffline.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.labelOffline.Name = "labelOffline";
            // 
            // 更新時刻ラベル
            //
            resources.ApplyResources(this.labelUpdateTime, "labelUpdateTime");
            this.labelUpdateTime.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.labelUpdateTime.Name = "labelUpdateTime";
            // 
            // モニタ中の圧縮機(OC)LEVボタン
            //
            resources.ApplyResources(this.buttonOcLevOperation, "buttonOcLevOperation");
            this.buttonOcLevOperation.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonOcLevOperation.Name = "buttonOcLevOperation";
            this.buttonOcLevOperation.UseVisualStyleBackColor = true;
            this.buttonOcLevOperation.Click += new System.EventHandler(this.buttonOcLevOperation_Click);
            // 
            // モニタ中のBCボタン
            //
            resources.ApplyResources(this.buttonBcOperation, "buttonBcOperation");
            this.buttonBcOperation.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonBcOperation.Name = "buttonBcOperation";
            this.buttonBcOperation.UseVisualStyleBackColor = true;
            this.buttonBcOperation.Click += new System.EventHandler(this.buttonBcOperation_Click);
            // 
            // モニタ中のBSボタン
            //
            resources.ApplyResources(this.buttonBsOperation, "buttonBsOperation");
            this.buttonBsOperation.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonBsOperation.Name = "buttonBsOperation";
            this.buttonBsOperation.UseVisualStyleBackColor = true;
            this.buttonBsOperation.Click += new System.EventHandler(this.buttonBsOperation_Click);
            // 
            // 閉じるボタン
            //
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // IC駆動ボタン
            //
            resources.ApplyResources(this.buttonIcOperation, "buttonIcOperation");
            this.buttonIcOperation.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonIcOperation.Name = "buttonIcOperation";
            this.buttonIcOperation.UseVisualStyleBackColor = true;
            this.buttonIcOperation.Click += new System.EventHandler(this.buttonIcOperation_Click);
            // 
            // モニタ中の前画面ボタン
            //
            resources.ApplyResources(this.buttonPageDown, "buttonPageDown");
            this.buttonPageDown.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonPageDown.Name = "buttonPageDown";
            this.buttonPageDown.UseVisualStyleBackColor = true;
            this.buttonPageDown.Click += new System.EventHandler(this.buttonPageDown_Click);
            // 
            // 手動コマンド送信ボタン
            //
            resources.ApplyResources(this.buttonManualCommand, "buttonManualCommand");
            this.buttonManualCommand.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonManualCommand.Name = "buttonManualCommand";
            this.buttonManualCommand.UseVisualStyleBackColor = true;
            this.buttonManualCommand.Click += new System.EventHandler(this.buttonManualCommand_Click);
            // 
            // モニタ中の次画面ボタン
            //
            resources.ApplyResources(this.buttonPageUp, "buttonPageUp");
            this.buttonPageUp.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonPageUp.Name = "buttonPageUp";
            this.buttonPageUp.UseVisualStyleBackColor = true;
            this.buttonPageUp.Click += new System.EventHandler(this.buttonPageUp_Click);
            // 
            // モニタ中のサイクルアップボタン
            //
            resources.ApplyResources(this.buttonCycleUp, "buttonCycleUp");
            this.buttonCycleUp.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonCycleUp.Name = "buttonCycleUp";
            this.buttonCycleUp.UseVisualStyleBackColor = true;
            this.buttonCycleUp.Click += new System.EventHandler(this.buttonCycleUp_Click);
            // 
            // モニタ中のサイクルダウンボタン
            //
            resources.ApplyResources(this.buttonCycleDown, "buttonCycleDown");
            this.buttonCycleDown.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonCycleDown.Name = "buttonCycleDown";
            this.buttonCycleDown.UseVisualStyleBackColor = true;
            this.buttonCycleDown.Click += new System.EventHandler(this.buttonCycleDown_Click);
            //
            // ボタンスリムモニタ
            // 
            resources.ApplyResources(this.buttonSlim, "buttonSlim");
            this.buttonSlim.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonSlim.Name = "buttonSlim";
            this.buttonSlim.UseVisualStyleBackColor = true;
            this.buttonSlim.Click += new System.EventHandler(this.buttonSlim_Click);
            // 
            // モニタ中のHVRF駆動ボタン
            //
            resources.ApplyResources(this.buttonDriveHvrf, "buttonDriveHvrf");
            this.buttonDriveHvrf.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonDriveHvrf.Name = "buttonDriveHvrf";
            this.buttonDriveHvrf.UseVisualStyleBackColor = true;
            this.buttonDriveHvrf.Click += new System.EventHandler(this.buttonDriveHvrf_Click);
            // 
            // モニタ中のAU,BU駆動ボタン
            //
            resources.ApplyResources(this.buttonDriveAuBu, "buttonDriveAuBu");
            this.buttonDriveAuBu.ImageKey = MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.buttonDriveAuBu.Name = "buttonDriveAuBu";
            this.buttonDriveAuBu.UseVisualStyleBackColor = true;
            this.buttonDriveAuBu.Click += new System.EventHandler(this.buttonDriveAuBu_Click);
            // 
            // このフォームのデザイン
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonDriveAuBu);
            this.Controls.Add(this.buttonDriveHvrf);
            this.Controls.Add(this.buttonSlim);
            this.Controls.Add(this.buttonCycleUp);
            this.Controls.Add(this.buttonPageUp);
            this.Controls.Add(this.buttonCycleDown);
            this.Controls.Add(this.buttonBsOperation);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonManualCommand);
            this.Controls.Add(this.panelToolBox);
            this.Controls.Add(this.buttonPageDown);
            this.Controls.Add(this.panelBodyMonitor);
            this.Controls.Add(this.buttonIcOperation);
            this.Controls.Add(this.buttonBcOperation);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.buttonOcLevOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form3";
            this.Load += new System.EventHandler(this.MonitorClassicForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MonitorClassicForm_KeyDown);
            this.Resize += new System.EventHandler(this.MonitorClassicForm_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panelToolBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls; InitializeComponent assigns every one of them before the
        /// constructor's own settings run.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.Panel panelBodyMonitor;
        private System.Windows.Forms.Panel panelToolBox;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrintPanel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDisp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGraphSpreadSheet;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOperate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.Label labelUpdateTime;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTempatureGraph;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAPDiag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAPDiagComp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeveloperTool;
        private System.Windows.Forms.Label labelOffline;
        private System.Windows.Forms.Button buttonOcLevOperation;
        private System.Windows.Forms.Button buttonBcOperation;
        private System.Windows.Forms.Button buttonBsOperation;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonIcOperation;
        private System.Windows.Forms.Button buttonPageDown;
        private System.Windows.Forms.Button buttonManualCommand;
        private System.Windows.Forms.Button buttonPageUp;
        private System.Windows.Forms.Button buttonCycleUp;
        private System.Windows.Forms.Button buttonCycleDown;
        private System.Windows.Forms.Button buttonSlim;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopyToCripboard;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectByDateTime;
        private System.Windows.Forms.Button buttonDriveHvrf;
        private System.Windows.Forms.Button buttonDriveAuBu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBCAutoDiag;
        private System.Windows.Forms.ToolStripMenuItem 複数台の圧縮機を個別に運転ToolStripMenuItem;

        #endregion
    }
}
