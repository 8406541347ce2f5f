/*
 * Tests the customer side of the mode selection by opening the real Windows Forms dialogs on an
 * STA thread and driving them from timers. The constructor puts a fresh library in a temporary
 * folder, a function behavior and a log into MainProcess's static fields. Field initializers keep
 * the earlier values, and Dispose writes them back, along with operateMode. Each test registers
 * its WhenOpen or When callbacks before the blocking ShowDialog, because they fire only from
 * timers in that dialog's message loop. A callback registers the next one before clicking the
 * button that opens the next screen. RunOnSta rethrows any failure on the test thread and fails
 * the test if screens stay open past Wait.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MaintenanceTool.Tests.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using static MaintenanceTool.Tests.FormDriver;

namespace MaintenanceTool.Tests.Customer
{
    /// <summary>The mode selection's customer page (hidden in this edition: FunctionBase answers false), driven through its handler,
    /// and the customer registrations behind it, in the main database the start has made.</summary>
    public class CustomerPageTests : IDisposable
    {
        /// <summary>
        /// Each When timer gives up this long after it starts, and RunOnSta waits this long for its
        /// thread.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);
        private const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic;
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Field initializers run before the constructor body, so these four hold MainProcess's
        /// values from before this test replaced them. operateMode is not replaced in the
        /// constructor, but one test sets it, and Dispose restores all four.
        /// </summary>
        private readonly object oldLibrary = typeof(MainProcess).GetField("mtNetLibrary", Static).GetValue(null);
        private readonly object oldBehavior = typeof(MainProcess).GetField("functionBehavior", Static).GetValue(null);
        private readonly object oldMode = typeof(MainProcess).GetField("operateMode", Static).GetValue(null);
        private readonly object oldLog = typeof(MainProcess).GetField("logOutput", Static).GetValue(null);
        private readonly MainteToolNetLibrary lib;
        /// <summary>
        /// A new random folder per test instance serves as both of the library's folders; the first
        /// test opens mnttoolNet.db in it directly.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "customer" + Path.GetRandomFileName());

        public CustomerPageTests()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            // The forms reach the test library through this static: lib.CustomerSettingInfo
            // changes after the customer is chosen in the dialog.
            typeof(MainProcess).GetField("mtNetLibrary", Static).SetValue(null, lib);
            typeof(MainProcess).GetField("functionBehavior", Static).SetValue(null, new FunctionBehaviorFactory().dfk());
            typeof(MainProcess).GetField("logOutput", Static).SetValue(null, Selvaro.Framework.LogManager.GetLogOutputInstance(Selvaro.Framework.LogType.Mtl));
        }

        public void Dispose()
        {
            typeof(MainProcess).GetField("mtNetLibrary", Static).SetValue(null, oldLibrary);
            typeof(MainProcess).GetField("functionBehavior", Static).SetValue(null, oldBehavior);
            typeof(MainProcess).GetField("operateMode", Static).SetValue(null, oldMode);
            typeof(MainProcess).GetField("logOutput", Static).SetValue(null, oldLog);
            Environment.SetEnvironmentVariable("MNET_COM13", null);
        }

        /// <summary>The chosen customer's connection goes out on the port chosen in the mode selection (its stored connection has none)
        /// and dials the customer's number there, as MainProcess.Connect does in the customer mode.</summary>
        [Fact]
        public void Link0ListsTheRegisteredCustomersAndReturnsTheChosenOnesConnection()
        {
            // Its Address goes to the code under test through MNET_COM13, and the number in its
            // arguments matches the ModemTelNo dialled at the end.
            using (var system = new StandIn("MnetSystem", "--units 51 --modem 0312345678"))
            {
                // COM13 is picked in the port combo below, and the mode it yields is expected to
                // carry CommPortNo 13.
                Environment.SetEnvironmentVariable("MNET_COM13", system.Address);
                var hotel = new CustomerSystemModel { Comment = "roof" };
                hotel.Info.CustomerName = "Hotel";
                hotel.Info.SystemName = "East wing";
                // These modem settings are expected back unchanged in the chosen mode.
                hotel.Mode.MnConverterInfo.ConnectType = MNConverterConnect.modem;
                hotel.Mode.MnConverterInfo.Model = MNConverterModel.PAC_YG66FAA;
                hotel.Mode.MnConverterInfo.ModemTelNo = "0312345678";
                hotel.Mode.MnConverterInfo.ModemTone = MNConverterModemTone.DP;
                new CustomerSetting(lib).Save(hotel);
                // Office has no area and no comment, so its list row is expected with empty text
                // in the first and last columns.
                var office = new CustomerSystemModel();
                office.Info.CustomerName = "Office";
                office.Info.SystemName = "Hall";
                new CustomerSetting(lib).Save(office);
                // The updater writes the areas; a customer belongs to one.
                using (var con = new SQLiteConnection("Data Source=" + Path.Combine(dir, "mnttoolNet.db")))
                {
                    con.Open();
                    // Area 3 is North; linking Hotel to it puts North in the first column of
                    // Hotel's list row and into CustomerSettingInfo.AreaName after the choice.
                    new SQLiteCommand("INSERT INTO AreaList (AreaID, AreaName) VALUES (3, 'North'); UPDATE CustomerList SET AreaID = 3 WHERE CustomerName = 'Hotel'", con).ExecuteNonQuery();
                }
                string[][] listed = null;
                OperateMode mode = null;
                DialogResult result = DialogResult.None;

                // Both handlers are registered before ShowDialog, which blocks; their timers tick
                // in the modal loop on this STA thread, and the customer list opens from the mode
                // form.
                RunOnSta(() =>
                {
                    var select = new SelectMonitorModeForm(MainProcess.FunctionBehavior.IFunctionModeSelect);
                    WhenOpen<SelectMonitorModeForm>(form =>
                    {
                        ComboBox ports = Field<ComboBox>(form, "m_comPort");
                        // Port entries are matched on the text before the first space; First
                        // throws if COM13 is not listed.
                        ports.SelectedItem = ports.Items.Cast<string>().First(port => port.Split(' ')[0] == "COM13");
                        ChooseCustomerLink(form, 0);
                    });
                    WhenOpen<CustomerSettingForm>(form =>
                    {
                        ListView list = form.Controls.OfType<ListView>().Single();
                        listed = list.Items.Cast<ListViewItem>().Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
                        // Column 1 holds the customer name; Single fails if Hotel is listed twice
                        // or not at all.
                        list.Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == "Hotel").Selected = true;
                        Click(form, "okButton");
                    });
                    result = select.ShowDialog(out mode);
                    select.Dispose();
                });

                Assert.Equal(DialogResult.OK, result);
                Assert.Contains(new[] { "North", "Hotel", "East wing", "roof" }, listed);
                Assert.Contains(new[] { "", "Office", "Hall", "" }, listed);
                Assert.True(mode.IsCustomerManageMode);
                Assert.Equal(OperateMode.OnOffModeInfomation.OnlineMode, mode.OnOffModeInfo);
                Assert.Equal(OperateMode.ConnectDeviceType.MnConverter, mode.ConnectDevice);
                Assert.Equal(MNConverterConnect.modem, mode.MnConverterInfo.ConnectType);
                Assert.Equal(MNConverterModel.PAC_YG66FAA, mode.MnConverterInfo.Model);
                Assert.Equal("0312345678", mode.MnConverterInfo.ModemTelNo);
                Assert.Equal(MNConverterModemTone.DP, mode.MnConverterInfo.ModemTone);
                Assert.Equal("East wing", lib.CustomerSettingInfo.SystemName);
                Assert.Equal("North", lib.CustomerSettingInfo.AreaName);
                // The hotel's stored connection names no port, so this 13 can only come from the
                // COM13 picked in the mode form.
                Assert.Equal(13, mode.MnConverterInfo.CommPortNo);
                lib.SetOperateMode(mode);
                Assert.Equal(0, lib.CreateMnetParam(mode, "", out string message));
                lib.Connect();
                // Disconnect sits in finally so the connection closes even when Dial throws or the
                // assert fails.
                try
                {
                    Assert.True(new RemoteConnectionSetting(lib).Dial(mode.MnConverterInfo.ModemTelNo, mode.MnConverterInfo.ModemTone, 30000));
                }
                finally
                {
                    lib.Disconnect();
                }
            }
        }

        /// <summary>
        /// Link 1 is expected to select offline mode; the offline window that follows is opened
        /// through MainProcess.ShowOfflineMain and checked for its private isCustomerManageMode
        /// flag.
        /// </summary>
        [Fact]
        public void Link1OpensTheOfflineWindowInCustomerMode()
        {
            object customerMode = null;
            RunOnSta(() =>
            {
                var select = new SelectMonitorModeForm(MainProcess.FunctionBehavior.IFunctionModeSelect);
                WhenOpen<SelectMonitorModeForm>(form => ChooseCustomerLink(form, 1));
                Assert.Equal(DialogResult.OK, select.ShowDialog(out OperateMode mode));
                select.Dispose();
                Assert.Equal(OperateMode.OnOffModeInfomation.OfflineMode, mode.OnOffModeInfo);
                // ShowOfflineMain runs with the chosen mode in MainProcess's static operateMode;
                // Dispose restores the earlier value.
                typeof(MainProcess).GetField("operateMode", Static).SetValue(null, mode);
                WhenOpen<OfflineMainForm>(form =>
                {
                    customerMode = typeof(OfflineMainForm).GetField("isCustomerManageMode", Instance).GetValue(form);
                    // Closing the offline window is expected to bring up an ExitDialogForm, so its
                    // handler is registered before Close.
                    WhenOpen<ExitDialogForm>(dialog => Click(dialog, "exitButton"));
                    form.Close();
                });
                object[] args = { new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.SettingManager() };
                // It is private, so it is invoked through reflection; the handler above reads the
                // flag and closes the window it opens.
                typeof(MainProcess).GetMethod("ShowOfflineMain", Static).Invoke(null, args);
            });

            // The flag comes back boxed and is compared as an object; null means the window never
            // opened within Wait.
            Assert.Equal(true, customerMode);
        }

        /// <summary>Add registers a customer's system with the edit form's connection; Edit opens it filled in and stores the change.</summary>
        [Fact]
        public void EditFormAddsACustomerAndEditsIt()
        {
            string shownIp = null;
            RunOnSta(() =>
            {
                // Driving starts from Shown so the list dialog is already pumping messages when
                // Add is clicked.
                var customers = new CustomerSettingForm();
                customers.Shown += (sender, e) =>
                {
                    WhenOpen<CustomerSettingEditForm>(edit =>
                    {
                        Field<TextBox>(edit, "textBoxCustomerNamePopup").Text = "School";
                        Field<TextBox>(edit, "textBoxSystemName").Text = "Gym";
                        Field<RadioButton>(edit, "radioG50DialupConnect").Checked = true;
                        ComboBox entries = Field<ComboBox>(edit, "cmbDialupEntryName");
                        entries.Items.Add("Office line");
                        entries.SelectedItem = "Office line";
                        Field<TextBox>(edit, "textBoxDialupId").Text = "user1";
                        Field<TextBox>(edit, "textBoxDialupPassword").Text = "pw1";
                        Field<TextBox>(edit, "textBoxG50DialupIpAddress").Text = "127.0.0.1";
                        Click(edit, "buttonOk");
                        // This handler is registered after OK on the first edit form and before
                        // Edit is clicked, so it catches the second edit form.
                        WhenOpen<CustomerSettingEditForm>(second =>
                        {
                            // This is the dial-up address typed at Add; seeing it here shows that
                            // Edit opened the stored customer filled in.
                            shownIp = Field<TextBox>(second, "textBoxG50DialupIpAddress").Text;
                            Field<RadioButton>(second, "radioG50LanConnect").Checked = true;
                            Field<TextBox>(second, "textBoxG50IpAddress").Text = "127.0.0.2";
                            Field<TextBox>(second, "textBoxSystemName").Text = "Gym 2";
                            Click(second, "buttonOk");
                            // The close is queued, not called, so the list dialog shuts only after
                            // the edit form's OK click has returned.
                            customers.BeginInvoke(new Action(customers.Close));
                        });
                        ListView list = customers.Controls.OfType<ListView>().Single();
                        Func<ListViewItem> school = () => list.Items.Cast<ListViewItem>().FirstOrDefault(item => item.SubItems[1].Text == "School");
                        // Edit is clicked only once the new School row appears in the list.
                        When(() => school() != null, () =>
                        {
                            school().Selected = true;
                            Click(customers, "editButton");
                        });
                    });
                    Click(customers, "addButton");
                };
                customers.ShowDialog();
                customers.Dispose();
            });

            // Single checks that Edit changed the one stored customer instead of adding a second.
            CustomerSystemModel stored = new CustomerSetting(lib).GetAll().Single();
            Assert.Equal("127.0.0.1", shownIp);
            Assert.Equal("School", stored.Info.CustomerName);
            Assert.Equal("Gym 2", stored.Info.SystemName);
            // The LAN choice at Edit replaces the dial-up route: device G50, LAN mode and the
            // second address.
            Assert.Equal(OperateMode.ConnectDeviceType.G50, stored.Mode.ConnectDevice);
            Assert.Equal(G50ConnectMode.LAN, stored.Mode.G50Info.G50Connect);
            Assert.Equal("127.0.0.2", stored.Mode.G50Info.G50IPAddress);
        }

        /// <summary>A modem route whose remote-connection customer file states push-button dialling is stored as tone dialling.</summary>
        [Fact]
        public void EditFormStoresAPushButtonModemRouteAsTone()
        {
            // The edit form is expected to list the files of this folder beside the program;
            // existed decides how much the cleanup removes.
            string folder = Path.Combine(Application.StartupPath, "RemoteConnectCustomer");
            bool existed = Directory.Exists(folder);
            string file = Path.Combine(folder, "998.txt");
            Directory.CreateDirectory(folder);
            // The file's lines are the entry name offered in the combo, the telephone number, and
            // the dialling-kind text expected to map to PB.
            File.WriteAllLines(file, new[] { "Push line", "0311112222", "プッシュ信号" }, System.Text.Encoding.UTF8);
            try
            {
                RunOnSta(() =>
                {
                    var customers = new CustomerSettingForm();
                    customers.Shown += (sender, e) =>
                    {
                        WhenOpen<CustomerSettingEditForm>(edit =>
                        {
                            Field<TextBox>(edit, "textBoxCustomerNamePopup").Text = "Depot";
                            Field<TextBox>(edit, "textBoxSystemName").Text = "Yard";
                            Field<RadioButton>(edit, "radioMnModemG2020").Checked = true;
                            Field<ComboBox>(edit, "cbSettingFileName").SelectedItem = "Push line";
                            Click(edit, "buttonOk");
                            customers.BeginInvoke(new Action(customers.Close));
                        });
                        Click(customers, "addButton");
                    };
                    customers.ShowDialog();
                    customers.Dispose();
                });
            }
            finally
            {
                // If the folder was there before, only this file is removed; a folder made here is
                // removed whole.
                if (existed) File.Delete(file); else Directory.Delete(folder, true);
            }

            MnConverterInfomation stored = new CustomerSetting(lib).GetAll().Single().Mode.MnConverterInfo;
            Assert.Equal("0311112222", stored.ModemTelNo);
            Assert.Equal(MNConverterModemTone.PB, stored.ModemTone);
        }

        /// <summary>The customer page's link as its handler sees it: the page expanded, the link clicked, OK (btRestoreSetting).</summary>
        private static void ChooseCustomerLink(SelectMonitorModeForm form, int link)
        {
            // The first page of this topic bar is the customer page; it is expanded so that its
            // links are there to click.
            var bar = Field<C1.Win.C1Command.C1TopicBar>(form, "tbDisplaySetting");
            bar.Pages[0].Expand();
            // OnLinkClick is protected, so it is invoked through reflection with the link and its
            // page, as a mouse click would raise it.
            typeof(C1.Win.C1Command.C1TopicBar).GetMethod("OnLinkClick", Instance)
                .Invoke(bar, new object[] { new C1.Win.C1Command.C1TopicBarClickEventArgs(bar.Pages[0].Links[link], bar.Pages[0]) });
            Click(form, "btRestoreSetting");
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name gives a null FieldInfo and so a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Instance).GetValue(owner);

        /// <summary>Acts on the first visible form of the type opened from now on (on this thread through a timer), at most Wait later.</summary>
        private static void WhenOpen<T>(Action<T> action) where T : Form
        {
            // Forms of this type that are already open are noted now, so only ones opened later
            // count.
            T[] before = Application.OpenForms.OfType<T>().ToArray();
            Func<T> opened = () => Application.OpenForms.OfType<T>().Except(before).FirstOrDefault(f => f.Visible);
            When(() => opened() != null, () => action(opened()));
        }

        /// <summary>Acts once the condition holds (checked on this thread through a timer), at most Wait later.</summary>
        private static void When(Func<bool> condition, Action action)
        {
            // A Windows Forms timer ticks through the message loop of the thread that created it,
            // so the condition and the action run on the STA thread inside whichever dialog is
            // modal there.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            DateTime end = DateTime.Now + Wait;
            timer.Tick += (sender, e) =>
            {
                bool holds = condition();
                // After Wait the timer stops without acting; the test then fails on its asserts or
                // on RunOnSta's join.
                if (holds || DateTime.Now > end)
                {
                    // The timer is disposed before acting because the action may open a modal
                    // dialog, and that dialog's nested loop would otherwise tick this timer again
                    // and repeat the action.
                    timer.Dispose();
                    if (holds) action();
                }
            };
            timer.Start();
        }

        private static void RunOnSta(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                // The exception is kept and rethrown on the test thread, because one left
                // unhandled on this thread would end the process instead of failing the test.
                try { action(); } catch (Exception e) { error = e; }
                // Screens the code closes without disposing (the customer dialog, the offline window) leave no open form behind.
                foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).ToArray()) form.Dispose();
            }) { IsBackground = true };
            // Windows Forms dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // On timeout, the open forms are named in the failure message.
            if (!thread.Join(Wait))
            {
                string open = string.Join(", ", Application.OpenForms.Cast<Form>().ToArray().Select(form => form.GetType().Name + " " + form.Text));
                thread.Abort();
                Assert.Fail("the screens did not close: " + open);
            }
            if (error != null) throw new Exception("on the STA thread", error);
        }
    }
}
