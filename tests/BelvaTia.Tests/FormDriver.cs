using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BelvaTia.Tests
{
    /// <summary>
    /// Creates the main form as Main does, on one UI thread shared by all tests, acts through its
    /// controls and records every message box it shows (a Windows Forms timer keeps firing
    /// while a message box is modal, reads its text and closes it).
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        private static readonly Thread UiThread = StartUiThread();

        public readonly List<string> Messages = new List<string>();
        public global::BelvaTia.BelvaTia Form;
        private System.Windows.Forms.Timer watcher;

        public FormDriver()
        {
            OnUi(() =>
            {
                watcher = new System.Windows.Forms.Timer { Interval = 100 };
                watcher.Tick += delegate { CloseMessageBoxes(); };
                watcher.Start();
                // As Application.Run does: BackgroundWorker events come back to this thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                Form = new global::BelvaTia.BelvaTia();
                Form.Show();
            });
        }

        private static Thread StartUiThread()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in Work.GetConsumingEnumerable())
                    action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void OnUi(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
                throw new Exception("UI action failed", error);
        }

        private void CloseMessageBoxes()
        {
            List<Form> open = new List<Form>();
            foreach (Form f in Application.OpenForms)
                open.Add(f);
            foreach (Form f in open)
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null)
                    continue;
                lock (Messages)
                    Messages.Add(f.Text + "|" + text.GetValue(f));
                f.Close();
            }
        }

        /// <summary>The messages shown so far, then forgets them.</summary>
        public List<string> TakeMessages()
        {
            lock (Messages)
            {
                List<string> taken = new List<string>(Messages);
                Messages.Clear();
                return taken;
            }
        }

        public T Get<T>(string name)
        {
            FieldInfo field = typeof(global::BelvaTia.BelvaTia).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return (T)field.GetValue(Form);
        }

        public string Text(string control)
        {
            string text = null;
            OnUi(() => text = Get<Control>(control).Text);
            return text;
        }

        public void SetText(string control, string text)
        {
            OnUi(() => Get<Control>(control).Text = text);
        }

        /// <summary>Raises the control's Click (or, for a radio button, checks it) as a user would.</summary>
        public void Click(string control)
        {
            OnUi(() =>
            {
                Control c = Get<Control>(control);
                if (c is RadioButton)
                    ((RadioButton)c).Checked = true;
                else
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            });
        }

        /// <summary>Pumps the UI thread's messages until the condition holds or the time is up.</summary>
        public bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            bool met = false;
            while (!met && DateTime.Now < end)
            {
                OnUi(() => { Application.DoEvents(); met = condition(); });
                if (!met)
                    Thread.Sleep(50);
            }
            return met;
        }

        public void Select(string combo, int index)
        {
            OnUi(() => Get<ComboBox>(combo).SelectedIndex = index);
        }

        /// <summary>Logs in on the login tab: account mode (business type 1 securities, 0 offshore)
        /// or, with id, national-ID mode.</summary>
        public void LogIn(string account, string password, bool id = false, int businessType = 1)
        {
            Click(id ? "ID__RaBox" : "Account_RaBox");
            if (!id)
                Select("Account_ComBox1", businessType);
            SetText("Account_Text", account);
            SetText("NetPWD_Text", password);
            Click("Log_In_Btn");
        }

        public string[] Pages(string tabControl)
        {
            string[] names = null;
            OnUi(() =>
            {
                TabControl tabs = Get<TabControl>(tabControl);
                names = new string[tabs.TabPages.Count];
                for (int i = 0; i < names.Length; i++)
                    names[i] = tabs.TabPages[i].Name;
            });
            return names;
        }

        public void Dispose()
        {
            OnUi(() =>
            {
                watcher.Stop();
                Form.Dispose();
            });
        }
    }
}
