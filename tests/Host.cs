using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ShareWatch.net;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ShareMonitor.Tests
{
    /// <summary>
    /// One test's server: its own WINHOST folder, which is also the working directory, and the
    /// real form driven through its own handlers. Message boxes are answered and their texts kept.
    /// </summary>
    public sealed class Host : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "sm-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Boxes = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public ShareWatshForm Form;
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

        public static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(ShareWatshForm).Assembly.GetType("ShareWatch.net.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        [DllImport("libc", EntryPoint = "_exit")]
        private static extern void Exit(int status);

        /// <summary>
        /// The status worker of each earlier test's form keeps a pool thread for good, so new
        /// threads are made at once rather than after the pool's growth delay. At the end the
        /// process exits at once: Mono would abort those workers, and one aborted in its Invoke
        /// shows a message box that nobody closes.
        /// </summary>
        static Host()
        {
            ThreadPool.SetMinThreads(100, 100);
            AppDomain.CurrentDomain.ProcessExit += delegate { Exit(Environment.ExitCode); };
        }

        public Host()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("WINHOST", Dir);
            Directory.SetCurrentDirectory(Dir);
            Settings.Reset();
            Settings["DiskName"] = "/ (" + new DriveInfo("/").DriveFormat + ")";
            HashSet<Form> answered = new HashSet<Form>();
            closer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && answered.Add(f)).ToList())
                {
                    Boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    box.BeginInvoke((MethodInvoker)delegate { box.DialogResult = Answer; });
                }
            };
            closer.Start();
        }

        public void Write(string table, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(Dir, table), lines);
        }

        public string[] Read(string table)
        {
            string path = Path.Combine(Dir, table);
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        /// <summary>The lines of a log the form wrote; a daily one unless a file name is given.</summary>
        public string[] Log(string folder, string file = null)
        {
            return Read("Logs\\" + folder + "\\" + (file ?? DateTime.Now.ToString("yyyy_MM_dd")) + ".csv");
        }

        /// <summary>Creates the form, its handle first, and shows it, as Program.Main does.</summary>
        public void Start()
        {
            Form = new ShareWatshForm();
            IntPtr handle = Form.Handle;
            Form.Show();
            Idle();
        }

        /// <summary>Pumps messages until the refresh in progress, if any, has finished.</summary>
        public void Idle()
        {
            Until(() => Get<bool>("_AlowRefreshTables") && Get<Button>("NetShareRefreshButton").Enabled);
            Pump(300);
        }

        public void Until(Func<bool> done, int ms = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    throw new TimeoutException();
                }
                Pump(20);
            }
        }

        public void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (watch.ElapsedMilliseconds < ms);
        }

        public T Get<T>(string field)
        {
            return (T)typeof(ShareWatshForm).GetField(field, Any).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(ShareWatshForm).GetField(field, Any).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(ShareWatshForm).GetMethod(method, Any).Invoke(Form, args);
        }

        /// <summary>Runs a Click, CheckedChanged or Tick handler.</summary>
        public void Click(string handler)
        {
            Call(handler, Form, EventArgs.Empty);
        }

        public void CellClick(string grid, string handler, int column, int row)
        {
            Call(handler, Get<DataGridView>(grid), new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>A right click on a grid's cell, as the user opens its menu; the menu is closed again.</summary>
        public void RightClick(string grid, string handler, string menu, int row)
        {
            Call(handler, Get<DataGridView>(grid), new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
            Get<ContextMenuStrip>(menu).Close();
        }

        public string[] Cells(string grid, int row)
        {
            return Get<DataGridView>(grid).Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        /// <summary>
        /// Hides the form and stops its timers and watchers; its status worker is left waiting.
        /// </summary>
        public void Dispose()
        {
            closer.Stop();
            if (Form != null)
            {
                Get<CheckBox>("EnableFileMonitor").Checked = false;
                Get<System.Windows.Forms.Timer>("NetShareMonitorRefreshTimer").Stop();
                Get<System.Windows.Forms.Timer>("MinuteTimer").Stop();
                Form.Hide();
            }
            Directory.SetCurrentDirectory(Path.GetTempPath());
        }
    }
}
