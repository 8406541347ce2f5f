using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics.Forms
{
    /// <summary>
    /// 配管温度監視中のプログレスバー。処理が終わると閉じる
    /// </summary>
    public class DiagProgressbar : AbstractForm
    {
        /// <summary>処理中フォーム共通要素</summary>
        public ProcessingFormCore Proc { get; }

        public DiagProgressbar()
        {
            // The shared processing-form behaviour is bound to this form when it is built.
            Proc = new ProcessingFormCore(this, true);
            Text = "Diag progressbar";
            ClientSize = new Size(320, 40);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Without a control box the title bar has no close button, so the form closes only
            // when the processing ends.
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Marquee style shows activity only, with no percentage, because the monitoring has no
            // known end point.
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(10, 10), Size = new Size(300, 20) });
        }
    }
}
