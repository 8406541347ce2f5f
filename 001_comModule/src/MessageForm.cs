using System.Drawing;
using System.Windows.Forms;

namespace comModule {
	/// <summary>
	/// Message window with one OK button; base of the notice and error forms (no designer resources).
	/// </summary>
	public class MessageForm : Form {
		public MessageForm(string title, string message) {
			Label label = new Label { Text = message, Location = new Point(12, 12), Size = new Size(356, 88), TextAlign = ContentAlignment.MiddleCenter };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(146, 110), Size = new Size(88, 28) };
			Text = title;
			ClientSize = new Size(380, 150);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			AcceptButton = ok;
			Controls.Add(label);
			Controls.Add(ok);
		}
	}

	/// <summary>P flow: shown while the native side holds its initialization; closing lets Program release the wait.</summary>
	public class PPowerNotice : MessageForm {
		public PPowerNotice() : base("P series", "Turn on the power of the P series unit, then press OK.") { }
	}

	/// <summary>The restored model DB file (model_db.$$$) was not found.</summary>
	public class DatabaseError : MessageForm {
		public DatabaseError() : base("Database error", "The model database could not be read.") { }
	}

	/// <summary>The adapter rewrite tool (FT_Prog) is not installed or not found, or its scan named no device.</summary>
	public class ReWriteSoftError : MessageForm {
		public ReWriteSoftError() : base("Rewrite tool error", "The cable rewrite tool (FT_Prog) was not found or could not identify the cable.\nInstall FT_Prog and try again.") { }
	}

	/// <summary>The scan found no adapter.</summary>
	public class CableError : MessageForm {
		public CableError() : base("Cable error", "No communication cable was found.\nConnect the cable and try again.") { }
	}

	/// <summary>The scan found more than one adapter.</summary>
	public class MultiCableError : MessageForm {
		public MultiCableError() : base("Cable error", "More than one communication cable is connected.\nConnect only one cable and try again.") { }
	}

	/// <summary>Programming the adapter did not report success.</summary>
	public class ReWriteError : MessageForm {
		public ReWriteError() : base("Rewrite error", "The communication cable could not be rewritten.") { }
	}
}
