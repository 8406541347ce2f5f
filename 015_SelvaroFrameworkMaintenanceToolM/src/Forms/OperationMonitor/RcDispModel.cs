/*
 * Loads refrigerant-system diagram XAML (a main UserControl plus one canvas per unit), places each
 * unit canvas into a named panel of the main content, and then draws and animates the pipes
 * between them. CreateContents must run before DrawContents, because DrawContents reads both the
 * main Content and each unit's Content. DrawContents ends by building a MapInfo from the main
 * Content, and every later pipe step reads that shared map. The pipe drawing waits until the root
 * is loaded. Scroll changes on the two scroll viewers trigger a delayed redraw through a one-shot
 * timer.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MainForms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using RefrigerantCircuitDiagramLibrary;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 冷媒システム図表示用モデルクラスです。
    /// </summary>
    public class RcDispModel : IDisposable
    {
        #region フィールド

        /// <summary>
        /// Replaced by InitializeRcMapPipeDrawing and null until then; IsRedrawable returns false
        /// while it is null, so no redraw path touches an unbuilt map.
        /// </summary>
        private MapInfo rcMap;  //冷媒システム管の置き座標情報クラスです。

        /// <summary>
        /// Created lazily on the first scroll event that passes IsRedrawable, so it stays null
        /// until then; Dispose therefore uses a null-conditional call.
        /// </summary>
        private Timer drawTimer;  //冷媒システム図の明細ウィンドウの再表示タイマーです

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// タイトルを取得、設定します。
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Xamlファイルを取得、設定します。
        /// </summary>
        public string ContentFilePath { get; set; }

        /// <summary>
        /// コンテンツを取得、設定します。
        /// </summary>
        public UserControl Content { get; set; }

        /// <summary>
        /// 冷媒システム図ユニット情報モデルリストを取得、設定します。
        /// </summary>
        public List<RcDispUnitInfoModel> UnitInfo { get; set; }

        /// <summary>
        /// 冷媒システム図代表機器を取得します。
        /// </summary>
        public int RepresentativeAdrs
        {
            get
            {
                // Every unit is assumed to carry the same representative address, so only the
                // first entry is read.
                if (!UnitInfo.Any())
                {
                    // An empty list yields -1 rather than throwing.
                    return -1;
                }

                return UnitInfo[0].RepresentativeAdrs;
            }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// RcDispModelクラスのインスタンスを初期化します。
        /// </summary>
        public RcDispModel()
        {
            //インスタンスの初期化
            this.Title = "";
            // Starting with an empty list lets RepresentativeAdrs and the loops in CreateContents
            // and DrawContents run before any unit is added.
            this.UnitInfo = new List<RcDispUnitInfoModel>();
            this.ContentFilePath = "";
        }

        #endregion コンストラクタ

        #region パブリックメソッド

        /// <summary>
        /// 内部リソースを破棄します。
        /// </summary>
        public void Dispose()
        {
            this.drawTimer?.Dispose();
        }

        /// <summary>
        /// コンテンツリストを作成します。
        /// </summary>
        public void CreateContents()
        {
            // The main content is loaded before the units, so a failure here stops the method
            // before any unit is read.
            try
            {
                //指定されたパス先のXamlファイルを読み込む
                FileStream fs = File.OpenRead(this.ContentFilePath);
                this.Content = (UserControl)XamlReader.Load(fs);
                fs.Close();
            }
            catch (Exception ex)
            {
                // Any failure (missing file, bad XAML, or a root that is not a UserControl) is
                // rethrown as FileLoadException, with the path and the inner message in the
                // formatted text.
                throw new FileLoadException(string.Format(ConstantCode.CONTENTS_FILE_NOT_FOUND_MSG, ContentFilePath, Environment.NewLine, ex.Message));
            }

            //すべてのパターンのコンテンツを読み込む
            foreach (RcDispUnitInfoModel unit in UnitInfo)
            {
                try
                {
                    // 既に読み込まれているのを流用できる場合はコンテンツの取得を省く
                    RcDispUnitInfoModel info = UnitInfo.FirstOrDefault((u) => u.Address != unit.Address && u.ContentFilePath == unit.ContentFilePath && u.Content != null);
                    if (info != null)
                    {
                        // The clone gets this unit's address, so each unit keeps its own canvas
                        // instance and address even when it shares a file.
                        unit.Content = info.Content.Clone();
                        unit.Content.Address = unit.Address;
                        continue;
                    }
                    // Only reached when no earlier unit can be reused; this reads the file and
                    // loads its animation data.
                    unit.CreateContents();
                }
                catch (Exception ex)
                {
                    throw new FileLoadException(string.Format(ConstantCode.CONTENTS_FILE_NOT_FOUND_MSG, unit.ContentFilePath, Environment.NewLine, ex.Message));
                }
            }
        }

        /// <summary>
        /// コンテンツを描画します。
        /// </summary>
        public void DrawContents()
        {
            // Tracks which panel prefixes have been cleared in this call, so each panel is emptied
            // once and then receives every unit that maps to it.
            List<string> addedNames = new List<string>();

            //コンテンツを配置するパネルを検索する
            foreach (RcDispUnitInfoModel unit in UnitInfo)
            {
                try
                {
                    // Codes not handled in the switch, and the two cases that do nothing, keep the
                    // unit's own attribute name as the panel prefix.
                    string name = unit.TableAttributeName;
                    switch ((AttributeCodes)unit.AttributeCode)
                    {
                        case AttributeCodes.COMMUNICATION_INDOOR_GROUP:
                            // Only an indoor group whose name is the pulldown variant is
                            // redirected to the indoor panel; other indoor-group names keep their
                            // own prefix.
                            if (unit.TableAttributeName == ConstantCode.CONTENTS_NAME_INDOOR_PULLDOWN)
                            {
                                name = ConstantCode.CONTENTS_NAME_INDOOR;
                            }
                            break;
                        case AttributeCodes.CONNECTABLE_INDOOR_GROUP:
                        case AttributeCodes.CONNECTABLE_INDOOR_GROUP_ELECTORONIC:
                        case AttributeCodes.CONNECTABLE_INTER_AND_INDOOR_GROUP:
                        case AttributeCodes.CONNECTABLE_INTER_AND_INDOOR_GROUP_ELECTORONIC:
                            name = ConstantCode.CONTENTS_NAME_INDOOR_AND_INTER;
                            break;
                        case AttributeCodes.COMMUNICATION_OUTDOOR_GROUP:
                            name = ConstantCode.CONTENTS_NAME_OUTDOOR;
                            break;
                        case AttributeCodes.BC_CONTROLLER:
                            break;  //BCコントローラ画面はないので処理なし
                        case AttributeCodes.SUBCOOL_HEAT_EXCHANGER:
                            break;  //過冷却熱交換器画面はないので処理なし
                    }

                    // CleanModeでは課題No190によりパネルが見つからないとエラーが出たので修正
                    // タイトルのないパネルでは表示しない修正
                    this.Title = (Content.FindName(ConstantCode.RC_CONTENTS_TITLE) as TextBlock)?.Text;
                    // Without a title text in the main content, the unit is skipped and its canvas
                    // is not placed.
                    if (string.IsNullOrEmpty(this.Title))
                    {
                        continue;
                    }

                    //該当のコンテンツを配置するパネルを検索する
                    StackPanel contentList = Content.FindName(name + ConstantCode.RC_CONTENTS_PANEL_NAME) as StackPanel;
                    // A missing panel is not an error; the unit is simply not shown.
                    if (contentList != null)
                    {

                        // Example: two outdoor units both map to the outdoor prefix; the first
                        // clears the panel, and both are then appended below each other.
                        if (!addedNames.Contains(name))
                        {
                            addedNames.Add(name);
                            contentList.Children.Clear();    //パネル配下の子要素をクリア
                    }
                    contentList.Children.Add(unit.Content);           //コンテンツを追加
                    // With unit heights 100 and 120, the panel grows by 220 in total, while its
                    // width becomes the larger of its current width and each unit's width.
                    contentList.Height += unit.Content.Height;        //表示用ユニットの高さを加算
                    contentList.Width = Math.Max(contentList.Width, unit.Content.Width); //表示用ユニットの幅は最大値を設定
                }
                }
                catch (Exception ex)
                {
                    // Any failure while placing a unit is reported with that unit's file path, not
                    // the main content path.
                    throw new FileLoadException(string.Format(ConstantCode.CONTENTS_FILE_NOT_FOUND_MSG, unit.ContentFilePath, Environment.NewLine, ex.Message));
                }
            }
            //冷媒システムの管表示処理を呼び出す
            InitializeRcMapPipeDrawing();
        }

        /// <summary>
        /// ユニット情報リスト内の一つのユニット情報モデルを引数のユニット情報モデルで入れ替えます。
        /// </summary>
        /// <param name="model"></param>
        public void ReplaceUnitInfoModel(RcDispUnitInfoModel model)
        {
            // The model's Address must already be in the list; otherwise FindIndex returns -1 and
            // the indexer throws ArgumentOutOfRangeException.
            int index = this.UnitInfo.FindIndex((u) => u.Address == model.Address);
            this.UnitInfo[index] = model;
        }

        /// <summary>
        /// 冷媒システム図（配管）の初期化処理を行います。
        /// </summary>
        public void InitializeRcMapPipeDrawing()
        {
            // マップ情報を初期化する
            this.rcMap = new MapInfo(Content);

            // 室内ユニットが存在しない場合、パイプの描画は行わない（室内Moduleは除く）
            if (this.rcMap.m_root == null)
            {
                // Each call rebuilds the map from the current Content, so it should follow
                // DrawContents whenever panels change.
                return;
            }

            // スクロールビューアのロード時に、パイプ描画を行う
            if (!rcMap.m_root.IsLoaded)
            {
                // The Loaded event is a RoutedEventHandler, so this binds the RoutedEventArgs
                // overload of rcMap_Scroll_Loaded.
                this.rcMap.m_root.Loaded += this.rcMap_Scroll_Loaded;
            }
            else
            {
                // The cast selects the RoutedEventArgs overload; a bare null would bind to the
                // more specific ScrollChangedEventArgs overload instead.
                this.rcMap_Scroll_Loaded(this.rcMap.m_root, (RoutedEventArgs)null);
            }
        }

        /// <summary>
        /// 指定された名称のScrollViewerのスクロールイベントを登録します。
        /// </summary>
        /// <param name="exName"></param>
        private void AddViewerScrollHandler(string exName)
        {
            // Only acts when the named element exists and is a ScrollViewer; otherwise nothing is
            // registered.
            ScrollViewer sc = Content.FindName(exName) as ScrollViewer;
            if (sc != null)
            {
                // ハンドラが重複登録されないように-+=としてから登録
                sc.ScrollChanged -= this.rcMap_Scroll_Loaded;
                sc.ScrollChanged += this.rcMap_Scroll_Loaded;
            }
        }

        /// <summary>
        /// ユーザコントロールのスクロールイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rcMap_Scroll_Loaded(object sender, ScrollChangedEventArgs e)
        {
            // 管描画クラスが初期化されていない場合はスルー
            if (!IsRedrawable())
            {
                // Scroll events that arrive before the map exists or can draw are dropped without
                // starting the timer.
                return;
            }

            // タイマ未生成の場合は初期化
            if (this.drawTimer == null)
            {
                // A System.Timers.Timer fires on a thread-pool thread, which is why the redraw is
                // marshalled back through the viewer's Dispatcher.
                this.drawTimer = new Timer();
                this.drawTimer.Interval = 350;
                // One-shot: together with the Stop/Start below, a burst of scroll events yields
                // one redraw, 350 ms after the last event.
                this.drawTimer.AutoReset = false;
                this.drawTimer.Elapsed += (o, args) =>
                {
                    ((ScrollViewer)sender).Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            // The viewer may have been unloaded during the 350 ms wait; in that
                            // case the redraw is skipped.
                            if (!((ScrollViewer)sender).IsLoaded)
                            {
                                return;
                            }

                            try
                            {
                                // Runs at ApplicationIdle priority, so pending layout and input
                                // are handled before the pipes are redrawn.
                                ConnectorDrawer.RedrawOnScroll(this.rcMap);
                            }
                            catch
                            {
                                // タブ画面終了操作中のタイミングは処理をスキップする。
                                // この例外はどこにもデータが引き継がれなくてこのまま終了していいため、
                                // ここでのデータ記憶、更新処理抑止は歪ませない。
                            }
                        }), DispatcherPriority.ApplicationIdle);
                };
            }
            else
            {
                // タイマ有効な場合は、無効としてから有効化して頻発する処理を抑止する
                this.drawTimer.Stop();
            }

            // 処理抑止
            this.drawTimer.Start();
        }

        /// <summary>
        /// ユーザコントロールのスクロールイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rcMap_Scroll_Loaded(object sender, RoutedEventArgs e)
        {
            // スクロール位置を先頭に戻す。
            // IDUが8台で画面サイズMAXの時最後部のスクロールバーがベースの管にかかっていて位置調整できないため。
            if (this.rcMap.m_ocScroll != null)
            {
                // Runs before the deferred load step, so unit adjustment and drawing start from
                // the top scroll position.
                this.rcMap.m_ocScroll.ScrollToVerticalOffset(0);
            }

            // The two scroll viewers are handled independently; either may be absent from the map.
            if (this.rcMap.m_bcicScroll != null)
            {
                this.rcMap.m_bcicScroll.ScrollToVerticalOffset(0);
            }

            // 冷媒システム図で本イベント後でないと要素が確定せず崩れ、処理後もスクロールでおかしくなるためタイミング調整
            // IdleはStartで、実業務はNormalで確認ずみ、それ以外は対前で泳ぎが入ると取れないということもありそうなので選択肢にしない。
            this.rcMap.m_root.Dispatcher.BeginInvoke(new Action(this.DoEvent_CanvasLoad), DispatcherPriority.Loaded);
        }

        /// <summary>
        /// 冷媒システム図（配管）のロードイベント処理
        /// </summary>
        private void DoEvent_CanvasLoad()
        {
            // 各ユニットの位置を調整
            ConnectorDrawer.AdjustUnitLocation(this.rcMap);

            // 位置調整を反映
            System.Windows.Forms.Application.DoEvents();

            // 描画処理を呼び出す
            this.UpdateRcMapPipeDrawing();

            // 反映
            System.Windows.Forms.Application.DoEvents();

            // スクロールイベントを登録
            if (this.rcMap.m_ocScroll != null)
            {
                // Scroll handlers are attached only after the first adjust-and-draw pass, so
                // scroll redraws never run before initial layout. The remove-then-add keeps a
                // single subscription when the root loads more than once.
                this.rcMap.m_ocScroll.ScrollChanged -= this.rcMap_Scroll_Loaded;
                this.rcMap.m_ocScroll.ScrollChanged += this.rcMap_Scroll_Loaded;
            }

            // Same single-subscription pattern for the second viewer.
            if (this.rcMap.m_bcicScroll != null)
            {
                this.rcMap.m_bcicScroll.ScrollChanged -= this.rcMap_Scroll_Loaded;
                this.rcMap.m_bcicScroll.ScrollChanged += this.rcMap_Scroll_Loaded;
            }

            // パイプのアニメーションを同期させる
            this.SynchronizePipeAnimation();
        }

        /// <summary>
        /// 管の再表示処理が可能かどうかを返します
        /// </summary>
        /// <returns></returns>
        private bool IsRedrawable()
        {
            // 冷媒システム図が存在しない場合は処理を行わない
            if (this.rcMap == null)
            {
                // Every redraw path goes through this check, so it guards the timer,
                // UpdateRcMapPipeDrawing and SynchronizePipeAnimation alike.
                return false;
            }

            // 冷媒システム図ユーザコントロールがロード済みかチェック
            if (!this.rcMap.CanDrawPipe())
            {
                // The map exists but reports that it cannot draw pipes yet.
                return false;
            }

            // True only when the map exists and can draw pipes.
            return true;
        }

        /// <summary>
        /// 冷媒システム図の管表示処理を行います
        /// </summary>
        public void UpdateRcMapPipeDrawing()
        {
            // ユーザコントロールのロードが完了していない場合は処理を抜ける
            if (!this.IsRedrawable())
            {
                // A call made before loading has finished is a no-op; the Loaded handler performs
                // the first draw later.
                return;
            }

            // Exceptions from drawing are swallowed, so a failed draw leaves the previous pipe
            // drawing in place without notice.
            try
            {
                // 描画に必要な要素を再取得し、管再描画を行う
                ConnectorDrawer.DrawToCanvas(this.rcMap);
            }
            catch
            {
                // タブ画面終了操作中のタイミングは処理をスキップする。
                // この例外はどこにもデータが引き継がれなくてこのまま終了していいため、
                // ここでのデータ記憶、更新処理抑止は歪ませない。
            }
        }

        /// <summary>
        /// あいりす用アニメーションパーツのアニメーションを同期させます
        /// </summary>
        public void SynchronizePipeAnimation()
        {
            // Animation sync happens only on a drawable map; otherwise nothing is synchronized.
            if (this.IsRedrawable())
            {
                // Collects every child of the map that implements IPipeAnimation and hands them to
                // one synchronizer on the root's dispatcher.
                IEnumerable<IPipeAnimation> pipe = this.rcMap.GetChildren().OfType<IPipeAnimation>();
                PipeAnimationSyncronizer sync = new PipeAnimationSyncronizer();
                sync.SynchronizeAnimation(pipe, this.rcMap.m_root.Dispatcher);
            }
        }
        #endregion パブリックメソッド
    }

    #region クラス

    #region RcDispUnitInfoModelクラス

    /// <summary>
    /// 冷媒システム図ユニット情報モデルクラスです
    /// </summary>
    public class RcDispUnitInfoModel
    {
        #region プロパティ

        /// <summary>
        /// アドレスを取得、設定します
        /// </summary>
        public int Address { get; set; }

        /// <summary>
        /// 代表機器のアドレスを取得、設定します
        /// </summary>
        public int RepresentativeAdrs { get; set; }

        /// <summary>
        /// 機種コードを取得、設定します
        /// </summary>
        public int AttributeCode { get; set; }

        /// <summary>
        /// 機種名称を取得、設定します
        /// </summary>
        public string TableAttributeName { get; set; }

        /// <summary>
        /// Xamlファイルを取得、設定します。
        /// </summary>
        public string ContentFilePath { get; set; }

        /// <summary>
        /// コンテンツを取得、設定します。
        /// </summary>
        public rcCanvas Content { get; set; }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// RcDispUnitInfoModelクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="unitAttr">ユニット情報</param>
        /// <param name="repUnitAddress">代表機器アドレス</param>
        /// <param name="contentPath">ファイルパス</param>
        public RcDispUnitInfoModel(UnitAttribute unitAttr, int repUnitAddress, string contentPath)
        {
            // All values are copied once from the unit attribute; later changes to that attribute
            // do not reach this model.
            this.ContentFilePath = contentPath;
            this.RepresentativeAdrs = repUnitAddress;
            this.Address = unitAttr.Address;
            this.AttributeCode = unitAttr.AttributeCode;
            this.TableAttributeName = unitAttr.TableAttributeName;
        }

        #endregion コンストラクタ

        #region パブリックメソッド

        /// <summary>
        /// コンテンツを作成します。
        /// </summary>
        public void CreateContents()
        {
            //あいりす用の表示を作成
            Content = rcCanvas.LoadFromXaml(this.ContentFilePath, false);
            // Animation data is loaded right after the XAML, and clones made in
            // RcDispModel.CreateContents start from a canvas that already has it.
            Content.LoadAnimationMaster();
            // Setting the address last ties the freshly loaded canvas to this unit, as the clone
            // path does for units that reuse a file.
            Content.Address = this.Address;
        }

        #endregion パブリックメソッド
    }

    #endregion RcDispUnitInfoModelクラス

    #endregion クラス
}
