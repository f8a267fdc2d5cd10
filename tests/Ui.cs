using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MasterDictionaries;
using Microsoft.Data.Sqlite;
using Microsoft.Win32;
using Xunit;

namespace MasterDictionaries.Tests
{
    /// <summary>
    /// Test helper: runs the program's forms on one UI thread, reaches their private members by
    /// reflection and answers their modal dialogs from a WinForms timer.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Queue<object> answers = new Queue<object>();
        static readonly List<string> seen = new List<string>();
        static readonly HashSet<Form> handled = new HashSet<Form>(), opened = new HashSet<Form>();

        static Ui()
        {
            if (Directory.Exists(temp))
                Directory.Delete(temp, true);
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (sender, e) => AnswerDialog();
                timer.Start();
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>The folder of MasterDictionaries.exe: the program's sCurDir.</summary>
        public static string Dir => Path.GetDirectoryName(typeof(Form1).Assembly.Location);

        public const string Key = @"Software\Draralin\DictMasterF";

        /// <summary>One test: a fresh registry key, firma.mdb made anew from firma.sql, a started Form1.</summary>
        public static void Session(Action<Form1> body)
        {
            Run(() =>
            {
                Registry.CurrentUser.DeleteSubKeyTree(Key, false);
                MakeDatabase();
                File.Delete(Path.Combine(Dir, "zast1.jpg"));
                Form1 form = Start();
                try { body(form); }
                finally { Stop(form); }
            });
        }

        static void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        try { body(); }
                        finally
                        {
                            answers.Clear();
                            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
                                form.Close();
                            // dialogs left to the finalizer upset Mono's GDI+ when the test domain unloads
                            foreach (Form form in opened)
                                form.Dispose();
                            opened.Clear();
                            handled.Clear();
                        }
                    }
                    catch (Exception ex) { error = error ?? ExceptionDispatchInfo.Capture(ex); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            error?.Throw();
        }

