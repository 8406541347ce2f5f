/*
 * Display model for one refrigerant circuit diagram. CreateContents loads the diagram UserControl
 * from ContentFilePath and gives every unit a canvas, cloning one already loaded for the same
 * template. DrawContents then puts each canvas into the panel named after its area and calls
 * InitializeRcMapPipeDrawing. That builds m_map and, once the root is loaded, positions units,
 * draws the pipes and hooks scrolling. Scrolling redraws the pipes through a one-shot timer, and
 * every pipe operation returns early until m_map says drawing is possible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.IO;
using System.Windows.Markup;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using System.Windows;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using RefrigerantCircuitDiagramLibrary;
using System.Timers;
using System.Windows.Threading;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
    /// <summary>
    /// 冷媒循環図の表示モデル
    /// </summary>
    public class RcDispModel : IDisposable
    {
        /// <summary>代表ユニットのアドレス</summary>
        public int RepresentativeAdrs
        {
            // -1 when there are no units; otherwise the first unit's value, so the order of
            // UnitInfo matters.
            get
            {
                if (!UnitInfo.Any())
                {
                    return -1;
                }

                return UnitInfo[0].RepresentativeAdrs;
            }
        }

        /// <summary>冷媒サイクルタイトル</summary>
        public string Title { get; set; }

        /// <summary>コンテンツ定義ファイルパス（この値を元にコンテンツを生成する）</summary>
        public string ContentFilePath { get; set; }

        /// <summary>冷媒循環図コントロール</summary>
        public UserControl Content { get; set; }

        /// <summary>コンテンツが存在している</summary>
        public bool HasContent { get { return this.Content != null; } }

        /// <summary>ユニットに関する情報</summary>
        public List<RcDispUnitInfoModel> UnitInfo { get; set; }

        /// <summary>
        /// Created on the first scroll event and reused; it is one-shot and restarted on every
        /// scroll.
        /// </summary>
        private Timer m_timer;

        #region Constructor/Destructor

        public RcDispModel()
        {
            Title = "";
            ContentFilePath = "";
            UnitInfo = new List<RcDispUnitInfoModel>();
        }

        /// <summary>
        /// Only the scroll timer is released here.
        /// </summary>
        public void Dispose()
        {
            if (m_timer != null)
            {
                m_timer.Dispose();
            }
        }

        #endregion

        #region Public ...

        /// <summary>
        /// コンテンツを生成する
        /// </summary>
        public void CreateContents()
        {
            // コンテンツを作る
            try
            {
                // A missing file or XAML error is rethrown as FileLoadException carrying the path;
                // a root that is not a UserControl leaves Content null.
                using (FileStream fs = File.OpenRead(this.ContentFilePath))
                {
                    this.Content = XamlReader.Load(fs) as UserControl;
                }
            }
            catch (Exception ex)
            {
                throw new FileLoadException(
                    string.Concat(ContentFilePath, Environment.NewLine, ex.Message));
            }

            // A unit whose template path matches another unit that already has a canvas clones it
            // instead of loading the file again. Example: three units with one path load it once;
            // the second and third clone the first's canvas.
            foreach (var unit in UnitInfo)
            {
                try
                {
                    // すでに同じテンプレートを使っている
                    RcDispUnitInfoModel info = UnitInfo.FirstOrDefault(
                        a => a.Address != unit.Address
                            && a.ContentFilePath == unit.ContentFilePath
                            && a.Content != null);

                    if (info != null)
                    {
                        unit.Content = info.Content.Clone();

                        #region アドレス関係設定

                        // After cloning, only the address and connected address are set for this
                        // unit; CreateContents also sets the HBC and connection settings.
                        unit.Content.Address = unit.Address;
                        unit.Content.ConnectSvAddress = unit.ConnectSvAddress;

                        #endregion
                    }
                    else
                    {
                        unit.CreateContents();
                    }
                }
                catch (Exception ex)
                {
                    // Errors are wrapped with the unit's own template path.
                    throw new FileLoadException(
                        string.Concat(unit.ContentFilePath, Environment.NewLine, ex.Message));
                }
            }
        }

        /// <summary>
        /// コンテンツを描画する
        /// </summary>
        /// <param name="menu">モニタメニューコントロール</param>
        public void DrawContents(StackPanel menu)
        {
            // Each area panel is cleared only the first time its area is met in this call, so
            // later units of that area stack in it.
            List<string> stackPanelNames = new List<string>(); // Clear済みのStackPanel名

            int ipdCount = 0;

            foreach (var unit in UnitInfo)
            {
                try
                {
                    string areaName = unit.GetAreaName(); //エリア名称を取得

                    if (unit.AttributeCode == 128)  //対象ユニットがV-IPDの場合、それをカウント（PulseMotorValveのドロー時間調整に使用）
                    {
                        ipdCount++;
                    }

                    //エリア名に対応したStackPanelを取得し、パネルのクリア・パネルに対して追加を行う
                    StackPanel spanel = Content.FindName(areaName + "Pnl") as StackPanel;

                    if (spanel != null)
                    {
                        if (!stackPanelNames.Contains(areaName))
                        {
                            stackPanelNames.Add(areaName);
                            spanel.Children.Clear();
                        }

                        spanel.Children.Add(unit.Content);
                        // Heights are added to the panel's current Height, which clearing the
                        // children does not reset, while the width takes the largest canvas width.
                        spanel.Height += unit.Content.Height;
                        spanel.Width = Math.Max(spanel.Width, unit.Content.Width);
                    }
                }
                catch (Exception ex)
                {
                    throw new FileLoadException(
                        string.Concat(unit.ContentFilePath, Environment.NewLine, ex.Message));
                }
            }

            // The frame rate is adjusted from the number of units with attribute code 128 counted
            // above.
            acPipeBase.AdjustFrameRate(ipdCount);
            this.InitializeRcMapPipeDrawing();

            // m_map is created by the call above, so the menu is placed only after it; a null menu
            // or a map without a menu grid leaves the grid unchanged.
            if (menu != null &&
                this.m_map.m_menuGrid != null)
            {
                m_map.m_menuGrid.Children.Clear();
                m_map.m_menuGrid.Children.Add(menu);
            }
        }

        public void ReplaceUnitInfoModel(RcDispUnitInfoModel model)
        {
            // FindIndex gives -1 when no unit has the address, and indexing with -1 throws
            // ArgumentOutOfRangeException; canvases already placed in panels are not replaced.
            var index = UnitInfo.FindIndex((a) => a.Address == model.Address); //変更されたユニットのUnitInfoのindex取得
            UnitInfo[index] = model; //直接代入
        }

        public void InitializeRcMapPipeDrawing()
        {
            // Each call replaces the previous map; with no root nothing further happens and
            // CanDrawPipe decides whether later drawing runs.
            this.m_map = new MapInfo(this.Content);

            if (this.m_map.m_root == null)
            {
                return;
            }

            // Setup waits for the Loaded event when the root is not loaded yet, and runs at once
            // otherwise.
            if (!this.m_map.m_root.IsLoaded)
            {
                this.m_map.m_root.Loaded += m_map_Loaded;
            }
            else
            {
                this.m_map_Loaded(this.m_map.m_root, null);
            }
        }

        private MapInfo m_map;

        private void attachScrollChanged(string scrollViewerName)
        {
            var sv = this.Content.FindName(scrollViewerName) as ScrollViewer;
            if (sv != null)
            {
                // Removing before adding keeps a single subscription even if this runs more than
                // once.
                sv.ScrollChanged -= sv_ScrollChanged;
                sv.ScrollChanged += sv_ScrollChanged;
            }
        }

        /// <summary>
        /// Debounce: every scroll event stops and restarts the timer, so the redraw runs 350 ms
        /// after the last scroll.
        /// </summary>
        private void sv_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (!this.CanDrawPipe())
            {
                return;
            }

            if (this.m_timer == null)
            {
                this.m_timer = new Timer();
                this.m_timer.Interval = 350; //実際に描画されるには350msec後
                this.m_timer.AutoReset = false;
                // System.Timers.Timer raises Elapsed off the UI thread, so the redraw is sent to
                // the ScrollViewer's dispatcher at ApplicationIdle; the handler keeps the sender
                // of the first scroll event that created the timer.
                this.m_timer.Elapsed +=
                    (s, tevt) => ((ScrollViewer)sender).Dispatcher.BeginInvoke(
                        new Action(
                            delegate
                            {
                                // The redraw is skipped if that viewer is no longer loaded, and
                                // its errors are swallowed.
                                if (((ScrollViewer)sender).IsLoaded)
                                {
                                    try
                                    {
                                        ConnectorDrawer.RedrawOnScroll(this.m_map);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        ), DispatcherPriority.ApplicationIdle, null);
            }
            else
            {
                this.m_timer.Stop();
            }

            this.m_timer.Start();
        }

        private void m_map_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both scroll views are reset to the top before unit positions are adjusted.
            if (this.m_map.m_ocScroll != null)
            {
                this.m_map.m_ocScroll.ScrollToVerticalOffset(0);
            }
            if (this.m_map.m_bcicScroll != null)
            {
                this.m_map.m_bcicScroll.ScrollToVerticalOffset(0);
            }

            // Deferred at Loaded priority: units are positioned, DoEvents lets pending layout run
            // before the pipes are drawn, then the scroll handlers are attached and the animations
            // synchronized.
            this.m_map.m_root.Dispatcher.BeginInvoke(new Action(
                    delegate
                    {
                        ConnectorDrawer.AdjustUnitLocation(this.m_map);
                        System.Windows.Forms.Application.DoEvents();
                        this.UpdateRcMapPipeDrawing();
                        System.Windows.Forms.Application.DoEvents();

                        if (this.m_map.m_ocScroll != null)
                        {
                            this.m_map.m_ocScroll.ScrollChanged -= sv_ScrollChanged;
                            this.m_map.m_ocScroll.ScrollChanged += sv_ScrollChanged;
                        }

                        if (this.m_map.m_bcicScroll != null)
                        {
                            this.m_map.m_bcicScroll.ScrollChanged -= sv_ScrollChanged;
                            this.m_map.m_bcicScroll.ScrollChanged += sv_ScrollChanged;
                        } 
                        this.SynchronizePipeAnimation();
                    }
                ), DispatcherPriority.Loaded, null);
        }

        /// <summary>
        /// 配管描画可能かどうか
        /// </summary>
        private bool CanDrawPipe()
        {
            // False until InitializeRcMapPipeDrawing has built a map and that map reports it can
            // draw.
            return (this.m_map != null && this.m_map.CanDrawPipe());
        }

        public void UpdateRcMapPipeDrawing()
        {
            if (!this.CanDrawPipe())
            {
                return;
            }

            try
            {
                // Drawing errors are swallowed.
                ConnectorDrawer.DrawToCanvas(this.m_map);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 各IUnitIllumの点灯状態を合わせます。
        /// </summary>
        public void SynchronizePipeAnimation()
        {
            if (!this.CanDrawPipe())
            {
                return;
            }

            // Every child of the map that implements IPipeAnimation is synchronized on the root's
            // dispatcher.
            IEnumerable<IPipeAnimation> anims = this.m_map.GetChildren().OfType<IPipeAnimation>();

            new PipeAnimationSyncronizer().SynchronizeAnimation(anims, this.m_map.m_root.Dispatcher);
        }

        #endregion
    }
}
