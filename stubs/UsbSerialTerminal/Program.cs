// Stand-in for the USB serial converter's terminal program (hh_terminal_v1_00.exe), outside code that is not in the tree.
// The main program starts it from <program folder>/IsItToUseANoIppo with one argument: the series prefix followed by the COM port
// number (UsbSerialConversionMain.RunConversionApp). It shows a window naming the port it was given and ends when that window is closed.
using System;
using System.Windows.Forms;

namespace UsbSerialTerminal
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			string argument = args.Length > 0 ? args[0] : "";
			// The port number is the argument's trailing digits; what stands before them is the series prefix.
			int start = argument.Length;
			while (start > 0 && char.IsDigit(argument[start - 1])) start--;
			string port = start < argument.Length ? "COM" + argument.Substring(start) : "";
			var form = new Form { Text = "hh_terminal " + port, Width = 360, Height = 120 };
			form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = "Series: " + argument.Substring(0, start) + "\nPort: " + port });
			Application.Run(form);
		}
	}
}
