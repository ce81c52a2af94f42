/*
 * Each test builds a Host, which gives the form its own folder, settings and answered message
 * boxes, then seeds that folder's tables with text lines and starts the real form. The test then
 * drives the form's handlers through reflection, as a click or timer would, and waits with Until
 * or Idle while the form works. Last, it checks grid cells, label texts, recorded message-box
 * texts, and the tables and CSV logs the form writes back. The tests run one at a time because
 * Host sets process-wide state: the WINHOST variable, the working directory and the shared
 * settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ShareMonitor.Tests
{
    /// <summary>One test a job, through the form as the program runs it.</summary>
    public class JobTests
    {
        [Fact]
        public void StartRestoresSettingsFoldersAndRulesAndLogsTheStart()
        {
            using (Host h = new Host())
            {
                // Settings are set before Start because the Host constructor has just reset them,
                // and the asserts below expect the form to load them when it starts.
                Host.Settings["RefreshTimer"] = 7;
                Host.Settings["eSMTP"] = "127.0.0.1";
                // Rows are written as folder;flag for DirMon.Dat and rule;threshold;action;flag
                // for Alerts.Dat, and they must come back as the leading cells of each grid.
                h.Write("DirMon.Dat", "/srv/share;True");
                h.Write("Alerts.Dat", "Created Files;2;Pop-Up Notification;True");
                h.Start();
                Assert.Equal(7, h.Get<NumericUpDown>("IntervalTextbox").Value);
                Assert.Equal("127.0.0.1", h.Text("SMTPBox"));
                // Only the leading cells are compared, because the grids have further columns;
                // column 2 of DirectoryGrid is the one clicked to remove a row in the folder
                // monitor test.
                Assert.Equal(new[] { "/srv/share", "True" }, h.Cells("DirectoryGrid", 0).Take(2));
                Assert.Equal(new[] { "Created Files", "2", "Pop-Up Notification", "True" }, h.Cells("AlertsGrid", 0).Take(4));
                // The System log has a fixed file name rather than a daily one; its first line is
                // the start and its second the usage of the disk Host named in DiskName, "/
                // (format)".
                string[] log = h.Log("System", "System");
                Assert.EndsWith(";Program Start", log[0]);
                Assert.Contains(";Drive Usage;/ (", log[1]);
                // Started from another folder, as the Run key does, the program still logs beside itself.
                string exe = typeof(ShareWatch.net.ShareWatshForm).Assembly.Location;
                string ownLog = Path.Combine(Path.GetDirectoryName(exe), "Logs\\System\\System.csv");
                // Lines already in the program's own log, for example from an earlier run, are
                // counted so that the wait below only accepts a start logged by the new process.
                int before = File.Exists(ownLog) ? File.ReadAllLines(ownLog).Length : 0;
                // A fresh, empty folder serves as the working directory, so any file the second
                // copy wrote relative to it would show up in the final check.
                string elsewhere = Directory.CreateDirectory(Path.Combine(h.Dir, "elsewhere")).FullName;
                // UseShellExecute false starts mono directly with the given working directory, so
                // the second copy runs as it would from a logon entry.
                using (System.Diagnostics.Process program = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\"") { WorkingDirectory = elsewhere, UseShellExecute = false }))
                {
                    try
                    {
                        // Until throws TimeoutException after its default 20 seconds if no new
                        // Program Start line appears.
                        h.Until(() => File.Exists(ownLog) && File.ReadAllLines(ownLog).Skip(before).Any(l => l.EndsWith(";Program Start")));
                    }
                    finally
                    {
                        // The kill is in a finally block, so the second copy is stopped even when
                        // the wait times out.
                        program.Kill();
                    }
                }
                // An empty folder shows that the second copy logged beside its executable and not
                // in its working directory.
                Assert.Empty(Directory.GetFileSystemEntries(elsewhere));
            }
        }

        [Fact]
        public void ConnectedUsersAreListedAndANewConnectionIsLoggedOnce()
        {
            using (Host h = new Host())
            {
                // Session rows are host;user;count;seconds. For alice, 3725 seconds should show as
                // 01:02:05 (1 h, 2 min, 5 s) with count 2. The name nohost.invalid uses the
                // reserved .invalid domain, which never resolves, so carol's address is expected
                // as [Unknown].
                h.Write("sessions", "127.0.0.1;alice;2;3725", "127.0.0.2;bob;1;10", "nohost.invalid;carol;1;5");
                // The client-info pass must write the grid through the UI thread.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    h.Start();
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                // Column 3 is left out of the comparison, so only name, address, host name, time
                // and count are checked for alice.
                Assert.Equal(new[] { "alice", "127.0.0.1", "localhost", "01:02:05", "2" }, h.Cells("ConnectedUsersGrid", 0).Where((c, i) => i != 3));
                Assert.Equal("bob", h.Cells("ConnectedUsersGrid", 1)[0]);
                Assert.Equal(new[] { "carol", "[Unknown]", "nohost.invalid", "[Unknown]" }, h.Cells("ConnectedUsersGrid", 2).Take(4));
                Assert.Equal("Connected Users: 3", h.Text("UsersStatus"));
                // The connection log may be written after Start has returned, so the test waits
                // for all three lines. A refresh of the same sessions must then add none.
                h.Until(() => h.Log("ConnectionLog").Length == 3);
                Assert.EndsWith(";alice;127.0.0.1;localhost;[Unknown];01:02:05;2", h.Log("ConnectionLog")[0]);
                h.Click("RefreshButton_Click");
                h.Idle();
                Assert.Equal(3, h.Log("ConnectionLog").Length);
            }
        }

        [Fact]
        public void OpenFilesAreListedLoggedOnceAndFilteredByUser()
        {
            using (Host h = new Host())
            {
                h.Write("sessions", "127.0.0.1;alice;1;5", "127.0.0.2;bob;1;5");
                h.Write("files", "7;3;alice;/srv/share/report.txt", "8;1;bob;/srv/share/plan.txt");
                h.Start();
                Assert.Equal(new[] { "alice", "/srv/share/report.txt", "[Write] [Read]" }, h.Cells("FileAccessGrid", 0));
                Assert.Equal("Opened Files/Folders: 2", h.Text("FilesStatus"));
                Assert.EndsWith(";alice;/srv/share/report.txt;[Write] [Read]", h.Log("AccessedShares")[0]);
                // Clicking alice's row filters the file grid to her files. The log must still hold
                // two lines, which shows that filtering does not log the files again.
                h.CellClick("ConnectedUsersGrid", "ConectedUsersGrid_CellClick", 0, 0);
                Assert.Equal(1, h.Get<DataGridView>("FileAccessGrid").RowCount);
                Assert.Equal("alice", h.Cells("FileAccessGrid", 0)[0]);
                Assert.Equal(2, h.Log("AccessedShares").Length);
            }
        }

        [Fact]
        public void KickUserAndBlacklistUserFromTheGridMenus()
        {
            using (Host h = new Host())
            {
                // The third session uses the current user's name, so blacklisting that row later
                // runs into the form's guard against disabling the logged-on user.
                h.Write("sessions", "127.0.0.1;alice;1;5", "127.0.0.2;bob;1;5", "127.0.0.3;" + Environment.UserName + ";1;5");
                h.Write("files", "7;1;alice;/srv/share/report.txt");
                // The accounts table is the one read by the DirectoryServices stub; CommitChanges
                // rewrites a matching line as name;flag.
                h.Write("accounts", "alice;False", "bob;False", Environment.UserName + ";False");
                h.Start();
                // Row 0 of the file grid is alice's file. After the kick, her session and file
                // lines must be gone and bob must move up to row 0 of the user grid.
                h.RightClick("FileAccessGrid", "FileAccessGrid_CellMouseClick", "FileAccessGridMenu", 0);
                h.Click("kickUserToolStripMenuItem1_Click");
                h.Idle();
                Assert.Equal(new[] { "127.0.0.2;bob;1;5", "127.0.0.3;" + Environment.UserName + ";1;5" }, h.Read("sessions"));
                Assert.Empty(h.Read("files"));
                Assert.Equal("bob", h.Cells("ConnectedUsersGrid", 0)[0]);
                h.RightClick("ConnectedUsersGrid", "ConnectedUsersGrid_CellMouseClick", "ConnectedUsersGridMenu", 0);
                h.Click("addUserToBlackListToolStripMenuItem_Click");
                h.Idle();
                // Blacklisting bob writes True into his accounts line through
                // InvokeSet("AccountDisabled") and CommitChanges.
                Assert.Equal("bob;True", h.Read("accounts")[1]);
                // For the expected message to appear, row 0 must now be the current user's
                // session, so bob's row has to be gone after the blacklist.
                h.RightClick("ConnectedUsersGrid", "ConnectedUsersGrid_CellMouseClick", "ConnectedUsersGridMenu", 0);
                h.Click("addUserToBlackListToolStripMenuItem_Click");
                h.Idle();
                Assert.Contains("You Cannot Disable The Current User While You Are still Logged in", h.Boxes);
                Assert.Equal(Environment.UserName + ";False", h.Read("accounts")[2]);
            }
        }

        [Fact]
        public void AutoRefreshAndIntervalAreSavedAndSetTheTimer()
        {
            using (Host h = new Host())
            {
                h.Start();
                // Setting Value and Checked fires the form's change handlers, so the settings and
                // the timer must update without any save click. An interval of 9 seconds should
                // become 9000 ms.
                h.Get<NumericUpDown>("IntervalTextbox").Value = 9;
                h.Get<CheckBox>("RefreshTimerCheckBox").Checked = true;
                Assert.Equal(9, Host.Settings["RefreshTimer"]);
                Assert.Equal(true, Host.Settings["AutoRefresh"]);
                System.Windows.Forms.Timer timer = h.Get<System.Windows.Forms.Timer>("NetShareMonitorRefreshTimer");
                Assert.Equal(9000, timer.Interval);
                Assert.True(timer.Enabled);
                // A status that reads as busy makes saving the settings refuse. The box text is
                // captured by Host's 50 ms closer timer, so the test waits for it rather than
                // checking at once.
                h.Get<Label>("ProgramStatus").Text = "Program Status: Refreshing Client Info";
                h.Click("saveSettingsToolStripMenuItem_Click");
                h.Until(() => h.Boxes.Contains("Please Wait Till Program is Idle"));
            }
        }

        [Fact]
        public void StatusBarShowsTheMachinesFiguresForTheChosenDiskAndAdapter()
        {
            using (Host h = new Host())
            {
                // Choosing the loopback adapter lets the traffic thread below move the NET Up
                // figure.
                Host.Settings["NetworkInterface"] = "lo";
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                TcpClient client = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                Socket server = listener.AcceptSocket();
                bool sending = true;
                // About 1 MiB (1 << 20 bytes) goes out every 50 ms or so, roughly 20 MB/s, which
                // is well above the 100 KB/s asserted. The server side drains its socket on each
                // pass so the client's writes do not block once buffers fill.
                Thread traffic = new Thread(() =>
                {
                    byte[] data = new byte[1 << 20];
                    while (sending)
                    {
                        client.GetStream().Write(data, 0, data.Length);
                        while (server.Available > 0)
                        {
                            server.Receive(data);
                        }
                        Thread.Sleep(50);
                    }
                }) { IsBackground = true };
                traffic.Start();
                h.Start();
                h.Until(() => h.Text("DiskStatus") != "Disk Space Used: 0%" && h.Text("NetUpStatus") != "NET Up: 0-KB/s");
                DriveInfo root = new DriveInfo("/");
                // Used percent is (total − free) × 100 / total; for example, 40 GB used of 100 GB
                // gives 40. The ±1 range allows for disk changes between the two reads.
                decimal used = (decimal)(root.TotalSize - root.TotalFreeSpace) * 100 / root.TotalSize;
                Assert.InRange(decimal.Parse(Regex.Match(h.Text("DiskStatus"), @"^Disk Space Used: ([\d.]+)%$").Groups[1].Value), used - 1, used + 1);
                string[] memory = File.ReadAllLines("/proc/meminfo");
                Func<string, decimal> kb = name => decimal.Parse(Regex.Match(memory.First(l => l.StartsWith(name + ":")), @"\d+").Value);
                // RAM use is taken as 100 − MemAvailable × 100 / MemTotal; for example, 4 GB
                // available of 16 GB gives 75, checked within ±3.
                decimal ram = 100 - kb("MemAvailable") * 100 / kb("MemTotal");
                Assert.InRange(int.Parse(Regex.Match(h.Text("RAMStatus"), @"^RAM Usage: (\d+)%$").Groups[1].Value), ram - 3, ram + 3);
                Assert.Matches(@"^CPU Usage: \d+%$", h.Text("CPUStatus"));
                Assert.True(double.Parse(Regex.Match(h.Text("NetUpStatus"), @"^NET Up: ([\d.]+)-KB/s$").Groups[1].Value) > 100);
                Assert.Matches(@"^NET Down: [\d.]+-KB/s$", h.Text("NETStatusDown"));
                Assert.Equal("Program Status: Idle", h.Text("ProgramStatus"));
                // Clearing the disk choice must bring the label back to 0% without raising any
                // message box.
                h.Get<ComboBox>("DiskLetterComboBox").SelectedIndex = -1;
                h.Until(() => h.Text("DiskStatus") == "Disk Space Used: 0%");
                Assert.Empty(h.Boxes);
                // Sending stops and the thread is joined before the client is closed, so the loop
                // never writes to a closed stream.
                sending = false;
                traffic.Join();
                client.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void FolderMonitorListsLogsAndCountsEventsAndKeepsItsRowsWhileOn()
        {
            using (Host h = new Host())
            {
                string folder = Path.Combine(h.Dir, "watched");
                Directory.CreateDirectory(folder);
                h.Write("DirMon.Dat", folder + ";True");
                h.Start();
                h.Get<CheckBox>("EnableFileMonitor").Checked = true;
                ListBox list = h.Get<ListBox>("FolderMonitorListBox");
                string probe = Path.Combine(folder, "probe");
                // The watcher may not be live right after the box is checked, so a probe file is
                // created and deleted on each pass until an event is listed.
                h.Until(() => { File.WriteAllText(probe, ""); File.Delete(probe); h.Pump(300); return list.Items.Count > 0; });
                // The extra pump lets late probe events be counted before the baseline counters
                // are read, so exactly one create and one delete are attributed to report.txt.
                h.Pump(300);
                long created = h.Get<long>("_FCreated"), deleted = h.Get<long>("_FDeleted");
                string file = Path.Combine(folder, "report.txt");
                File.WriteAllText(file, "x");
                File.Delete(file);
                h.Until(() => list.Items.Cast<string>().Any(i => i.EndsWith(";[Deleted]; " + file)));
                Assert.Contains(list.Items.Cast<string>(), i => i.EndsWith(";[Created]; " + file));
                Assert.Contains(h.Log("FolderWatcher"), l => l.EndsWith(";[Deleted]; " + file));
                Assert.Equal(created + 1, h.Get<long>("_FCreated"));
                Assert.Equal(deleted + 1, h.Get<long>("_FDeleted"));
                // A click on column 2 while the monitor is on must only raise the message and
                // leave the row in place.
                h.CellClick("DirectoryGrid", "DirectoryGrid_CellClick", 2, 0);
                h.Until(() => h.Boxes.Contains("Please Disable The File Monitor Before you Remove/Edit Rows"));
                Assert.Equal(1, h.Get<DataGridView>("DirectoryGrid").RowCount);
            }
        }

        [Fact]
        public void AlertRulesFireTheirActionsAndTheAlarmIsClearedAndAborted()
        {
            using (Host h = new Host())
            {
                Host.Settings["EnableAlarm"] = true;
                // The per-user rule has threshold 2 with a reboot action, and the total rule has
                // threshold 1 with a pop-up. Alice's count of 3 exceeds 2, so the reboot should be
                // requested in the shutdown table.
                h.Write("Alerts.Dat", "Accessed Files(Per User);2;Reboot System;True", "Accessed Files(Total);1;Pop-Up Notification;True");
                h.Write("sessions", "127.0.0.1;alice;3;5");
                h.Write("files", "7;1;alice;/srv/share/report.txt");
                h.Start();
                Assert.StartsWith("restart;", h.Read("shutdown")[0]);
                Assert.Contains(h.Log("Alerts"), l => l.EndsWith(";Alert; Accessed Files(Per User); Value; 3; Action; Reboot System; BlackListedUserName; alice"));
                Assert.Equal("Program Status: Alarm Tripped (Cool down: 10 min)", h.Text("ProgramStatus"));
                // While the alarm cools down, a refresh must not request a reboot again. The total
                // rule is still logged, and its pop-up is answered by Host.
                File.Delete(Path.Combine(h.Dir, "shutdown"));
                h.Click("RefreshButton_Click");
                h.Idle();
                Assert.Empty(h.Read("shutdown"));
                Assert.Contains(h.Log("Alerts"), l => l.EndsWith(";Alert; Accessed Files(Total); Value; 1; Action; Pop-Up Notification"));
                // Clearing the alarm sets the status back to Idle, so the next refresh requests
                // the reboot again, and aborting it must empty the shutdown table.
                h.Click("clearAlarmStatusToolStripMenuItem_Click");
                Assert.Equal("Program Status: Idle", h.Text("ProgramStatus"));
                h.Click("RefreshButton_Click");
                h.Idle();
                Assert.StartsWith("restart;", h.Read("shutdown")[0]);
                h.Click("abortShutdownRebootToolStripMenuItem_Click");
                h.Until(() => h.Read("shutdown").Length == 0);
                // The cooldown field is zeroed before ActionSystem is called directly with the
                // disable-network action.
                h.Set("_alarmTripedCooldownTimer", 0);
                h.Call("ActionSystem", "Disable Network (All)", "Alert", "");
                // The first non-loopback adapter is expected to be marked disabled and then
                // enabled again in the interfaces table.
                string adapter = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().First(n => n.Name != "lo").Name;
                h.Until(() => h.Read("interfaces").Contains(adapter + ";disabled"));
                h.Click("enableAllNetworkAdaptersToolStripMenuItem_Click");
                h.Until(() => h.Read("interfaces").Contains(adapter + ";enabled"));
            }
        }

        [Fact]
        public void MailReachesTheServerAndBufferedAlertsGoOutInOneMail()
        {
            // Binding to port 0 lets the OS choose a free port, which is released so the SMTP
            // server can listen on it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (Host h = new Host())
            using (System.Diagnostics.Process smtp = System.Diagnostics.Process.Start("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + Path.Combine(h.Dir, "mail")))
            {
                try
                {
                    // The form is started only once a connection to the SMTP server succeeds.
                    h.Until(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
                    Host.Settings["eSMTP"] = "127.0.0.1";
                    Host.Settings["ePort"] = port;
                    Host.Settings["eFrom"] = "monitor@example.org";
                    Host.Settings["eTo"] = "admin@example.org";
                    h.Start();
                    ListBox results = h.Get<ListBox>("EmailResultListBox");
                    h.Click("TestEmail_Click");
                    Assert.Contains("Message was Sent Successfully! Title: ShareWatch.net Alert from ", (string)results.Items[0]);
                    string[] mails = Directory.GetFiles(Path.Combine(h.Dir, "mail", "new"));
                    // Single requires exactly one stored message after the test mail.
                    Assert.Contains("Test Message", File.ReadAllText(mails.Single()));
                    h.Get<TextBox>("toBox").Text = "not an address";
                    h.Click("TestEmail_Click");
                    // An invalid address must only add a result line.
                    Assert.EndsWith("Invalid Email Address", (string)results.Items[1]);
                    h.Get<TextBox>("toBox").Text = "admin@example.org";
                    // Two alerts are buffered rather than sent one by one.
                    h.Call("ActionSystem", "Send Email Alert", "Alert; Created Files; Value; 4", "");
                    h.Call("ActionSystem", "Send Email Alert", "Alert; Deleted Files; Value; 5", "");
                    h.Set("_EmailTimer", 1);
                    h.Click("MinuteTimer_Tick");
                    // The first tick after _EmailTimer is set to 1 must add no result line,
                    // leaving two items; the second tick must send both alerts in one mail.
                    Assert.Equal(3, results.Items.Count + 1);
                    h.Click("MinuteTimer_Tick");
                    Assert.EndsWith(";Containing 2 Alerts", (string)results.Items[2]);
                    // Except removes the earlier test mail, leaving only the new file.
                    string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(h.Dir, "mail", "new")).Except(mails).Single());
                    Assert.Contains("Created Files; Value; 4", mail);
                    Assert.Contains("Deleted Files; Value; 5", mail);
                }
                finally
                {
                    // The SMTP server is killed in finally, so it does not outlive a failed test.
                    smtp.Kill();
                }
            }
        }

        [Fact]
        public void AccountsSharesAndGroupsTabsListTheServer()
        {
            using (Host h = new Host())
            {
                h.Write("accounts", "alice;False", "bob;True");
                // Share rows are name;type;remark;limit;current;path. The asserts expect
                // 0x40000000 to show as Disk (Admin), an unrecognized 7 as Unknown (7), and a
                // limit of −1 as Unlimited.
                h.Write("shares", "data;0x40000000;Data;10;2;/srv/data", "odd;7;;-1;0;/srv/odd");
                h.Write("groups", "Administrators;admin,alice", "Users;alice,bob");
                h.Start();
                Assert.Equal(new[] { "bob", "True" }, h.Cells("BlackListGrid", 1));
                // Clicking bob's flag cell must clear his disabled flag both in the accounts table
                // and in the grid.
                h.CellClick("BlackListGrid", "BlackListGrid_CellClick", 1, 1);
                h.Idle();
                Assert.Equal("bob;False", h.Read("accounts")[1]);
                Assert.Equal(new[] { "bob", "False" }, h.Cells("BlackListGrid", 1));
                h.Click("RefreshShareButton_Click");
                Assert.Equal(new[] { "data", "/srv/data", "Data", "2", "10", "Disk (Admin)" }, h.Cells("sharesDataGridView", 0));
                Assert.Equal(new[] { "0", "Unlimited", "Unknown (7)" }, h.Cells("sharesDataGridView", 1).Skip(3));
                h.Click("LocalUsersRefreshbutton_Click");
                // The refresh is clicked twice, and each group must still list its members once,
                // which shows that a second refresh does not add duplicates.
                h.Click("LocalUsersRefreshbutton_Click");
                TreeNodeCollection groups = h.Get<TreeView>("UsersTreeView").Nodes;
                Assert.Equal(new[] { "Administrators: admin alice", "Users: alice bob" },
                    groups.Cast<TreeNode>().Select(g => g.Text + ": " + string.Join(" ", g.Nodes.Cast<TreeNode>().Select(m => m.Text))));
            }
        }

        [Fact]
        public void StartOnLogonResetCacheAndTheTrayMenu()
        {
            using (Host h = new Host())
            {
                h.Write("sessions", "127.0.0.1;alice;1;5");
                h.Start();
                // The key is opened before the clicks, and the value must appear and disappear
                // with each toggle, along with the menu text.
                RegistryKey run = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                h.Click("enableStartOnLogonToolStripMenuItem_Click");
                Assert.Equal(Application.ExecutablePath, run.GetValue("ShareWatch.net"));
                Assert.Equal("Disable Start On Log-on", h.Get<ToolStripMenuItem>("enableStartOnLogonToolStripMenuItem").Text);
                h.Click("enableStartOnLogonToolStripMenuItem_Click");
                Assert.Null(run.GetValue("ShareWatch.net"));
                // The table holds one row, for alice's session. A reset is refused while auto
                // refresh is on and must empty the table once it is off.
                System.Data.DataTable known = h.Get<System.Data.DataTable>("_KnownClientInfo");
                h.Get<CheckBox>("RefreshTimerCheckBox").Checked = true;
                h.Click("resetCacheToolStripMenuItem_Click");
                h.Until(() => h.Boxes.Contains("Please Disable Auto Refresh First"));
                Assert.Equal(1, known.Rows.Count);
                h.Get<CheckBox>("RefreshTimerCheckBox").Checked = false;
                h.Click("resetCacheToolStripMenuItem_Click");
                Assert.Equal(0, known.Rows.Count);
                ContextMenuStrip tray = h.Get<ContextMenuStrip>("TraycontextMenu");
                // Tray clicks are raised directly with the Hide and Show items; showing must also
                // leave the window in its normal state.
                h.Call("TraycontextMenu_ItemClicked", tray, new ToolStripItemClickedEventArgs(h.Get<ToolStripItem>("HideButton")));
                Assert.False(h.Form.Visible);
                h.Call("TraycontextMenu_ItemClicked", tray, new ToolStripItemClickedEventArgs(h.Get<ToolStripItem>("ShowButton")));
                Assert.True(h.Form.Visible);
                Assert.Equal(FormWindowState.Normal, h.Form.WindowState);
            }
        }
    }
}
