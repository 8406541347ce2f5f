using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace comModule {
	/// <summary>
	/// Window showing the state of the native communication, polled from comModule.dll getCommStatus()
	/// (taken as: above 0 communicating, 0 waiting, below 0 stopped). Base of Pseries and Mseries.
	/// </summary>
	public class CommStatusForm : Form {
		private readonly Program.getCommStatus getCommStatus = NativeModule.Bind<Program.getCommStatus>("getCommStatus");
		private readonly Label statusLabel = new Label { Location = new Point(12, 40), Size = new Size(300, 24) };
		private readonly Timer pollTimer = new Timer { Interval = 500 };

		public CommStatusForm(string title) {
			Text = title;
			ClientSize = new Size(324, 110);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Controls.Add(new Label { Text = title + " communication (COM" + Program.g_comPort + ")", Location = new Point(12, 12), Size = new Size(300, 24) });
			Controls.Add(statusLabel);
			pollTimer.Tick += (sender, e) => showStatus();
			showStatus();
			pollTimer.Start();
		}

		private void showStatus() {
			int status = getCommStatus();
			statusLabel.Text = status > 0 ? "Communicating" : status == 0 ? "Waiting" : "Stopped";
		}

		protected override void Dispose(bool disposing) {
			if (disposing) pollTimer.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>P series main window: Exit (or closing) aborts the native communication and ends the process.</summary>
	public class Pseries : CommStatusForm {
		public Pseries() : base("P series") {
			Button exit = new Button { Text = "Exit", Location = new Point(232, 72), Size = new Size(80, 28) };
			exit.Click += (sender, e) => Close();
			Controls.Add(exit);
			FormClosed += (sender, e) => NativeModule.Bind<Program.abortRequest>("abortRequest")();
		}
	}

	/// <summary>M series status window, shown modeless beside selectModel.</summary>
	public class Mseries : CommStatusForm {
		public Mseries() : base("M series") { }
	}

	/// <summary>Binds exports of comModule.dll in the module folder, as Program does.</summary>
	static class NativeModule {
		public static T Bind<T>(string procName) where T : Delegate {
			IntPtr hModule = Program.LoadLibrary(Program.modulePath + @"\comModule.dll");
			return (T)Marshal.GetDelegateForFunctionPointer(Program.GetProcAddress(hModule, procName), typeof(T));
		}
	}
}
