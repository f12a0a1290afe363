using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrideTo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BrideTo's main window (Main_ZALRIVO) on the "New" line, without a scanner, made in this
    /// process from the run folder. Windows it opens modally (the connect dialog, message boxes,
    /// file dialogs, Workplace) are answered by a timer: by the handlers a test queues, in order,
    /// else closed.
    /// </summary>
    public abstract class BrideToSession : IDisposable
    {
        protected const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        protected static readonly string Definition = Path.Combine(Paths.Run, "Language", "Definition.txt");

        protected static T F<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        protected static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        /// <summary>Runs handler as the click of the menu item or button in field sender.</summary>
        protected static void Click(object form, string handler, string sender) => Call(form, handler, F<object>(form, sender), EventArgs.Empty);

        protected static ApplicationSettingsBase Settings =>
            (ApplicationSettingsBase)typeof(Main_ZALRIVO).Assembly.GetType("BrideTo.Properties.Settings").GetProperty("Default").GetValue(null);

        protected static bool Pump(Func<bool> until, int ms = 5000)
        {
            for (var t = Stopwatch.StartNew(); !until() && t.ElapsedMilliseconds < ms; Thread.Sleep(10))
                Application.DoEvents();
            return until();
        }

        protected readonly List<Func<Form, bool>> answers = new List<Func<Form, bool>>();
        protected readonly List<string> seen = new List<string>();
        protected readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
        protected readonly List<Main_ZALRIVO> mains = new List<Main_ZALRIVO>();

        protected BrideToSession()
        {
            Environment.CurrentDirectory = Paths.Run;
            Settings.Reset();
            File.Delete(Definition);
            // The tables and flags as a new process has them: an earlier test may have read a scanner.
            foreach (Array t in typeof(OBJ_Parameter).GetFields().Where(f => f.FieldType.IsArray).Select(f => f.GetValue(null)))
                Array.Clear(t, 0, t.Length);
            OBJ_Parameter.RunCommandTotal = 0;
            MyParameter.TreeItemName = "";
            MyParameter.M_EzU_Vers = "";
            MyParameter.ScannerNumbers_Tab = 0;
            MyParameter.bRunType = MyParameter.CheckTableState = MyParameter.IsDT_MEQ = MyParameter.O_IsEuropeType = 0;
            MyParameter.blSaveFile = MyParameter.Is_Run_UHF = MyParameter.Is_SwissQR = false;
            int dialogTicks = 0;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                {
                    // Mono's file dialog fills its list on a thread of its own; closed at once, the two can wait for each other.
                    if (f.GetType().Name == "DialogForm" && ++dialogTicks < 3) continue;
                    if (f.GetType().Name == "DialogForm") dialogTicks = 0;
                    seen.Add(f.GetType().Name);
                    int i = answers.FindIndex(a => a(f));
                    if (i >= 0) answers.RemoveAt(i);
                    else f.Close();
                }
            };
            timer.Start();
        }

        public virtual void Dispose()
        {
            foreach (var m in mains.Where(m => !m.IsDisposed))
            {
                MyParameter.blProgramRun = true;   // closes as the second instance does: no questions
                m.Close();
            }
            MyParameter.blProgramRun = false;
            timer.Dispose();
            File.Delete(Definition);
        }

        /// <summary>The next window of type T (by name) is handled by act.</summary>
        protected void On(string type, Action<Form> act) => answers.Add(f =>
        {
            if (f.GetType().Name != type) return false;
            act(f);
            return true;
        });

        /// <summary>The next message box is answered with the button whose text is answer.</summary>
        protected void Answer(string answer) => On("MessageBoxForm", f =>
            f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick());

        /// <summary>The next choice window (SaveParameter) gets choice i (0 = the first shown), the match file if given, then OK.</summary>
        protected void Choose(int i, string matchPath = null) => On("SaveParameter", f =>
        {
            F<RadioButton[]>(f, "rdb_Choice")[i].Checked = true;
            if (matchPath != null) F<TextBox>(f, "txt_MatchPath").Text = matchPath;
            F<Button>(f, "btn_OK").PerformClick();
        });

        /// <summary>The next file dialog gets path as its file name, then its Open / Save button.</summary>
        protected void AnswerFile(string path) => On("DialogForm", f =>
        {
            object dialog = F<object>(f, "owner");
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
        });

        /// <summary>Starts BrideTo as Program.Main does; the connect dialog is cancelled.</summary>
        protected Main_ZALRIVO Start()
        {
            var m = new Main_ZALRIVO();
            // Another program run from this test runner (xunit.console) counts as a second BrideTo.
            for (int i = 0; MyParameter.blProgramRun && i < 30; i++)
            {
                m.Dispose();
                Pump(() => false, 2000);
                m = new Main_ZALRIVO();
            }
            mains.Add(m);
            m.Show();
            Pump(() => m.Visible, 3000);
            return m;
        }

        /// <summary>The serial link to port, as the Communication dialog saves it.</summary>
        protected static void Link(string port)
        {
            Settings["Sys_rInterface"] = (byte)0;
            Settings["Sys_rCommPort"] = port;
            Settings["Sys_rDelayRS232"] = 2;
        }

        /// <summary>The next Communication dialog is saved as it stands.</summary>
        protected void SaveLink() => On("Communication", f => Click(f, "tsmi_SaveExit_Click", "tsmi_SaveExit"));

        /// <summary>BrideTo started on a scanner's port; the connect dialog's save starts the read.</summary>
        protected Main_ZALRIVO StartConnected(string port)
        {
            Link(port);
            SaveLink();
            return Start();
        }

        /// <summary>The text of the next message box goes to texts.</summary>
        protected void Note(List<string> texts) => On("MessageBoxForm", f =>
        {
            texts.Add(F<string>(f, "msgbox_text"));
            f.Close();
        });

        protected static string L(int i) => MyParameter.LanguageCollectStr[i];

        protected static TreeView Tree(Main_ZALRIVO m) => F<TreeView>(m, "treeView1");
        protected static ListView List(Main_ZALRIVO m) => F<ListView>(m, "listView1");
        protected static string Prompt(Main_ZALRIVO m) => F<TextBox>(m, "txt_Prompt").Text;

        protected static void Select(Main_ZALRIVO m, string path)
        {
            TreeNodeCollection nodes = Tree(m).Nodes;
            TreeNode n = null;
            foreach (string name in path.Split('/'))
            {
                n = nodes.Cast<TreeNode>().Single(x => x.Text == name);
                nodes = n.Nodes;
            }
            Tree(m).SelectedNode = n;
            Application.DoEvents();
        }

        protected static void Key(Control c, char key) => c.GetType().GetMethod("OnKeyPress", Any).Invoke(c, new object[] { new KeyPressEventArgs(key) });

        protected static ListViewItem Row(Main_ZALRIVO m, string name) => List(m).Items.Cast<ListViewItem>().Single(i => i.Text == name);

        /// <summary>Double-clicks the row, as the user opens its editor.</summary>
        protected static void Edit(Main_ZALRIVO m, string name)
        {
            var row = Row(m, name);
            row.Focused = true;
            row.Selected = true;
            Call(m, "listView1_DoubleClick", List(m), EventArgs.Empty);
        }
    }
}
