/*
 * Shows each decodable command logged for one request as readable lines in a list box, and exports
 * those lines to a text file opened in Notepad. On load, the library's operation log manager is
 * queried with the request id and a fixed attribute list. Each history entry goes through
 * CreateLogLines, which parses the raw request into an MnetCommand and picks a Format method by
 * its HD and CM text. Each formatter maps hex operands to resource strings through the lookup
 * tables and passes the pieces to FormatLine. Entries that cannot be decoded throw and are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor {
    /// <summary>
    /// Window for the decoded history. The list box is both the display and the only source the
    /// export reads, so the exported file holds exactly what Load managed to decode.
    /// </summary>
    public class OperationHistoryForm : AbstractForm {

        /// <summary>
        /// Supplied by the constructor. Load reads the operation log manager from it outside any
        /// try, so a null library makes Load throw.
        /// </summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.MainteToolNetLibrary library;

        /// <summary>
        /// Request id handed to GetOperationLogFromTxRx. It starts empty and is replaced by the
        /// constructor.
        /// </summary>
        private string requestId = "";

        /// <summary>
        /// Used only as the base of the exported file name.
        /// </summary>
        private string monitorName = "";

        /// <summary>
        /// Filter passed to the log query. Each printed line shows the entry's own AttributeName,
        /// not these strings.
        /// </summary>
        private List<string> attributeNames = new List<string> {
            "ControlCommand",
            "PresentOperationInformation",
            "Error_Code",
            "OperationalStatus",
            "MarginForOperation",
            "ElectronicThermistorDetectionTemperature",
            "ElectronicThermistorInternalingTemperature",
            "CurrentLimit",
            "PowerLimiting",
            "ControlModeStatus",
            "FanLocking"
        };

        /// <summary>
        /// Names for operand 1 of a 4545 command. Keys are matched exactly, so letter digits must
        /// arrive in lower case as written here ("3f", "7a"). A code with no key is shown as its
        /// raw hex text.
        /// </summary>
        private Dictionary<string, string> parts110A = new Dictionary<string, string> {
            {
                "01",
                Properties.Resources.OperationHistoryForm_Parts110A_01
            },
            {
                "20",
                Properties.Resources.OperationHistoryForm_Parts110A_02
            },
            {
                "3f",
                Properties.Resources.OperationHistoryForm_Parts110A_03
            },
            {
                "63",
                Properties.Resources.OperationHistoryForm_Parts110A_04
            },
            {
                "64",
                Properties.Resources.OperationHistoryForm_Parts110A_05
            },
            {
                "65",
                Properties.Resources.OperationHistoryForm_Parts110A_06
            },
            {
                "67",
                Properties.Resources.OperationHistoryForm_Parts110A_07
            },
            {
                "70",
                Properties.Resources.OperationHistoryForm_Parts110A_08
            },
            {
                "71",
                Properties.Resources.OperationHistoryForm_Parts110A_09
            },
            {
                "7a",
                Properties.Resources.OperationHistoryForm_Parts110A_10
            },
            {
                "7c",
                Properties.Resources.OperationHistoryForm_Parts110A_11
            },
            {
                "7d",
                Properties.Resources.OperationHistoryForm_Parts110A_12
            },
            {
                "7f",
                Properties.Resources.OperationHistoryForm_Parts110A_13
            },
            {
                "80",
                Properties.Resources.OperationHistoryForm_Parts110A_14
            }
        };

        /// <summary>
        /// Names for operand 2 of a 302f command. Any other code is printed unchanged.
        /// </summary>
        private Dictionary<string, string> parts110F = new Dictionary<string, string> {
            {
                "01",
                Properties.Resources.OperationHistoryForm_Parts110F_01
            },
            {
                "20",
                Properties.Resources.OperationHistoryForm_Parts110F_02
            }
        };

        /// <summary>
        /// Names for operand 2 of a 3747 command. Keys mix cases ("7f" beside "3B" and "C3") and
        /// the lookup is case-sensitive, so "3b" would not match "3B" and would print as raw hex.
        /// </summary>
        private Dictionary<string, string> parts1119 = new Dictionary<string, string> {
            {
                "64",
                Properties.Resources.OperationHistoryForm_Parts1119_01
            },
            {
                "7f",
                Properties.Resources.OperationHistoryForm_Parts1119_02
            },
            {
                "36",
                Properties.Resources.OperationHistoryForm_Parts1119_03
            },
            {
                "37",
                Properties.Resources.OperationHistoryForm_Parts1119_04
            },
            {
                "3B",
                Properties.Resources.OperationHistoryForm_Parts1119_05
            },
            {
                "3F",
                Properties.Resources.OperationHistoryForm_Parts1119_06
            },
            {
                "40",
                Properties.Resources.OperationHistoryForm_Parts1119_07
            },
            {
                "41",
                Properties.Resources.OperationHistoryForm_Parts1119_08
            },
            {
                "4C",
                Properties.Resources.OperationHistoryForm_Parts1119_09
            },
            {
                "4D",
                Properties.Resources.OperationHistoryForm_Parts1119_10
            },
            {
                "4E",
                Properties.Resources.OperationHistoryForm_Parts1119_11
            },
            {
                "54",
                Properties.Resources.OperationHistoryForm_Parts1119_12
            },
            {
                "58",
                Properties.Resources.OperationHistoryForm_Parts1119_13
            },
            {
                "9F",
                Properties.Resources.OperationHistoryForm_Parts1119_14
            },
            {
                "C3",
                Properties.Resources.OperationHistoryForm_Parts1119_15
            },
            {
                "C4",
                Properties.Resources.OperationHistoryForm_Parts1119_16
            },
            {
                "C5",
                Properties.Resources.OperationHistoryForm_Parts1119_17
            },
            {
                "C7",
                Properties.Resources.OperationHistoryForm_Parts1119_18
            },
            {
                "CA",
                Properties.Resources.OperationHistoryForm_Parts1119_19
            },
            {
                "CB",
                Properties.Resources.OperationHistoryForm_Parts1119_20
            },
            {
                "F1",
                Properties.Resources.OperationHistoryForm_Parts1119_21
            }
        };

        /// <summary>
        /// Names for operand 2 of a 4551 command. The empty key is used when the command has fewer
        /// than two operands, because Format111B then looks up "".
        /// </summary>
        private Dictionary<string, string> parts111B = new Dictionary<string, string> {
            {
                "",
                Properties.Resources.OperationHistoryForm_Parts111B_01
            },
            {
                "01",
                Properties.Resources.OperationHistoryForm_Parts111B_02
            },
            {
                "20",
                Properties.Resources.OperationHistoryForm_Parts111B_03
            },
            {
                "3f",
                Properties.Resources.OperationHistoryForm_Parts111B_04
            }
        };

        /// <summary>
        /// State text for operand 3 of a 4553 command. "01" and "20" share a string, as do "3f" and
        /// "63". "67" maps to the same string Format1123 uses as its fallback, so an unlisted code
        /// reads like "67".
        /// </summary>
        private Dictionary<string, string> state1123 = new Dictionary<string, string> {
            {
                "",
                Properties.Resources.OperationHistoryForm_State1123_01
            },
            {
                "01",
                Properties.Resources.OperationHistoryForm_State1123_02
            },
            {
                "20",
                Properties.Resources.OperationHistoryForm_State1123_02
            },
            {
                "3f",
                Properties.Resources.OperationHistoryForm_State1123_03
            },
            {
                "63",
                Properties.Resources.OperationHistoryForm_State1123_03
            },
            {
                "64",
                Properties.Resources.OperationHistoryForm_State1123_04
            },
            {
                "65",
                Properties.Resources.OperationHistoryForm_State1123_05
            },
            {
                "67",
                Properties.Resources.OperationHistoryForm_State1123_06
            }
        };


        /// <summary>
        /// Bit-name tables for a 7f30 command, keyed by operand number: bit i of operand 4, 5 or 6
        /// selects element i. Operands 4 and 5 have eight names each. Operand 6 has five, so its
        /// bits 5 to 7 name nothing.
        /// </summary>
        private Dictionary<int, string[]> parts117F = new Dictionary<int, string[]> {
            {
                4,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_01,
                    Properties.Resources.OperationHistoryForm_Parts117F_02,
                    Properties.Resources.OperationHistoryForm_Parts117F_03,
                    Properties.Resources.OperationHistoryForm_Parts117F_04,
                    Properties.Resources.OperationHistoryForm_Parts117F_05,
                    Properties.Resources.OperationHistoryForm_Parts117F_06,
                    Properties.Resources.OperationHistoryForm_Parts117F_07,
                    Properties.Resources.OperationHistoryForm_Parts117F_08
                }
            },
            {
                5,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_09,
                    Properties.Resources.OperationHistoryForm_Parts117F_10,
                    Properties.Resources.OperationHistoryForm_Parts117F_11,
                    Properties.Resources.OperationHistoryForm_Parts117F_12,
                    Properties.Resources.OperationHistoryForm_Parts117F_13,
                    Properties.Resources.OperationHistoryForm_Parts117F_14,
                    Properties.Resources.OperationHistoryForm_Parts117F_15,
                    Properties.Resources.OperationHistoryForm_Parts117F_16
                }
            },
            {
                6,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_17,
                    Properties.Resources.OperationHistoryForm_Parts117F_18,
                    Properties.Resources.OperationHistoryForm_Parts117F_19,
                    Properties.Resources.OperationHistoryForm_Parts117F_20,
                    Properties.Resources.OperationHistoryForm_Parts117F_21
                }
            }
        };

        /// <summary>
        /// State lookup for a 7f30 command, keyed by the operand that carries the state bits. Each
        /// array is a parts117F table with a unit suffix appended, in the same order, so a name's
        /// index equals its bit number. Operand-4 names with Unit1, Unit2 and Unit3 sit under 7, 9
        /// and 11; operand-5 names under 8, 10 and 12; operand-6 names, unsuffixed, under 13.
        /// </summary>
        private Dictionary<int, string[]> unitParts117F = new Dictionary<int, string[]> {
            {
                7,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_01 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_02 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_03 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_04 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_05 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_06 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_07 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_08 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1
                }
            },
            {
                8,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_09 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_10 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_11 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_12 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_13 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_14 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_15 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1,
                    Properties.Resources.OperationHistoryForm_Parts117F_16 + Properties.Resources.OperationHistoryForm_Parts117F_Unit1
                }
            },
            {
                9,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_01 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_02 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_03 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_04 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_05 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_06 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_07 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_08 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2
                }
            },
            {
                10,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_09 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_10 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_11 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_12 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_13 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_14 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_15 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2,
                    Properties.Resources.OperationHistoryForm_Parts117F_16 + Properties.Resources.OperationHistoryForm_Parts117F_Unit2
                }
            },
            {
                11,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_01 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_02 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_03 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_04 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_05 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_06 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_07 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_08 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3
                }
            },
            {
                12,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_09 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_10 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_11 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_12 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_13 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_14 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_15 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3,
                    Properties.Resources.OperationHistoryForm_Parts117F_16 + Properties.Resources.OperationHistoryForm_Parts117F_Unit3
                }
            },
            {
                13,
                new [] { 
                    Properties.Resources.OperationHistoryForm_Parts117F_17,
                    Properties.Resources.OperationHistoryForm_Parts117F_18,
                    Properties.Resources.OperationHistoryForm_Parts117F_19,
                    Properties.Resources.OperationHistoryForm_Parts117F_20,
                    Properties.Resources.OperationHistoryForm_Parts117F_21
                }
            }
        };

        /// <summary>
        /// Designer container. InitializeComponent leaves it null, and Dispose only releases it
        /// when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonClose;

        private System.Windows.Forms.Button buttonExport;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Panel panel3;

        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// Load fills it with formatted lines, and ButtonExport_Click writes its items out in
        /// display order.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;

        private System.Windows.Forms.GroupBox groupBox1;


        public OperationHistoryForm(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MainteToolNetLibrary lib, string reqID, string monitorName) {
            // Controls are created before anything else so the Load handler can use listBox1.
            // Nothing is queried until the Load event fires.
            this.InitializeComponent();
            this.library = lib;
            this.requestId = reqID;
            this.monitorName = monitorName;
        }


        /// <summary>
        /// Fills the list for requestId. Each entry is formatted in its own try, so one entry that
        /// throws (an unknown HD+CM, a 7f30 with no set bit, a bad hex operand) is dropped and the
        /// rest still appear. The query itself sits outside the try, so its failure propagates.
        /// </summary>
        private void OperationHistoryForm_Load(object sender, EventArgs e) {
            // Clearing first makes a repeated load replace the lines rather than append to them.
            this.listBox1.Items.Clear();
            foreach (var operationLogHistory in this.library.OperationLogMng.GetOperationLogFromTxRx(this.requestId, this.attributeNames)) {
                try {
                    foreach (var item in this.CreateLogLines(operationLogHistory)) {
                        this.listBox1.Items.Add(item);
                    }
                } catch {
                }
            }
        }


        private void ButtonExport_Click(object sender, EventArgs e) {
            // Export folder is TempFile beside the executing assembly. CreateDirectory does
            // nothing if the folder already exists.
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "TempFile");
            System.IO.Directory.CreateDirectory(path);
            // Asks the helper for an unused name in that folder. The lambda returns the monitor
            // name unchanged for n = 0, and otherwise appends an underscore and n padded to three
            // digits: n = 7 on "Monitor" gives "Monitor_007". The helper receives ".log" as its
            // extension list.
            string text = MainteAppliCommon.CreateUniqueFileName(path, this.monitorName, (string arg, int n) => (n != 0) ? arg + "_" + n.ToString().PadLeft(3, '0') : arg, new List<string>
            {
                    ".log"
            });
            // The file written is that name with ".txt" appended.
            string path2 = Path.Combine(path, text + ".txt");
            // With append set to false, an existing file of this name is overwritten. The text is
            // encoded as Shift_JIS.
            using (System.IO.StreamWriter streamWriter = new StreamWriter(path2, false, Encoding.GetEncoding("shift_jis"))) {
                var enumerator = this.listBox1.Items.GetEnumerator();
                {
                    while (enumerator.MoveNext()) {
                        object obj = enumerator.Current;
                        // WriteLine(object) writes each item's string form, one line per list
                        // entry.
                        streamWriter.WriteLine(obj);
                    }
                }
                streamWriter.Close();
                streamWriter.Dispose();
            }
            // Opens the written file in Notepad. The full path is quoted so spaces in the folder
            // do not split the argument.
            Process.Start("notepad", "\"" + Path.GetFullPath(path2) + "\"");
        }


        private void ButtonClose_Click(object sender, EventArgs e) {
            Close();
        }


        /// <summary>
        /// Turns one history entry into display lines. The date is formatted with a resource format
        /// string. The string concatenation of HD and CM selects the formatter, and every branch
        /// yields one line except 7f30, which can yield several.
        /// </summary>
        private List<string> CreateLogLines(Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationLogHistory history) {
            string text = history.Date.ToString(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_DateTimeFormat);
            var mnetCommand = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommand(history.Request);
            var array = new List<string>();
            if (mnetCommand.HD + mnetCommand.CM == "4545") {
                array.Add(this.Format110A(mnetCommand, text, history.AttributeName, history.UnitAdrs));
            } else if (mnetCommand.HD + mnetCommand.CM == "302f") {
                array.Add(this.Format110F(mnetCommand, text, history.AttributeName, history.UnitAdrs));
            } else if (mnetCommand.HD + mnetCommand.CM == "3747") {
                array.Add(this.Format1119(mnetCommand, text, history.AttributeName, history.UnitAdrs));
            } else if (mnetCommand.HD + mnetCommand.CM == "4550") {
                array.Add(this.Format111A(mnetCommand, text, history.AttributeName, history.UnitAdrs));
            } else if (mnetCommand.HD + mnetCommand.CM == "4551") {
                array.Add(this.Format111B(mnetCommand, text, history.AttributeName, history.UnitAdrs));
            } else if (mnetCommand.HD + mnetCommand.CM == "4553") {
                array.Add(this.Format1123(mnetCommand, text, history.AttributeName, history.UnitAdrs));
            } else if (mnetCommand.HD + mnetCommand.CM == "4566") {
                array.Add(this.Format1166(mnetCommand, text, history.AttributeName, history.UnitAdrs));
            } else if (mnetCommand.HD + mnetCommand.CM == "7f30") {
                array.AddRange(this.Format117F(mnetCommand, text, history.AttributeName, history.UnitAdrs));
            } else {
                // Load catches this and skips the entry.
                throw new Exception();
            }
            return array;
        }


        /// <summary>
        /// Formats a 4545 entry. The name comes from operand 1 via parts110A. In control mode the
        /// value is built from operands 3 and 4 and suffixed with State110A.
        /// </summary>
        private string Format110A(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommand command, string date, string attributeName, int unitAddress) {
            // Throughout the formatters, OP[n] is read only after checking OpCount >= n. A missing
            // operand gives an empty key here.
            string text = (command.OP.OpCount >= 1) ? command.OP[1] : "";
            if (this.parts110A.Keys.Contains(text)) {
                text = this.parts110A[text];
            }
            bool isControlMode = true;
            // Control mode holds when GetBit at position 7 returns zero. Operand 5 is checked when
            // present, otherwise operand 3. With fewer than three operands, the entry counts as
            // control mode.
            if (command.OP.OpCount >= 5) {
                isControlMode = (command.OP.GetBit(5, 7) == 0);
            } else {
                if (command.OP.OpCount >= 3) {
                    isControlMode = (command.OP.GetBit(3, 7) == 0);
                }
            }
            string text2 = "";
            if (isControlMode && command.OP.OpCount >= 4) {
                // Masking with 127 clears the top bit of operand 3, and the result is written in
                // upper-case hex: "82" becomes 2, written "2".
                string str = (Convert.ToInt32(command.OP[3], 16) & 127).ToString("X");
                int i;
                // Joining with operand 4 and parsing as decimal drops leading zeros: "2" + "50"
                // shows 250, and "0" + "05" shows 5. If operand 4 holds hex letters, as in "2" +
                // "5A", the text "25A" is kept as is.
                if (int.TryParse(str + command.OP[4], out i)) {
                    text2 = i.ToString();
                } else {
                    text2 = str + command.OP[4];
                }
                text2 += Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_State110A;
            }
            return this.FormatLine(date, attributeName, unitAddress, text, text2, isControlMode);
        }


        /// <summary>
        /// Formats a 302f entry. The name comes from operand 2 via parts110F. In control mode the
        /// value is operands 4 and 5 joined, shown as a decimal number when int.TryParse accepts
        /// the text.
        /// </summary>
        private string Format110F(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommand command, string date, string attributeName, int unitAddress) {
            string text = (command.OP.OpCount >= 2) ? command.OP[2] : "";
            if (this.parts110F.Keys.Contains(text)) {
                text = this.parts110F[text];
            }
            // Control mode holds when the 0x80 bit of operand 1, read as hex, is clear: "7F" gives
            // control mode, "80" does not. A missing operand 1 counts as control mode.
            bool isControlMode = (command.OP.OpCount >= 1) ? ((Convert.ToInt32(command.OP[1], 16) & 128) == 0) : true;
            string text2 = "";
            // The value needs five operands. With fewer, a control-mode line carries an empty
            // state.
            if (isControlMode && command.OP.OpCount >= 5) {
                int i;
                if (int.TryParse(command.OP[4] + command.OP[5], out i)) {
                    text2 = i.ToString();
                } else {
                    text2 = command.OP[4] + command.OP[5];
                }
                text2 += Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_State110F;
            }
            return this.FormatLine(date, attributeName, unitAddress, text, text2, isControlMode);
        }


        /// <summary>
        /// Formats a 3747 entry. The name comes from operand 2 via parts1119. Control mode means
        /// operand 1 is not the text "00". The state is operand 3 converted from hex to decimal
        /// with no suffix, so "1E" shows 30.
        /// </summary>
        private string Format1119(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommand command, string date, string attributeName, int unitAddress) {
            string text = (command.OP.OpCount >= 2) ? command.OP[2] : "";
            if (this.parts1119.Keys.Contains(text)) {
                text = this.parts1119[text];
            }
            bool isControlMode = (command.OP.OpCount >= 1) ? (command.OP[1].Equals("00") == false) : true;
            string text2 = "";
            if (isControlMode && command.OP.OpCount >= 3) {
                text2 = Convert.ToInt32(command.OP[3], 16).ToString();
            }
            return this.FormatLine(date, attributeName, unitAddress, text, text2, isControlMode);
        }


        /// <summary>
        /// Formats a 4550 entry with a fixed name. Control mode comes from the 0x80 bit of operand
        /// 1. The value is operands 3 and 4 joined and parsed as in Format110A, but without
        /// masking.
        /// </summary>
        private string Format111A(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommand command, string date, string attributeName, int unitAddress) {
            string text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_Parts111A;
            bool isControlMode = (command.OP.OpCount >= 1) ? ((Convert.ToInt32(command.OP[1], 16) & 128) == 0) : true;
            string text2 = "";
            if (isControlMode && command.OP.OpCount >= 4) {
                int i;
                if (int.TryParse(command.OP[3] + command.OP[4], out i)) {
                    text2 = i.ToString();
                } else {
                    text2 = command.OP[3] + command.OP[4];
                }
                text2 += Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_State111A;
            }
            return this.FormatLine(date, attributeName, unitAddress, text, text2, isControlMode);
        }


        /// <summary>
        /// Formats a 4551 entry with the layout of Format110F: name in operand 2, flag in operand
        /// 1, value in operands 4 and 5. It uses its own name table and suffix.
        /// </summary>
        private string Format111B(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommand command, string date, string attributeName, int unitAddress) {
            string text = (command.OP.OpCount >= 2) ? command.OP[2] : "";
            if (this.parts111B.Keys.Contains(text)) {
                text = this.parts111B[text];
            }
            bool isControlMode = (command.OP.OpCount >= 1) ? ((Convert.ToInt32(command.OP[1], 16) & 128) == 0) : true;
            string text2 = "";
            if (isControlMode && command.OP.OpCount >= 5) {
                int i;
                if (int.TryParse(command.OP[4] + command.OP[5], out i)) {
                    text2 = i.ToString();
                } else {
                    text2 = command.OP[4] + command.OP[5];
                }
                text2 += Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_State111B;
            }
            return this.FormatLine(date, attributeName, unitAddress, text, text2, isControlMode);
        }


        /// <summary>
        /// Formats a 4553 entry with a fixed name. Control mode means operand 1 is not "00".
        /// </summary>
        private string Format1123(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommand command, string date, string attributeName, int unitAddress) {
            string text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_Parts1123;
            bool isControlMode = (command.OP.OpCount >= 1) ? (command.OP[1].Equals("00") == false) : true;
            string text2 = "";
            if (isControlMode && command.OP.OpCount >= 3) {
                // Fallback for codes missing from state1123. Matching is exact, so "3F" would miss
                // the "3f" key and show this text.
                text2 = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_State1123_06;
                if (this.state1123.Keys.Contains(command.OP[3])) {
                    text2 = this.state1123[command.OP[3]];
                }
            }
            return this.FormatLine(date, attributeName, unitAddress, text, text2, isControlMode);
        }


        /// <summary>
        /// Formats a 4566 entry, whose flag sits last. Control mode holds unless operand 5 is "00",
        /// and is assumed when there are fewer than five operands. The value is operands 1 and 2
        /// joined: "01" + "20" shows 120.
        /// </summary>
        private string Format1166(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommand command, string date, string attributeName, int unitAddress) {
            string text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_Parts1166;
            bool isControlMode = (command.OP.OpCount >= 5) ? (command.OP[5].Equals("00") == false) : true;
            string text2 = "";
            if (isControlMode && command.OP.OpCount >= 2) {
                int i;
                if (int.TryParse(command.OP[1] + command.OP[2], out i)) {
                    text2 = i.ToString();
                } else {
                    text2 = command.OP[1] + command.OP[2];
                }
                text2 += Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_State1166;
            }
            return this.FormatLine(date, attributeName, unitAddress, text, text2, isControlMode);
        }


        /// <summary>
        /// Formats a 7f30 entry as one line per selected name. With control mode, each line's state
        /// is a bit in the state operand that unitParts117F assigns to that name.
        /// </summary>
        private List<string> Format117F(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommand command, string date, string attributeName, int unitAddress) {
            List<string> list = new List<string>();
            foreach (var current in this.parts117F) {
                // An operand beyond OpCount is skipped, so a short command contributes names only
                // from the operands it has.
                if (command.OP.OpCount >= current.Key) {
                    int num = Convert.ToInt32(command.OP[current.Key], 16);
                    int num2 = 0;
                    string[] value = current.Value;
                    foreach (string item in value) {
                        // Bit num2 selects the num2-th name. For example, operand 4 "05" sets bits
                        // 0 and 2, giving names 01 and 03; each is added with Unit1, Unit2 and
                        // Unit3, six lines in all. Names from operand 6 are added once,
                        // unsuffixed.
                        if ((num & 1 << num2) != 0) {
                            if (current.Key != 6) {
                                list.Add(item + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_Parts117F_Unit1);
                                list.Add(item + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_Parts117F_Unit2);
                                list.Add(item + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_Parts117F_Unit3);
                            } else  {
                                list.Add(item);
                            }
                        }
                        num2++;
                    }
                }
            }
            // No set bit leaves nothing to show. Throwing makes Load skip the entry.
            if (list.Count == 0) {
                throw new Exception();
            }
            // At least one operand from 4 upward was read to get here, so OP[3] exists without a
            // count check. Control mode means it is not "00".
            bool isControlMode = command.OP[3].Equals("00") == false;
            var list2 = new List<string>();
            using (var enumerator2 = list.GetEnumerator()) {
                while (enumerator2.MoveNext()) {
                    var parts = enumerator2.Current;
                    string text = "";
                    if (isControlMode) {
                        // Finds the array that holds this exact name, which gives both the state
                        // operand and the bit. Name 01 with Unit2 sits at index 0 under key 9, so
                        // bit 0 of operand 9 decides its state.
                        var keyValue = unitParts117F.First(n => n.Value.Any(x => x.Equals(parts)));
                        int key = keyValue.Key;
                        // If that state operand is missing, the line keeps an empty state even in
                        // control mode.
                        if (command.OP.OpCount >= key) {
                            int num3 = Convert.ToInt32(command.OP[key], 16);
                            int num4 = Array.IndexOf(keyValue.Value, parts);
                            // A set bit selects State117F_01; a clear bit selects State117F_02.
                            text = ((num3 & 1 << num4) != 0) ? Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_State117F_01 : Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_State117F_02;
                        }
                    }
                    list2.Add(
                        this.FormatLine(date, attributeName, unitAddress, parts, text, isControlMode)
                        );
                }
            }
            return list2;
        }


        /// <summary>
        /// Builds one output line. Release entries use ReleaseStringFormat with date, attribute
        /// name, unit address and name, and drop the state. Control-mode entries use
        /// FixStringFormat with the state as a fifth argument. The formats may refer to at most
        /// {0}–{3} and {0}–{4} respectively, or string.Format throws.
        /// </summary>
        private string FormatLine(string date, string attributeName, int unitAddress, string parts, string state, bool isControlMode) {
            if (!isControlMode) {
                return string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_ReleaseStringFormat, new object[]
                {
                        date,
                        attributeName,
                        unitAddress.ToString(),
                        parts
                });
            }
            return string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationHistoryForm_FixStringFormat, new object[]
            {
                    date,
                    attributeName,
                    unitAddress.ToString(),
                    parts,
                    state
            });
        }


        /// <summary>
        /// Disposes the designer container when it is set, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the layout: a label panel, a list panel and a button panel, with sizes, text and
        /// placement applied from the form's resources. Layout is suspended while the controls are
        /// configured and the Click and Load handlers are wired, then resumed last. The order of
        /// Controls.Add sets z-order, which decides placement of any docked panels.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(OperationHistoryForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.groupBox1);
            componentResourceManager.ApplyResources(this.panel1, "Panel1");
            this.panel1.Name = "Panel1";
            this.groupBox1.Controls.Add(this.label1);
            componentResourceManager.ApplyResources(this.groupBox1, "GroupBox1");
            this.groupBox1.Name = "GroupBox1";
            this.groupBox1.TabStop = false;
            componentResourceManager.ApplyResources(this.label1, "Label1");
            this.label1.Name = "Label1";
            componentResourceManager.ApplyResources(this.buttonExport, "rROperationHistory_EXEL");
            this.buttonExport.Name = "rROperationHistory_EXEL";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.ButtonExport_Click);
            componentResourceManager.ApplyResources(this.buttonClose, "ButtonClose");
            this.buttonClose.Name = "ButtonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            this.panel3.Controls.Add(this.buttonExport);
            this.panel3.Controls.Add(this.buttonClose);
            componentResourceManager.ApplyResources(this.panel3, "Panel3");
            this.panel3.Name = "Panel3";
            this.panel2.Controls.Add(this.groupBox2);
            componentResourceManager.ApplyResources(this.panel2, "Panel2");
            this.panel2.Name = "Panel2";
            componentResourceManager.ApplyResources(this.groupBox2, "GroupBox2");
            this.groupBox2.Controls.Add(this.listBox1);
            this.groupBox2.Name = "GroupBox2";
            this.groupBox2.TabStop = false;
            componentResourceManager.ApplyResources(this.listBox1, "ListBox1");
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Name = "ListBox1";
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            componentResourceManager.ApplyResources(this, "$this");
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel3);
            base.Name = "OperationHistoryForm";
            this.ShowInTaskbar = true;
            base.Load += new System.EventHandler(this.OperationHistoryForm_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
