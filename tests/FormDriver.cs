using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Xunit;

namespace MaintenanceTool.Tests
{
    /// <summary>Drives the program's windows from the tests: the program's own UI threads, its forms and their buttons.</summary>
    internal static class FormDriver
    {
        internal static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>The open forms: the UI threads change the list while it is read, so a read that meets a change is repeated.</summary>
        internal static Form[] OpenForms()
        {
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>The first visible open form of the type (by name), at most Wait later.</summary>
        internal static Form WaitFor(string typeName)
        {
            Form form = null;
            SpinWait.SpinUntil(() => (form = OpenForms().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible)) != null, Wait);
            Assert.True(form != null, typeName + " did not open");
            return form;
        }

        internal static object Field(object owner, string name) => owner.GetType().GetField(name, Instance).GetValue(owner);

        /// <summary>Clicks the form's button (a field of the form, or a control by that name) on the form's thread.</summary>
        internal static void Click(Form form, string button) =>
            form.BeginInvoke(new Action(() => ((Button)(form.GetType().GetField(button, Instance)?.GetValue(form)
                ?? form.Controls.Find(button, true)[0])).PerformClick()));

        /// <summary>Acts on the first visible form of the type opened from now on (on this thread through a timer), at most Wait later.</summary>
        internal static void WhenOpen<T>(Action<T> action) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            DateTime end = DateTime.Now + Wait;
            T[] before = Application.OpenForms.OfType<T>().ToArray();
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().Except(before).FirstOrDefault(f => f.Visible);
                if (form != null || DateTime.Now > end)
                {
                    timer.Dispose();
                    if (form != null) action(form);
                }
            };
            timer.Start();
        }

        /// <summary>Runs the steps on an STA thread of their own and rethrows what they threw.</summary>
        internal static void RunOnSta(Action action)
        {
            Exception error = null;
            Join(StartSta(() => { try { action(); } catch (Exception e) { error = e; } }), "the steps did not end");
            if (error != null) throw new Exception("on the STA thread", error);
        }

        internal static Thread StartSta(ThreadStart start)
        {
            var thread = new Thread(start) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>Waits for the thread at most Wait; a thread still running then is stopped and the test fails.</summary>
        internal static void Join(Thread thread, string failure)
        {
            if (thread.Join(Wait)) return;
            thread.Abort();
            Assert.Fail(failure);
        }

        /// <summary>A step (of MainWindowJobsTests.WhileOpen) that answers Mono's open or save dialog once it is shown: its Personal
        /// button opens the home folder (the folder it starts in may not be here), the file's whole path is typed and Open/Save pressed.</summary>
        internal static Func<bool> ChooseFile(string file) => () =>
        {
            Form dialog = OpenForms().LastOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
            var owner = dialog == null ? null : (FileDialog)Field(dialog, "owner");
            T Part<T>(string name) => (T)typeof(FileDialog).GetField(name, Instance).GetValue(owner);
            if (owner == null || !Part<Control>("mwfFileView").IsHandleCreated) return false;
            Control places = Part<Control>("popupButtonPanel");
            places.GetType().GetMethod("OnClickButton", Instance).Invoke(places, new[] { Field(places, "personalButton"), EventArgs.Empty });
            Part<ComboBox>("fileNameComboBox").Text = file;
            Button button = Part<Button>("openSaveButton");
            button.BeginInvoke(new Action(button.PerformClick));
            return true;
        };

        internal static object CallMainProcess(string name) =>
            typeof(MainProcess).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
    }
}