        public static void MakeDatabase()
        {
            SqliteConnection.ClearAllPools();
            string path = Path.Combine(Dir, "firma.mdb");
            File.Delete(path);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + path))
            {
                conn.Open();
                SqliteCommand cmd = conn.CreateCommand();
                cmd.CommandText = File.ReadAllText(Path.Combine(Dir, "firma.sql"));
                cmd.ExecuteNonQuery();
            }
        }

        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Pump(() => false, 300);
            return form;
        }

        /// <summary>Closes the program as a user does: FormClosed writes the settings.</summary>
        public static void Stop(Form1 form)
        {
            Get<System.Windows.Forms.Timer>(form, "timer1").Enabled = false;
            form.Close();
            form.Dispose();
            Application.DoEvents();
        }

        public static Form1 Restart(Form1 form)
        {
            Stop(form);
            return Start();
        }

        static FieldInfo Field(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
                if (type.GetField(name, All) is FieldInfo field)
                    return field;
            return null;
        }

        public static T Get<T>(object target, string name)
        {
            FieldInfo field = Field(target.GetType(), name);
            if (field != null)
                return (T)field.GetValue(target);
            return (T)target.GetType().GetProperty(name, All).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target.GetType(), name).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try { return target.GetType().GetMethod(method, All).Invoke(target, args); }
            catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }

        /// <summary>Raises a control's event the way Windows does (OnClick, OnKeyUp, ...), so its wiring runs too.</summary>
        public static void Raise(object control, string onEvent, EventArgs args)
        {
            Call(control, onEvent, args);
        }

        /// <summary>Clicks the named control or menu item of the form.</summary>
        public static void Click(object form, string name)
        {
            object item = Get<object>(form, name);
            if (item is ToolStripItem strip)
                strip.PerformClick();
            else
                Raise(item, "OnClick", EventArgs.Empty);
        }

        public static void Check(object form, string name, bool value = true)
        {
            object box = Get<object>(form, name);
            box.GetType().GetProperty("Checked").SetValue(box, value);
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens gets the next answer: a DialogResult, a file
        /// path for a file dialog (typed in and confirmed), or an Action for the program's own dialogs.
        /// A dialog with no answer left is closed with Cancel. Returns the texts the dialogs showed.
        /// </summary>
        public static List<string> Answer(Action action, params object[] replies)
        {
            seen.Clear();
            answers.Clear();
            foreach (object reply in replies)
                answers.Enqueue(reply);
            action();
            Pump(() => false, 100);
            Assert.True(answers.Count == 0, "dialogs not opened: " + answers.Count + "; seen: " + string.Join(" | ", seen));
            return new List<string>(seen);
        }

        /// <summary>Processes the form's messages (timer ticks included) until the condition holds.</summary>
        public static void Pump(Func<bool> until, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(2);
            }
        }

        /// <summary>Lets the program's timer1 work until it stops by itself.</summary>
        public static void Ticks(Form1 form)
        {
            System.Windows.Forms.Timer timer = Get<System.Windows.Forms.Timer>(form, "timer1");
            Pump(() => !timer.Enabled);
            Assert.False(timer.Enabled, "timer1 still running");
        }

        static void AnswerDialog()
        {
            // a file dialog's form is shown again for the next ShowDialog: answered once a showing
            handled.RemoveWhere(f => !f.Visible);
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
            if (dialog == null)
                return;
            handled.Add(dialog);
            opened.Add(dialog);
            FieldInfo text = dialog.GetType().GetField("msgbox_text", All);
            seen.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
            object reply = answers.Count > 0 ? answers.Dequeue() : DialogResult.Cancel;
            FieldInfo owner = dialog.GetType().GetField("owner", All);
            if (reply is string path)
            {
                Assert.True(owner != null, "a file dialog was expected, not: " + seen.Last());
                // Mono's file dialog: the name typed into its box, then its Open/Save button
                FileDialog fileDialog = (FileDialog)owner.GetValue(dialog);
                Get<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
                dialog.BeginInvoke((Action)(() => Get<Button>(fileDialog, "openSaveButton").PerformClick()));
            }
            else if (reply is Action<Form> fill)
                dialog.BeginInvoke((Action)(() => fill(dialog)));
            else if ((DialogResult)reply == DialogResult.OK && owner != null && dialog.AcceptButton != null)
                dialog.BeginInvoke((Action)(() => ((Button)dialog.AcceptButton).PerformClick()));
            else
                dialog.DialogResult = (DialogResult)reply;
        }

        /// <summary>Logs in through the program's Login dialog; an ADMIN is asked to add a user: No.</summary>
        public static void LogIn(Form1 form, string login, string password)
        {
            List<object> replies = new List<object> { (Action<Form>)(d => Fill(d, login, password)) };
            if (login == "ADMIN")
                replies.Add(DialogResult.No);
            Answer(() => Click(form, "inputToolStripMenuItem"), replies.ToArray());
            Assert.Equal(login, Get<string>(form, "SessionLogin"));
        }

        public static void Fill(Form dialog, string login, string password)
        {
            Get<TextBox>(dialog, "textBoxLogin").Text = login;
            Get<TextBox>(dialog, "textBoxPassword").Text = password;
            Click(dialog, "buttonOK");
        }

        // the test files of one run; the next run removes them (a file dialog shown again must find its last folder)
        static readonly string temp = Path.Combine(Path.GetTempPath(), "MasterDictionaries.Tests");

        public static string TempDir()
        {
            string dir = Path.Combine(temp, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs the action; returns the file the program handed to xdg-open (tests/xdg-open writes it down).</summary>
        public static string Opened(Action action)
        {
            string log = Path.Combine(TempDir(), "xdg-open.log");
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            action();
            Pump(() => File.Exists(log) && File.ReadAllText(log).EndsWith("\n"));
            return File.ReadAllText(log).TrimEnd('\n');
        }

        /// <summary>Loads a Unicode .txt dictionary for editing through button56, as a user does.</summary>
        public static List<string> LoadTxt(Form1 form, params string[] lines)
        {
            string path = Path.Combine(TempDir(), "dict.txt");
            File.WriteAllLines(path, lines, System.Text.Encoding.Unicode);
            Check(form, "checkBox6");
            return Answer(() => Click(form, "button56"), path, DialogResult.OK);
        }

        /// <summary>Checks the area radio button with this tag in the given panel.</summary>
        public static RadioButton Area(Form1 form, string panel, int tag)
        {
            RadioButton radio = Get<TableLayoutPanel>(form, panel).Controls.Cast<RadioButton>().Single(r => r.Tag.ToString() == tag.ToString());
            radio.Checked = true;
            return radio;
        }

        public static Dictionary Dict(Form1 form) => Get<Dictionary>(form, "workDict");
    }
}
