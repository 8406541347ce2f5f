/*
 * A status-strip label showing the PcDateTime resource followed by the current time from
 * MainteAppliCommon.ToDateTimeString. The constructor fills Text at once, then starts a Windows
 * Forms timer owned by the components container. Each tick rebuilds the string and writes it only
 * when it has changed, and Dispose releases the container along with the timer.
 */
using System;
using System.ComponentModel;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// StatusStripコントロールに日付と時刻を表示するコントロールです。
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.StatusStrip)]
    internal class ToolStripStatusDateTime : ToolStripStatusLabel
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 日付時刻用の書式指定文字列
        /// </summary>
        private string _formatString;
        private System.Windows.Forms.Timer _timer;

        //Textプロパティの非表示化
        [Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // Raises TextChanged explicitly after every assignment, with null as the event
                // args.
                OnTextChanged(null);
            }
        }

        public ToolStripStatusDateTime()
            :this("")
        {
        }

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="dateTimeFormat">日付時刻用の書式指定文字列を取得または設定します。</param>
        public ToolStripStatusDateTime(string dateTimeFormat)
        {
            _formatString = dateTimeFormat;

            // The container must exist before the timer, because the timer is created into it and
            // is disposed through it in Dispose.
            components = new System.ComponentModel.Container();
            this.Text = CreateDateTimeText();
            _timer = new System.Windows.Forms.Timer(this.components);
            // At 15000 ms the time is refreshed every 15 seconds, so the shown time can lag the
            // clock by up to that long.
            _timer.Interval = 15000;
            _timer.Tick += OnTimerTick;
            _timer.Enabled = true;
        }

        /// <summary>
        /// 使用されているリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// タイマーのTickイベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimerTick(object sender, EventArgs e)
        {
            var dateTimeText = CreateDateTimeText();

            // Skips an unchanged value, so TextChanged fires only when the displayed time actually
            // changes.
            if (Text != dateTimeText)
            {
                Text = dateTimeText;
            }
        }

        /// <summary>
        /// 表示用の日付と時刻の文字列を作成します。
        /// </summary>
        private string CreateDateTimeText()
        {
            return Resources.PcDateTime + MainteAppliCommon.ToDateTimeString((DateTime.Now));
        }
    }
}
