/*
 * Hosts a WPF refrigerant circuit diagram inside a borderless, fill-docked WinForms child form and
 * pushes operation data into it. On Load the form takes its title and WPF content from the display
 * model and wraps that content in an ElementHost. Resize keeps the host sized to the client area.
 * UpdateScreen builds one data container per monitored unit, applies it to each unit's content and
 * then resynchronizes the pipe animation. ReleaseWpfElement disposes the host separately from form
 * closing.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using RefrigerantCircuitDiagramLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// Several interface members are empty here; only the overload of UpdateScreen that takes
    /// RcOpeDataDispModel items does work.
    /// </summary>
    internal class RefrigerantCircuitChildForm : AbstractForm, IMonitorChildForm
    {
        /// <summary>代表アドレス</summary>
        public int RepresentativeAdrs => _dispModel.RepresentativeAdrs;

        /// <summary>表示データ</summary>
        private readonly RcDispModel _dispModel;

        /// <summary>子フォームで表示するコントロール</summary>
        private UserControl _content;


        /// <summary>
        /// Created in Load and disposed only by ReleaseWpfElement.
        /// </summary>
        private ElementHost _elementHost;

        /// <summary>
        /// true: ユニット監視画面に表示されている状態で、データ更新
        /// false: その他の状態から直接データを流し島
        /// </summary>
        static bool _isUpdate;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RefrigerantCircuitChildForm(RcDispModel model, bool isUpdate)
        {
            InitializeComponent();

            _dispModel = model;

            // The field is static, so the flag passed by the most recently constructed instance is
            // the one every instance reads.
            _isUpdate = isUpdate;
        }

        /// <summary>作成したフォーム・Windowを解放します</summary>
        public void ReleaseWpfElement()
        {
            // Setting the field to null lets a later Load create a fresh host.
            if (_elementHost != null)
            {
                _elementHost.Dispose();
                _elementHost = null;
            }
        }

        /// <summary>
        /// Reapplied on every layout pass, so the form stays borderless and fills its parent even
        /// if changed elsewhere.
        /// </summary>
        private void RefrigerantCircuitChildForm_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void RefrigerantCircuitChildForm_Load(object sender, EventArgs e)
        {
            // Reading Content may throw; the catch shows the exception message in place of the
            // diagram so the form still opens.
            try
            {
                this.Text = _dispModel.Title;
                _content = _dispModel.Content;
            }
            catch (Exception exception)
            {
                _content = new RefrigerantCircuitMessageContainer { Message = exception.Message };
            }

            // A new host is built when none exists, or when the shared update flag is true,
            // replacing any earlier host reference.
            if (_elementHost == null || _isUpdate)
            {
                _elementHost = new ElementHost { Location = new System.Drawing.Point(0, 0), Child = _content };
            }
            this.Controls.Add(_elementHost);
        }

        /// <summary>
        /// Resize can fire before Load has created the host, hence the null check.
        /// </summary>
        private void RefrigerantCircuitChildForm_Resize(object sender, EventArgs e)
        {
            if (_elementHost == null)
            {
                return;
            }
            _elementHost.Width = ClientSize.Width;
            _elementHost.Height = ClientSize.Height;
        }

        /// <summary>
        /// FormClosedイベントハンドラです
        /// </summary>
        private void RefrigerantCircuitChildForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The host is only detached here, not disposed; ReleaseWpfElement must be called to
            // free it.
            this.Controls.Remove(_elementHost);
        }

        /// <summary>
        /// フォント設定を行います
        /// </summary>
        /// <param name="fontSizeType">フォンサイズタイプ</param>
        /// <param name="fontRatio">フォント比率</param>
        public void SetFont(EChildFormFontSize fontSizeType, float fontRatio) { }

        /// <summary>
        /// スクリーンを更新します<para />
        /// ※このインタフェースはWPFの場合は、使用しません<para />
        /// </summary>
        /// <param name="gridModel">モニタ表示モデル</param>
        public void UpdateScreen(MonitorDispModel gridModel) { }

        /// <summary>
        /// スクリーンを更新します
        /// </summary>
        public void UpdateScreen(IEnumerable<RcOpeDataDispModel> dispModel)
        {
            var itemCollection = CreateOperationDataCollection(dispModel);

            // Units without content are skipped, and units with no matching data keep their
            // current display.
            foreach (var unitInfo in _dispModel.UnitInfo.Where(unit => unit.Content != null))
            {
                if (itemCollection.ContainsKey(unitInfo.Address))
                {
                    unitInfo.Content.ApplyOperationData(itemCollection[unitInfo.Address]);
                }
            }

            // Run after all units are updated so the animation reflects the whole new data set.
            _dispModel.SynchronizePipeAnimation();


            // Passing true makes the call wait for a full garbage collection; the returned size is
            // discarded.
            GC.GetTotalMemory(true);
        }

        private Dictionary<int, OperationDataContainer> CreateOperationDataCollection(IEnumerable<RcOpeDataDispModel> dispModels)
        {
            Dictionary<int, OperationDataContainer> collection = new Dictionary<int, OperationDataContainer>();
            // Data for addresses not present in UnitInfo is dropped before containers are built.
            OperationDataContainer[] containers = ((from model in dispModels where _dispModel.UnitInfo.Any(unit => unit.Address == model.Address) select CreateOperationDataContainer(model)).ToArray());
            foreach (OperationDataContainer container in containers)
            {
                // Each container links to all the others; for containers A, B and C, A gets B and
                // C. A duplicate address would make Dictionary.Add throw.
                container.RelationUnitDatas = containers.Except(new[] { container }).ToArray();
                collection.Add(container.Address, container);
            }
            return collection;
        }

        private OperationDataContainer CreateOperationDataContainer(RcOpeDataDispModel model)
        {
            OperationDataDictionary dataDictionary;
            UnitAttribute attribute;
            dataDictionary = new OperationDataDictionary();
            // A repeated item ID overwrites the earlier entry instead of throwing.
            foreach (var item in model.OpeData)
            {
                var itemId = new ConvTableItemID(item.TableAttributeName, item.ConvTableNo, item.ItemNo);
                dataDictionary[itemId] = new OperationData(itemId, item.ItemName, item.Value, item.Value_Inner, item.CanDisplay);
            }
            attribute = MainProcess.mtNetLibrary.UnitAttributeInfo[model.Address];
            // Only BC units supply a connection address and check method; other units get null and
            // 255.
            if (attribute is UnitAttributeBC)
            {
                UnitAttributeBC attributeBC = attribute as UnitAttributeBC;
                return new OperationDataContainer(model.Address, model.AttributeCode, model.ModelName, attribute.GetUnitKey(), attribute.IsHbcVerticalSeparate(), dataDictionary, null, null, attributeBC.ConnectionAdrs, (int)attributeBC.ConnectionCheckMethod);
            }
            return new OperationDataContainer(model.Address, model.AttributeCode, model.ModelName, attribute.GetUnitKey(), attribute.IsHbcVerticalSeparate(), dataDictionary, null, null, null, 255);
        }

        /// <summary>
        /// サイズ調整
        /// ※ feedReduce実行後のサイズ調整を行います
        /// </summary>
        public void AdjustGridSize() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a fixed initial size, font and window options, and wires the four event handlers
        /// used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(331, 284);
            ControlBox = true;
            this.Font = new System.Drawing.Font(afc.usw(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            MaximizeBox = true;
            MinimizeBox = true;
            this.Name = afc.wei();
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = afc.wei();
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(RefrigerantCircuitChildForm_FormClosed);
            Load += new System.EventHandler(RefrigerantCircuitChildForm_Load);
            Layout += new System.Windows.Forms.LayoutEventHandler(RefrigerantCircuitChildForm_Layout);
            Resize += new System.EventHandler(RefrigerantCircuitChildForm_Resize);
            this.ResumeLayout(false);
        }

    }
}
