/*
 * A Button that keeps raising its own Click while the left mouse button is held on it. MouseDown
 * starts a one-shot delay timer. When it fires, one click is performed and the repeat timer
 * starts, which then clicks on every tick. Each tick first checks that the left button is still
 * down and the cursor is still inside the control. MouseUp stops both timers. Because the base
 * Button still clicks on release over the control, a long press gives the timed clicks plus that
 * final one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public class AutoRepeatButton : Button
    {
        #region 変数定義

        #region private

        /// <summary>コンポーネント</summary>
        private IContainer components;

        /// <summary>自動実行タイマー</summary>
        private Timer watchTimer;

        /// <summary>遅延タイマー</summary>
        private Timer interval;

        #endregion private

        #endregion 変数定義

        #region プロパティ定義

        #region public

        /// <summary>
        /// 遅延時間を取得または設定します。
        /// </summary>
        public int Delay
        {
            // Delay is stored on the timer named interval, the one-shot wait before repeating
            // starts (500 ms unless changed).
            get { return interval.Interval; }
            set { interval.Interval = value; }
        }

        /// <summary>
        /// 実行間隔を取得または設定します。
        /// </summary>
        public int Interval
        {
            // Interval is stored on watchTimer, the gap between repeated clicks (300 ms unless
            // changed).
            get { return watchTimer.Interval; }
            set { watchTimer.Interval = value; }
        }
        #endregion public

        #endregion プロパティ

        #region イベントハンドラ

        #region private

        private void AutoRepeatButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stopping the repeat timer first means a fresh press always waits the full Delay,
                // even if a previous repeat was still running.
                watchTimer.Stop();
                interval.Start();
                return;
            }
        }

        /// <summary>
        /// Only the left button ends repeating; releasing another button leaves the timers as they
        /// are.
        /// </summary>
        private void AutoRepeatButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                watchTimer.Stop();
                interval.Stop();
                return;
            }
        }

        /// <summary>
        /// Runs once per press because it stops itself. With Delay 400 and Interval 200, a hold of
        /// one second gives clicks at about 400, 600, 800 and 1000 ms.
        /// </summary>
        private void interval_Tick(object sender, EventArgs e)
        {
            //タイマーを止める
            interval.Stop();

            //マウスの左ボタンが押されているか
            if ((MouseButtons & MouseButtons.Left) != 0)
            {
                //マウスがコントロールの上にあるか
                if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
                {
                    //クリックイベントを発生させる
                    PerformClick();

                    // Repeating starts only after a click has actually been performed, so a press
                    // dragged off the control never repeats.
                    watchTimer.Start();
                }
            }
        }

        private void watchTimer_Tick(object sender, EventArgs e)
        {
            //マウスの左ボタンが押されているか
            if ((MouseButtons & MouseButtons.Left) != 0)
            {
                //マウスがコントロールの上にあるか
                if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
                {
                    //クリックイベントを発生させる
                    PerformClick();
                    return;
                }
            }

            // Reached when the button was released elsewhere or the cursor left the control.
            // Repeating then ends until the next MouseDown.
            watchTimer.Stop();
        }

        #endregion private

        #endregion イベントハンドラ

        #region メソッド定義

        #region コンストラクタ

        public AutoRepeatButton()
        {
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region protected

        /// <summary>
        /// 破棄デストラクタ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both timers were created with components as their container, so disposing it also
            // disposes the timers.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion protected

        #region private

        #region 初期化

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.watchTimer = new System.Windows.Forms.Timer(this.components);
            this.interval = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // watchTimer
            // 
            this.watchTimer.Interval = 300;
            this.watchTimer.Tick += new System.EventHandler(this.watchTimer_Tick);
            // 
            // interval
            // 
            this.interval.Interval = 500;
            this.interval.Tick += new System.EventHandler(this.interval_Tick);
            // 
            // AutoRepeatButton
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AutoRepeatButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AutoRepeatButton_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion 初期化

        #endregion private

        #endregion メソッド定義
    }
}
