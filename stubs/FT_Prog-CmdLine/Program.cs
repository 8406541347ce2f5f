// Stand-in for FTDI's FT_Prog-CmdLine.exe (EEPROM programming of the USB serial adapter), as comModule's execFT_Prog uses it.
// Simulated adapters: one FT_EEPROM XML file per connected adapter (its EEPROM contents) in the folder named by the
// environment variable FT_PROG_SIM_DIR, default "adapters" beside this exe; device n is the n-th file by name.
// A read-only file is an adapter whose EEPROM is write protected.
// "scan" as argument lists the adapters; without arguments the commands come from standard input:
// SCAN, PROG <n> <template xml> (checks the template and writes it to adapter n), CYCL <n>, EXIT.
using System;
using System.IO;
using System.Linq;
using System.Xml;

namespace FT_Prog_CmdLine {
	static class Program {
		static string[] adapters;

		static int Main(string[] args) {
			string folder = Environment.GetEnvironmentVariable("FT_PROG_SIM_DIR") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adapters");
			adapters = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.Ordinal).ToArray() : new string[0];
			string[] words = (args.Length > 0 ? string.Join(" ", args) : Console.In.ReadToEnd()).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			bool ok = true;
			for (int i = 0; i < words.Length; i++) {
				switch (words[i].ToUpperInvariant()) {
					case "SCAN":
						Scan();
						break;
					case "PROG":
						ok &= i + 2 < words.Length && Prog(words[++i], words[++i]);
						break;
					case "CYCL":
						Console.WriteLine(i + 1 < words.Length ? "Device " + words[++i] + " cycled" : "CYCL needs a device number");
						break;
					case "EXIT":
						return ok ? 0 : 1;
					default:
						Console.WriteLine("Unknown command: " + words[i]);
						ok = false;
						break;
				}
			}
			return ok ? 0 : 1;
		}

		static void Scan() {
			if (adapters.Length == 0) {
				Console.WriteLine("No devices found");
				return;
			}
			Console.WriteLine(adapters.Length + " device(s) found");
			for (int n = 0; n < adapters.Length; n++) {
				XmlDocument eeprom = Load(adapters[n]);
				Console.WriteLine("Device " + n + ": " + Text(eeprom, "/FT_EEPROM/Chip_Details/Type") + ", " + Text(eeprom, "//Product_Description"));
			}
		}

		static bool Prog(string device, string templateFile) {
			string error = null;
			int n;
			try {
				if (!int.TryParse(device, out n) || n < 0 || n >= adapters.Length) error = "no such device";
				else if (!File.Exists(templateFile)) error = "template not found: " + templateFile;
				else {
					XmlDocument template = Load(templateFile);
					if (template.DocumentElement.Name != "FT_EEPROM") error = "not an FT_EEPROM template";
					else if (Text(template, "/FT_EEPROM/Chip_Details/Type") != Text(Load(adapters[n]), "/FT_EEPROM/Chip_Details/Type")) error = "template is for another chip type";
					else if ((File.GetAttributes(adapters[n]) & FileAttributes.ReadOnly) != 0) error = "EEPROM is write protected";
					else template.Save(adapters[n]);
				}
			}
			catch (Exception e) when (e is XmlException || e is IOException) {
				error = e.Message;
			}
			Console.WriteLine(error == null ? "Device " + device + " programmed successfully!" : "Failed to program device " + device + ": " + error);
			return error == null;
		}

		static XmlDocument Load(string file) {
			XmlDocument document = new XmlDocument();
			document.Load(file);
			return document;
		}

		static string Text(XmlDocument document, string xpath) {
			return document.SelectSingleNode(xpath)?.InnerText.Trim() ?? "";
		}
	}
}
