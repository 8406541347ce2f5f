using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Xunit;
using static MaintenanceTool.Tests.FormDriver;
using ChillerCompMonitor = Selvaro.Framework.MaintenanceTool.MtNetLibrary.ChillerCompMonitor;
using ChillerCompMonitorModel = Selvaro.Framework.MaintenanceTool.MtNetLibrary.ChillerCompMonitorModel;
using ValteFenForms = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen.Forms;
using Res = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources;

namespace MaintenanceTool.Tests.Offline
{
    /// <summary>The offline window's jobs on a stored monitoring, from the mode selection's Offline page behind the edition's
    /// authentication. The list query stays empty (its type and sort texts are hidden), so each test puts the row into the grid
    /// as LoadList does.</summary>
    public class OfflineWindowTests : IDisposable
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);
        private static bool started;
        private readonly List<string> messages = new List<string>();

        public OfflineWindowTests()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            if (!started)
            {
                StartToOfflineMode();
                started = true;
            }
        }

        public void Dispose() => Application.UseWaitCursor = false;

        [Fact]
        public void ToolbarAndMenuHoldTheControlsTheEditionAllows()
        {
            string[] buttons = null, items = null;
            RunOffline(null, form =>
            {
                buttons = ToolStrip(form).Items.Cast<ToolStripItem>().Select(item => item.Name).ToArray();
                items = form.Grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Name).ToArray();
            });

            // This edition (Simple) answers false to graph and FX initial setting; text conversion, mail (for an administrator, root
            // here) and AHC initial setting are on.
            Assert.False(MainProcess.FunctionBehavior.IFunctionOfflineMain.CanGraph());
            Assert.False(MainProcess.FunctionBehavior.IFunctionOfflineMain.CanFXInitializeSetting());
            Assert.Equal(new[] { "Monitor", "Edit", "Delete", "TextConvert", "Mail", "AHCInitializeSetting", "Exit" }, buttons.Select(name => name.Substring("toolStripButton".Length)));
            Assert.Equal(buttons.Select(name => name.Substring("toolStripButton".Length)), items.Select(name => name.Substring("menuItem".Length)));
        }

        [Fact]
        public void OpenGoesThroughTheOfflineEntryAndReportsTheMissingMonitorTable()
        {
            string id = StoreMonitoring("open");

            RunOffline(id, form => Press(form, "Monitor"));

            // The unit's monitor table is not in the tree: the offline entry asks about the unit, then finds no unit to show.
            Assert.Equal(Res.MonitorMain_002, messages.Last());
            Assert.False(MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode);
        }

        [Fact]
        public void DeleteRemovesTheMonitoringWithItsUnitsAndRecords()
        {
            string id = StoreMonitoring("delete");
            int rows = -1;

            RunOffline(id, form => { Press(form, "Delete"); rows = form.Grid.Rows.Count; });

            Assert.Equal(0, rows);
            Assert.Null(Db().MonitorInfo.Get(id));
            Assert.Empty(Db().UnitInfo.Get(id));
            Assert.False(Db().TxRxData.Exists(id));
        }

        [Fact]
        public void EditStoresNameAndCommentAndRefusesANameAnotherMonitoringHas()
        {
            // The main database outlives the run: the names are this run's own.
            string taken = "taken" + Guid.NewGuid().ToString("N"), renamed = "renamed" + Guid.NewGuid().ToString("N");
            string id = StoreMonitoring("edit");
            StoreMonitoring(taken);
            object shownName = null;

            RunOffline(id, form =>
            {
                Answer<EditMonitorDataInformationForm>(dialog =>
                {
                    // The refused name keeps the dialog open.
                    SetText(dialog, "_txtName", taken);
                    Button(dialog, "_btnSetting").PerformClick();
                    SetText(dialog, "_txtName", renamed);
                    SetText(dialog, "_txtComment", "checked");
                    Button(dialog, "_btnSetting").PerformClick();
                    if (dialog.Visible) dialog.Close();
                });
                Press(form, "Edit");
                shownName = form.Grid.Rows[0].Cells[0].Value;
            });

            Assert.Equal(new[] { Res.EditMonitorDataInfomationForm_002 }, messages);
            Assert.Equal((renamed, "checked"), (Db().MonitorInfo.Get(id).MonitorName, Db().MonitorInfo.Get(id).Comment));
            Assert.Equal(renamed, shownName);
        }

        [Fact]
        public void TextConversionAsksTheFolderAndConvertsTheSelectedMonitoring()
        {
            string id = StoreMonitoring("convert");
            string folder = Path.Combine(Path.GetTempPath(), "offline-convert" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            bool asked = false;

            RunOffline(id, form =>
            {
                Answer<Form>(dialog =>
                {
                    var browser = (FolderBrowserDialog)dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    browser.SelectedPath = folder;
                    asked = true;
                    dialog.DialogResult = DialogResult.OK;
                }, "DialogForm");
                Press(form, "TextConvert");
            });

            // No unit of the stored monitoring has a monitor table here, so nothing is written and the conversion completes.
            Assert.True(asked);
            Assert.Equal(new[] { Res.OfflineMainForm_Message_Output_Complete }, messages);
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void AHCInitialSettingOpensTheOfflineSettingScreenWithEmptyConnectionSlots()
        {
            string[] tabs = null, choices = null;
            RunOffline(null, form =>
            {
                Answer<Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC.AHCInitializeSettingOfflineForm>(dialog =>
                {
                    tabs = dialog.Controls.Find("initialSettingTabControl", true).Cast<TabControl>().Single().TabPages.Cast<TabPage>().Select(page => page.Name).ToArray();
                    choices = dialog.Controls.Find("attributeComboBox", true).Select(box => ((ComboBox)box).SelectedItem?.ToString()).ToArray();
                    // as after the close button's question
                    dialog.BeginInvoke(new Action(dialog.Close));
                });
                Press(form, "AHCInitializeSetting");
            });

            // No unit is read or written: the five connection slots start empty ("choose"), to be filled or loaded from a file, and the
            // screen closes without an error about the empty (disabled) address boxes.
            Assert.Equal(new[] { "tabConnectionSetting", "tabIOPortSetting", "tabIODataSetting" }, tabs);
            Assert.Equal(Enumerable.Repeat(AttributeCodes.Choice.ToString(), 5), choices);
            Assert.Empty(messages);
        }

        [Fact]
        public void MailCheckReceivesTheMailsOfThePopServerAndReportsAWrongPassword()
        {
            using (var pop = new PopServer("tool", "secret", 2))
            {
                G50Infomation info = MainProcess.mtNetLibrary.OpeMode.G50Info;
                info.PopServer = "127.0.0.1";
                info.PopUser = "tool";
                info.PopPassword = "secret";
                RunOffline(null, form => Press(form, "Mail"));
                info.PopPassword = "wrong";
                RunOffline(null, form => Press(form, "Mail"));

                Assert.Equal(Res.OfflineMainForm_Message_RecvMailComplete, messages[0]);
                Assert.StartsWith(Res.OfflineMainForm_Message_RecvMailError + Environment.NewLine, messages[1]);
                Assert.Equal(2, messages.Count);
                Assert.Contains("retr=2/", pop.Log("retr="));
            }
        }

        /// <summary>
        /// The Normal edition's offline window offers the chiller compressor status monitor (its answer is yes there; Simple answers
        /// no): the button lists the chiller compressor runs stored in the main database, each with its request ID and comment.
        /// </summary>
        [Fact]
        public void NormalEditionListsTheStoredChillerCompressorRuns()
        {
            string id = "CH" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var run = new ChillerCompMonitorModel(0) { RequestId = id, MonitorDate = new DateTime(2026, 5, 1, 10, 0, 0), Comment = "chiller run" };
            run.Records.Add(new ChillerCompMonitorRecord { Address = 51, Attribute = "83", Comp1TotalTime = "1200" });
            new ChillerCompMonitor(MainProcess.mtNetLibrary).StoreDataBase(run);
            FunctionBehavior behavior = MainProcess.FunctionBehavior;
            IFunctionOfflineMain edition = behavior.IFunctionOfflineMain;
            behavior.IFunctionOfflineMain = new FunctionOfflineMainForeignNormal(behavior.Options);
            string[][] rows = null;
            try
            {
                RunOffline(null, form =>
                {
                    Answer<CompMonitorListForm>(list =>
                    {
                        // Each row shows date and comment and keeps its request ID (the date's format is a hidden text).
                        rows = list.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                            .Select(row => new[] { (string)row.Tag, (string)row.Cells[1].Value }).ToArray();
                        Button(list, "ExitButton").PerformClick();
                    });
                    Press(form, "ChillerCompMonitor");
                });
            }
            finally
            {
                behavior.IFunctionOfflineMain = edition;
            }

            Assert.NotNull(rows);
            Assert.Contains(new[] { id, "chiller run" }, rows);
        }

        /// <summary>
        /// Delete in the Normal edition's chiller compressor run list with the selection cleared (a ctrl-click on the selected row)
        /// does nothing: no run is asked about or deleted and the list stays as it was.
        /// </summary>
        [Fact]
        public void DeleteWithNoChillerCompressorRunSelectedLeavesTheList()
        {
            string id = "CH" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var run = new ChillerCompMonitorModel(0) { RequestId = id, MonitorDate = new DateTime(2026, 5, 2, 10, 0, 0), Comment = "kept run" };
            run.Records.Add(new ChillerCompMonitorRecord { Address = 51, Attribute = "83", Comp1TotalTime = "1200" });
            new ChillerCompMonitor(MainProcess.mtNetLibrary).StoreDataBase(run);
            FunctionBehavior behavior = MainProcess.FunctionBehavior;
            IFunctionOfflineMain edition = behavior.IFunctionOfflineMain;
            behavior.IFunctionOfflineMain = new FunctionOfflineMainForeignNormal(behavior.Options);
            Exception error = null;
            string[] ids = null;
            try
            {
                RunOffline(null, form =>
                {
                    Answer<CompMonitorListForm>(list =>
                    {
                        DataGridView grid = list.Controls.OfType<DataGridView>().Single();
                        try
                        {
                            grid.ClearSelection();
                            Button(list, "DeleteButton").PerformClick();
                        }
                        catch (Exception e)
                        {
                            error = e;
                        }
                        ids = grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Tag).ToArray();
                        Button(list, "ExitButton").PerformClick();
                    });
                    Press(form, "ChillerCompMonitor");
                });
            }
            finally
            {
                behavior.IFunctionOfflineMain = edition;
            }

            Assert.Null(error);
            Assert.Empty(messages);
            Assert.Contains(id, ids);
        }

        /// <summary>The ValteFen uploader as MainProcess.RunValteFenUploader starts it, against its service's stand-in at the setting's
        /// protocol://host: a wrong password is refused, the right one signs in, the service's properties are listed and a system chosen,
        /// and the stored monitoring chosen in the list goes to the upload. The upload's own check refuses it before anything is posted:
        /// its unit has no monitor tables (_MDF/_LDE) in this tree, so no trend data can be made. Cancelling the screens then ends the
        /// uploader at its sign-in.</summary>
        [Fact]
        public void ValteFenUploaderSignsInListsThePropertiesAndTheUploadChecksTheStoredMonitoring()
        {
            string id = StoreMonitoring("upload");
            string store = Path.Combine(Path.GetTempPath(), "valtefen" + Path.GetRandomFileName());
            string ini = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ValteFen.ini");
            string[] pages = null;
            using (var service = new MaintenanceTool.Tests.CommunicationEngine.StandIn("ValteFenService", "--user tech secret U1 --property P1 Tower --equipment P1 E51 SysA 51 --store \"" + store + "\""))
            {
                File.WriteAllText(ini, "[ValteFen]\r\nConnectionSetting=" + service.Address + "\r\n");
                try
                {
                    RunOnSta(() =>
                    {
                        var boxes = new System.Windows.Forms.Timer { Interval = 100 };
                        boxes.Tick += (sender, e) =>
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                            {
                                messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                                box.DialogResult = DialogResult.OK;
                            }
                        };
                        boxes.Start();
                        Answer<ValteFenForms.AuthenticationForm>(auth =>
                        {
                            SetText(auth, "loginIDTextBox", "tech");
                            SetText(auth, "passwordTextBox", "wrong");
                            Button(auth, "okButton").PerformClick();
                            SetText(auth, "passwordTextBox", "secret");
                            Answer<ValteFenForms.SelectPropertyAndSystemForm>(select => Until(() => TopicBar(select).Pages.Cast<object>().Any(), () =>
                            {
                                pages = TopicBar(select).Pages.Cast<C1.Win.C1Command.C1TopicPage>().Select(page => page.Text).ToArray();
                                TopicBar(select).Pages[0].Expand();
                                Answer<ValteFenForms.OperationDataListForm>(UploadAndLeave);
                                Click(select, "okButton");
                            }));
                            Click(auth, "okButton");
                        });
                        var uploader = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen.Uploader(MainProcess.mtNetLibrary);
                        uploader.Run();
                        boxes.Dispose();
                        Assert.Equal(MainProcess.ExitSelection.SelectMode, uploader.GetExitCode());
                    });
                }
                finally
                {
                    File.Delete(ini);
                }
            }

            void UploadAndLeave(ValteFenForms.OperationDataListForm list)
            {
                Choose(list, ToModel(id));
                // back in the list after the upload's answer: its cancel, the property selection's cancel, then the sign-in's cancel end the uploader
                Until(() => messages.Count == 2, () =>
                {
                    Answer<ValteFenForms.SelectPropertyAndSystemForm>(select =>
                    {
                        Answer<ValteFenForms.AuthenticationForm>(auth => Click(auth, "cancelButton"));
                        Click(select, "cancelButton");
                    });
                    Click(list, "CancelButton");
                });
                Click(list, "UploadRaagButton");
            }

            Assert.Equal(new[] { "ログインIDまたはパスワードが正しくありません。", "アップロードできないユニットを含む運転データです。" + Environment.NewLine + "upload" }, messages);
            Assert.Equal(new[] { "Tower" }, pages);
            Assert.False(Directory.Exists(store) && Directory.GetFiles(store).Any());
        }

        /// <summary>An upload that fails (its monitoring gone from the database by then, so the upload's check throws) closes the list
        /// without the exit question (Mono raises FormClosing in the DialogResult setter), and the failure ends the uploader (its caller,
        /// MainProcess, logs it).</summary>
        [Fact]
        public void ValteFenUploadThatFailsClosesTheListWithoutTheExitQuestion()
        {
            OfflineMainModel data = ToModel(StoreMonitoring("gone"));
            Db().MonitorInfo.Delete(data.MonitorID);
            string ini = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ValteFen.ini");
            bool asked = false;
            Exception failure = null;
            using (var service = new MaintenanceTool.Tests.CommunicationEngine.StandIn("ValteFenService", "--user tech secret U1 --property P1 Tower --equipment P1 E51 SysA 51"))
            {
                File.WriteAllText(ini, "[ValteFen]\r\nConnectionSetting=" + service.Address + "\r\n");
                try
                {
                    RunOnSta(() =>
                    {
                        Answer<ExitDialogForm>(exit => { asked = true; Click(exit, "selectModeButton"); });
                        Answer<ValteFenForms.AuthenticationForm>(auth =>
                        {
                            SetText(auth, "loginIDTextBox", "tech");
                            SetText(auth, "passwordTextBox", "secret");
                            Answer<ValteFenForms.SelectPropertyAndSystemForm>(select => Until(() => TopicBar(select).Pages.Cast<object>().Any(), () =>
                            {
                                TopicBar(select).Pages[0].Expand();
                                Answer<ValteFenForms.OperationDataListForm>(list => { Choose(list, data); Click(list, "UploadRaagButton"); });
                                Click(select, "okButton");
                            }));
                            Click(auth, "okButton");
                        });
                        failure = Record.Exception(new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen.Uploader(MainProcess.mtNetLibrary).Run);
                    });
                }
                finally
                {
                    File.Delete(ini);
                }
            }

            Assert.False(asked);
            Assert.IsType<NullReferenceException>(failure);
        }

        /// <summary>Puts the stored monitoring into the ValteFen list's grid, chosen (the list's query stays empty, as the offline window's).</summary>
        private static void Choose(ValteFenForms.OperationDataListForm list, OfflineMainModel data)
        {
            DataGridView grid = ((OfflineMainForm)list.GetType().GetField("offlineMainForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list)).Grid;
            grid.Rows.Clear();
            int index = grid.Rows.Add(data.MonitorName, data.MoniType, data.MonitorTime, data.UpdateTime, data.RecordNo, data.SystemName, data.Comment);
            grid.Rows[index].Tag = data;
            grid.Rows[index].Selected = true;
        }

        private static C1.Win.C1Command.C1TopicBar TopicBar(Form form) =>
            (C1.Win.C1Command.C1TopicBar)form.GetType().GetField("topicBar1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>Acts once the condition holds, at most Wait later.</summary>
        private static void Until(Func<bool> condition, Action action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime end = DateTime.Now + Wait;
            timer.Tick += (sender, e) =>
            {
                bool holds = condition();
                if (holds || DateTime.Now > end)
                {
                    timer.Dispose();
                    if (holds) action();
                }
            };
            timer.Start();
        }

        // ---- a stored monitoring, as the monitor stores it

        private static DatabaseManager Db() =>
            (DatabaseManager)typeof(MainteToolNetLibrary).GetField("DBManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(MainProcess.mtNetLibrary);

        internal static string StoreMonitoring(string name)
        {
            string id = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            DateTime start = new DateTime(2025, 6, 1, 10, 0, 0);
            Db().MonitorInfo.Set(new MonitorInfoModel
            {
                RequestID = id, MonitorName = name, MoniType = "M", Comment = "", CustomerName = "", AreaName = "", AcSystemName = "",
                StartDateTime = start, CurTxDateTime = start.AddMinutes(1), Updated = start.AddMinutes(1), CurMoniRecordNo = 2, SendInterval = 60,
            });
            Db().UnitInfo.Create(new List<UnitInfoModel> { new UnitInfoModel { RequestID = id, UnitNo = 1, UnitAdrs = 51, UnitAttrCode = 131, UnitKisyuCode = 18, LocationCode = 3 } });
            TxRxDataModel Record(int cycle, int minutes) => new TxRxDataModel
            {
                MoniRecordNo = cycle, TxDateTime = start.AddMinutes(minutes), RxDateTime = start.AddMinutes(minutes), SelfAdrs = 0xFC, UnitAdrs = 51, HDCMOP = "0102", TxOrRx = 1, Updated = start
            };
            Db().TxRxData.Create(id, new List<TxRxDataModel> { Record(1, 0), Record(2, 1) });
            return id;
        }

        // ---- the window and its dialogs

        /// <summary>Opens the offline window, puts the stored monitoring into its grid as LoadList does, acts, and leaves it through its
        /// Exit button and exit dialog. Every message box on the way is answered OK and its text kept.</summary>
        private void RunOffline(string requestID, Action<OfflineMainForm> act)
        {
            RunOnSta(() =>
            {
                Exception error = null;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                using (var form = new OfflineMainForm(false))
                {
                    Answer<OfflineMainForm>(window =>
                    {
                        try
                        {
                            if (requestID != null)
                            {
                                OfflineMainModel data = ToModel(requestID);
                                int index = window.Grid.Rows.Add(data.MonitorName, data.MoniType, data.MonitorTime, data.UpdateTime, data.RecordNo, data.SystemName, data.Comment);
                                window.Grid.Rows[index].Tag = data;
                                window.Grid.Rows[index].Selected = true;
                            }
                            act(window);
                        }
                        catch (Exception e) { error = e; }
                        Answer<ExitDialogForm>(dialog => Click(dialog, "exitButton"));
                        Press(window, "Exit");
                    });
                    form.ShowDialog();
                }
                timer.Dispose();
                if (error != null) throw new Exception("in the offline window", error);
            });
        }

        internal static OfflineMainModel ToModel(string requestID)
        {
            MonitorInfoModel info = Db().MonitorInfo.Get(requestID);
            return new OfflineMainModel
            {
                MonitorID = info.RequestID, MonitorName = info.MonitorName, RecordNo = info.CurMoniRecordNo, Comment = info.Comment, UpdateTime = info.Updated,
                MoniType = OfflineMain.MonitorType.StatusMonitor, AreaName = info.AreaName, CustomerName = info.CustomerName, SystemName = info.AcSystemName,
            };
        }

        private static ToolStrip ToolStrip(OfflineMainForm form) => form.Controls.OfType<ToolStrip>().First(strip => !(strip is StatusStrip));

        private static void Press(OfflineMainForm form, string name) => ToolStrip(form).Items["toolStripButton" + name].PerformClick();

        private static void SetText(Form form, string field, string text) =>
            ((Control)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = text;

        private static Button Button(Form form, string button) =>
            (Button)(form.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) ?? form.Controls.Find(button, true)[0]);

        private static void Click(Form form, string button) => form.BeginInvoke(new Action(() => Button(form, button).PerformClick()));

        /// <summary>Acts on the first visible form of the type (and type name) opened from now on, at most Wait later.</summary>
        private static void Answer<T>(Action<T> action, string typeName = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime end = DateTime.Now + Wait;
            T[] before = Application.OpenForms.OfType<T>().ToArray();
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().Except(before).FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (form != null || DateTime.Now > end)
                {
                    timer.Dispose();
                    if (form != null) action(form);
                }
            };
            timer.Start();
        }

        // ---- the start, as tests/Start drives it

        /// <summary>Runs MainteToolMain as Program.Main does up to the authentication, cancels it, then runs the start's later steps
        /// with the mode selection's Offline page.</summary>
        private static void StartToOfflineMode()
        {
            MaintenanceTool.Tests.Start.MainProgramStartTests.StartAndCancelAuthentication();
            RunOnSta(() =>
            {
                MainProcess.mtNetLibrary.CreateMonitorDataFileLoader();
                Assert.True((bool)CallMainProcess("ShowLoginForm"));
                Answer<SelectDisplaySettingForm>(form => Click(form, "buttonClose"));
                new SelectDisplaySettingForm().ShowDialogIfNeeded();
                Answer<SelectDisplayTypeForm>(form => Click(form, "buttonOK"));
                CallMainProcess("SetValueDisplayType");
                MainProcess.mtNetLibrary.InitializeUnitInfoManager();
                var select = new SelectMonitorModeForm(MainProcess.FunctionBehavior.IFunctionModeSelect);
                Answer<SelectMonitorModeForm>(form =>
                {
                    ((C1.Win.C1Command.C1TopicBar)form.GetType().GetField("tbSettings", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Pages[4].Expand();
                    Click(form, "btRestoreSetting");
                });
                Assert.Equal(DialogResult.OK, select.ShowDialog(out OperateMode mode));
                select.Dispose();
                Assert.Equal(OperateMode.OnOffModeInfomation.OfflineMode, mode.OnOffModeInfo);
                typeof(MainProcess).GetField("operateMode", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, mode);
                MainProcess.GetOverrideOperateModes(mode).Single().Copy(mode);
                MainProcess.mtNetLibrary.SetValueDispTypeModel(MainProcess.valueDisplayType);
                MainProcess.mtNetLibrary.SetOperateMode(mode);
            });
        }

        /// <summary>Debian's Dovecot (dovecot-pop3d) serving POP3 on 127.0.0.1:110, the port the mail check uses, with one mailbox of
        /// plain mails in a temporary folder; stopped by its process id.</summary>
        private sealed class PopServer : IDisposable
        {
            private readonly string dir = Path.Combine(Path.GetTempPath(), "offline-pop" + Path.GetRandomFileName());
            private readonly Process process;

            internal PopServer(string user, string password, int mails)
            {
                string maildir = Path.Combine(dir, "mail", user, "Maildir");
                foreach (string sub in new[] { "cur", "new", "tmp" }) Directory.CreateDirectory(Path.Combine(maildir, sub));
                for (int i = 1; i <= mails; i++)
                {
                    File.WriteAllText(Path.Combine(maildir, "new", $"100000000{i}.M{i}P1.offline"),
                        $"From: g50@example.invalid\r\nTo: {user}@example.invalid\r\nSubject: mail {i}\r\n\r\nbody {i}\r\n");
                }
                File.WriteAllText(Path.Combine(dir, "passwd"), $"{user}:{{PLAIN}}{password}\n");
                File.WriteAllText(Path.Combine(dir, "dovecot.conf"), string.Join("\n",
                    "protocols = pop3", "listen = 127.0.0.1", $"base_dir = {dir}/run", $"state_dir = {dir}/state", $"log_path = {dir}/dovecot.log",
                    "ssl = no", "disable_plaintext_auth = no", "first_valid_uid = 1", $"mail_location = maildir:{dir}/mail/%u/Maildir",
                    "passdb {", "  driver = passwd-file", $"  args = {dir}/passwd", "}",
                    "userdb {", "  driver = static", $"  args = uid=nobody gid=nogroup home={dir}/mail/%u", "}", ""));
                // The mail processes run as nobody and the login and auth processes as Dovecot's own users.
                Process.Start("chmod", $"-R a+rwX {dir}").WaitForExit();
                process = Process.Start(new ProcessStartInfo("/usr/sbin/dovecot", $"-F -c {dir}/dovecot.conf") { UseShellExecute = false });
                DateTime end = DateTime.Now + TimeSpan.FromSeconds(20);
                while (!Listening())
                {
                    Assert.True(DateTime.Now < end, "Dovecot does not listen on 127.0.0.1:110");
                    Thread.Sleep(100);
                }
            }

            private static bool Listening()
            {
                try { using (new TcpClient("127.0.0.1", 110)) return true; }
                catch (SocketException) { return false; }
            }

            /// <summary>Dovecot's log once it holds the text (it writes a session's end after the client has gone), at most 10 s later.</summary>
            internal string Log(string text)
            {
                string path = Path.Combine(dir, "dovecot.log");
                DateTime end = DateTime.Now + TimeSpan.FromSeconds(10);
                while (!File.ReadAllText(path).Contains(text) && DateTime.Now < end) Thread.Sleep(100);
                return File.ReadAllText(path);
            }

            /// <summary>Stops the master (its processes end with it) and waits for it.</summary>
            public void Dispose()
            {
                Process.Start("kill", "-TERM " + process.Id).WaitForExit();
                if (!process.WaitForExit(10000)) process.Kill();
                process.Dispose();
            }
        }
    }
}
