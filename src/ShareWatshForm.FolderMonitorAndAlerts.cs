/*
 * Watches chosen folders for file activity, counts it, and turns counts that reach a threshold
 * into alert actions; the same form also lists shares, local groups and local users and holds the
 * mail settings. Each checked row of DirectoryGrid gets its own FileSystemWatcher on a
 * BackgroundWorker thread. Its handlers raise shared Interlocked counters, log the event, add it
 * to FolderMonitorListBox through Invoke and pass the event type and its count for the current
 * minute to AlertSystem. AlertSystem compares that count with each enabled row of AlertsGrid and
 * hands matches to ActionSystem, which queues mail, shows a balloon, disables a user or the
 * network interfaces, or starts a reboot or shutdown. MinuteTimer_Tick shows and zeroes the
 * per-minute counters, sends queued mail when _EmailTimer runs out and counts down the cooldown
 * that reboot, shutdown and network actions share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.DirectoryServices;
using jalnotra;

namespace ShareWatch.net
{
    public partial class ShareWatshForm : Form
    {
        //***** Timer *****

        private void MinuteTimer_Tick(object sender, EventArgs e)
        {
            // The labels show the minute that just ended; each per-minute counter is read and
            // zeroed in one step, so an event counted meanwhile on a watcher thread is not lost.
            // The all-time counters keep their values.
            FCreated.Text = "Created: " + _FCreated + " (" + System.Threading.Interlocked.Exchange(ref _FCreated_pm, 0) + " PM)";
            FDeleted.Text = "Deleted: " + _FDeleted + " (" + System.Threading.Interlocked.Exchange(ref _FDeleted_pm, 0) + " PM)";
            FChanged.Text = "Changed: " + _FChanged + " (" + System.Threading.Interlocked.Exchange(ref _FChanged_pm, 0) + " PM)";
            FRenamed.Text = "Renamed: " + _FRenamed + " (" + System.Threading.Interlocked.Exchange(ref _FRenamed_pm, 0) + " PM)";
            FTotal.Text = "Total: " + _FTotal + " (" + System.Threading.Interlocked.Exchange(ref _FTotal_pm, 0) + " PM)";

            // _EmailTimer counts whole ticks down to zero; queued mail goes out only on the tick
            // that finds it already at zero.
            if (_EmailTimer > 0)
            {
                _EmailTimer--;
            }
            else
            {
                // The countdown restarts from eMessageSpacing on the same tick that sends. With a
                // spacing of 5, the send tick sets 5, the next five ticks bring it to 0, and the
                // sixth tick sends again, so mail goes out every six ticks.
                _EmailTimer = Properties.Settings.Default.eMessageSpacing;
                if (_MessageBuffer.Count > 0)
                {
                    // Every queued alert line becomes one line of the body, each ending in CRLF,
                    // so a single message carries all alerts gathered since the last send.
                    string msg = "";
                    foreach (string m in _MessageBuffer)
                    {
                        msg += m + "\r\n";
                    }
                    // The buffer count is passed so that the result line in EmailResultListBox can
                    // report how many alerts the message held.
                    SendaEmail(msg, _MessageBuffer.Count);
                    // The buffer is cleared after SendaEmail returns, whether the send worked or
                    // was logged as failed, so those alerts are not sent again.
                    _MessageBuffer.Clear();
                }
            }

            // The cooldown is set to 10 by ActionSystem when a reboot, shutdown or network action
            // runs. While it is above zero, those three actions are skipped. The label shows the
            // value after this tick's decrement, so it counts 9 down to 1 before returning to
            // Idle.
            if (_alarmTripedCooldownTimer > 0)
            {
                _alarmTripedCooldownTimer--;
                ProgramStatus.Text = "Program Status: Alarm Tripped (Cool down: " + _alarmTripedCooldownTimer + " min)";
            }
            else
            {
                ProgramStatus.Text = "Program Status: Idle";
            }

        }

        //***** Event Handler *****

        private void EnableFileMonitor_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is saved first, so the new monitoring setting persists whether
            // watchers start or stop.
            SetAndSaveSettings();
            if (EnableFileMonitor.Checked)
            {
                // Watchers are started only for rows present at the moment monitoring is switched
                // on, so adding folders is blocked until it is switched off again.
                AddFolderButton.Enabled = false;
                foreach (DataGridViewRow dr in DirectoryGrid.Rows)
                {
                    // Column 0 holds the folder path and column 1 the watch flag, read as text;
                    // only rows whose flag reads "True" get a watcher.
                    if (dr.Cells[1].Value.ToString() == "True")
                    {
                        // Each checked folder gets its own worker. Nothing stops them here: each
                        // worker polls EnableFileMonitor and ends itself once the box is cleared.
                        ThreadFolderWatchStart(dr.Cells[0].Value.ToString());
                    }
                }
            }
            else
            {
                AddFolderButton.Enabled = true;
            }
        }

        private void AutoScroll_CheckedChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void LogLineCount_ValueChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void FDownButton_Click(object sender, EventArgs e)
        {
            // Setting the splitter to the full height pushes the lower panel out of view; the
            // centre button halves it and the up button moves it to the top.
            splitContainer2.SplitterDistance = splitContainer2.Height;
        }

        private void FCenterButton_Click(object sender, EventArgs e)
        {
            splitContainer2.SplitterDistance = splitContainer2.Height / 2;
        }

        private void FUpButton_Click(object sender, EventArgs e)
        {
            splitContainer2.SplitterDistance = 0;
        }

        //***** Functions ******
        public void ThreadFolderWatchStart(string DirPath)
        {
            // DoWork runs on a thread-pool thread. FolderWatchStart blocks that thread for as long
            // as monitoring stays on, which keeps the watcher alive without blocking the form.
            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += delegate { FolderWatchStart(DirPath); };
            bw.RunWorkerAsync();
        }

        public void FolderWatchStart(string DirPath)
        {
            // A path that does not exist returns at once: no watcher is made, no message is shown,
            // and the worker ends.
            if (Directory.Exists(DirPath))
            {
                FileSystemWatcher watcher = new FileSystemWatcher();
                watcher.Path = DirPath;
                // LastAccess is included, so merely reading a file can raise a Changed event,
                // which OnChanged counts as an edit.
                watcher.NotifyFilter = (NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.LastAccess);
                watcher.Filter = "*.*";
                // Events come from the whole tree under DirPath, not just its top level.
                watcher.IncludeSubdirectories = true;
                watcher.Changed += new FileSystemEventHandler(OnChanged);
                // Created and Deleted share the Changed handler, which counts each event under its
                // change type.
                watcher.Created += new FileSystemEventHandler(OnChanged);
                watcher.Deleted += new FileSystemEventHandler(OnChanged);
                watcher.Renamed += new RenamedEventHandler(OnRenamed);
                watcher.EnableRaisingEvents = true;
                // The loop polls the checkbox once a second, so watchers stop within about a
                // second of monitoring being switched off. Raising is turned off before Dispose so
                // that no handler starts while the watcher is being torn down.
                while (true)
                {
                    System.Threading.Thread.Sleep(1000);
                    if (!EnableFileMonitor.Checked)
                    {
                        watcher.EnableRaisingEvents = false;
                        watcher.Dispose();
                        break;
                    }
                }
            }
        }

        // Define the event handlers. 
        private void OnChanged(object source, FileSystemEventArgs e)
        {
            // Example: deleting C:\Share\a.txt gives "[Deleted]; C:\Share\a.txt".
            string EventString = "[" + e.ChangeType + "]; " + e.FullPath;
            // Counters are raised on the watcher's thread-pool thread, outside the UI thread that
            // resets and shows them, so each is raised atomically.
            System.Threading.Interlocked.Increment(ref _FTotal_pm);
            System.Threading.Interlocked.Increment(ref _FTotal);
            // Changed events, and any other type that is neither Created nor Deleted, fall through
            // to "Edited Files".
            string alertType = "Edited Files";
            int alertCount;
            if (e.ChangeType == WatcherChangeTypes.Created)
            {
                System.Threading.Interlocked.Increment(ref _FCreated);
                // The per-minute count after the increment becomes the alert value. For example,
                // the third creation since the last tick gives 3, which the AlertSystem row
                // thresholds are compared against.
                alertCount = System.Threading.Interlocked.Increment(ref _FCreated_pm);
                alertType = "Created Files";
            }
            else if (e.ChangeType == WatcherChangeTypes.Deleted)
            {
                System.Threading.Interlocked.Increment(ref _FDeleted);
                alertCount = System.Threading.Interlocked.Increment(ref _FDeleted_pm);
                alertType = "Deleted Files";
            }
            else
            {
                System.Threading.Interlocked.Increment(ref _FChanged);
                alertCount = System.Threading.Interlocked.Increment(ref _FChanged_pm);
            }
            // WriteLog receives the event line tagged "FolderWatcher" before the screen list is
            // touched.
            WriteLog(EventString, "FolderWatcher");
            try
            {
                MethodInvoker methodInvokerDelegate = delegate()
                {
                    FolderMonitorListBox.Items.Add(DateTime.Now.ToString(WriteLogTimeStamp) + EventString);
                    if (AutoScrollEnable.Checked)
                    {
                        FolderMonitorListBox.SelectedIndex = FolderMonitorListBox.Items.Count - 1;
                    }
                    // The list is trimmed from the front to LogLineCount entries, removing the
                    // oldest line first.
                    while (FolderMonitorListBox.Items.Count > LogLineCount.Value)
                    {
                        FolderMonitorListBox.Items.RemoveAt(0);
                    }
                };
                // Invoke runs the delegate on the UI thread and blocks this watcher thread until
                // it finishes. If Invoke throws, for example once the form's handle is gone, a
                // message box is shown and AlertSystem is still called afterwards.
                this.Invoke(methodInvokerDelegate);
            }
            catch (Exception) { MessageBox.Show("SystemMon Error Could Write to FolderMonitorListBox"); };

            //** SHAREWATCH ALARM **
            AlertSystem(alertType, alertCount, "");
        }

        /// <summary>
        /// Renames count toward the renamed totals and the overall total, and raise their own
        /// "Renamed Files" alert using the renamed per-minute count.
        /// </summary>
        private void OnRenamed(object source, RenamedEventArgs e)
        {
            // Example: renaming a.txt to b.txt under C:\Share gives "[Renamed];C:\Share\a.txt [to]
            // C:\Share\b.txt".
            string EventString = "[Renamed];" + e.OldFullPath + " [to] " + e.FullPath;
            int alertCount = System.Threading.Interlocked.Increment(ref _FRenamed_pm);
            System.Threading.Interlocked.Increment(ref _FRenamed);
            System.Threading.Interlocked.Increment(ref _FTotal_pm);
            System.Threading.Interlocked.Increment(ref _FTotal);
            WriteLog(EventString, "FolderWatcher");
            try
            {
                MethodInvoker methodInvokerDelegate = delegate()
                {
                    FolderMonitorListBox.Items.Add(DateTime.Now.ToString(WriteLogTimeStamp) + EventString);
                    if (AutoScrollEnable.Checked)
                    {
                        FolderMonitorListBox.SelectedIndex = FolderMonitorListBox.Items.Count - 1;
                    }
                    while (FolderMonitorListBox.Items.Count > LogLineCount.Value)
                    {
                        FolderMonitorListBox.Items.RemoveAt(0);
                    }
                };
                this.Invoke(methodInvokerDelegate);
            }
            catch (Exception) { MessageBox.Show("SystemMon Error Could Write to FolderMonitorListBox"); };

            //** SHAREWATCH ALARM **
            AlertSystem("Renamed Files", alertCount, "");
        }
       
        /// <summary>
        /// The file is named relative to the current working directory, so it is written wherever
        /// the process was started from.
        /// </summary>
        private void SaveDirectoryGridToFile()
        {
            string path = @"DirMon.Dat";
            if (File.Exists(path))
            {
                // Deleting first and then appending amounts to a full rewrite. An empty grid
                // leaves no file at all, so the next load starts with no folders.
                File.Delete(path);
            }
            if (DirectoryGrid.RowCount > 0)
            {
                // Create a file to write to.
                using (StreamWriter sw = File.AppendText(path))
                {
                    foreach (DataGridViewRow dr in DirectoryGrid.Rows)
                    {
                        // Each line holds the path and the watch flag joined by ";", for example
                        // "C:\Share;True"; LoadDirectoryGridFromFile splits on the same character.
                        sw.WriteLine(dr.Cells[0].Value.ToString() + ";" + dr.Cells[1].Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Rows are appended to whatever the grid already holds. A missing file loads nothing.
        /// </summary>
        private void LoadDirectoryGridFromFile()
        {
            string path = @"DirMon.Dat";
            if (File.Exists(path))
            {
                string line;
                using (StreamReader file = new StreamReader(path))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        // A line with fewer than two fields makes words[1] throw; the reader is
                        // still closed.
                        string[] words = line.Split(';');
                        // The flag text is turned back into a bool, so the grid column gets a real
                        // true or false rather than the saved string.
                        DirectoryGrid.Rows.Add(words[0], Convert.ToBoolean(words[1]));
                    }
                }
            }
        }

        private void DirectoryGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks report index -1 and are ignored, so only real cells open the menu.
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    DataGridViewCell clickedCell = (sender as DataGridView).Rows[e.RowIndex].Cells[e.ColumnIndex];
                    DirectoryGrid.CurrentCell = clickedCell;  // Select the clicked cell, for instance.

                    // The folder path of the clicked row is kept for the "open directory" menu
                    // item, whichever column was clicked.
                    _OpenDirectoryInExplorerValue = DirectoryGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
                    // The text of the exact cell clicked is kept for the "copy" menu item.
                    _selectedContextMenuValue = DirectoryGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    Point relativeMousePosition = DirectoryGrid.PointToClient(Cursor.Position);
                    // Cursor.Position is in screen coordinates; PointToClient converts it so the
                    // menu opens at the pointer relative to the grid.
                    DirectoryGridMenu.Show(DirectoryGrid, relativeMousePosition);
                }
            }
        }

        private void openDirectoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenDirectoryInExplorer();
        }

        private void copyToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(_selectedContextMenuValue);
        }

        //***** Share Stuff *****

        private void RefreshShareButton_Click(object sender, EventArgs e)
        {
            RefreshSharesDataGridView();
        }

        private void RefreshSharesDataGridView()
        {
            // The grid is cleared before the enumeration, so a fresh list replaces the old one and
            // an empty result leaves it empty.
            sharesDataGridView.Rows.Clear();

            // A null server name asks for the shares of the local machine.
            List<jalnotra.NetAPI32.ShareInfo2> shareList = NetAPI32.BuildNetShareEnumList(null);
            if (shareList.Count > 0)
            {
                foreach (jalnotra.NetAPI32.ShareInfo2 s in shareList)
                {
                    String shrName = s.NetName;
                    String shrPath = s.Path;
                    String shrRemark = s.Remark;
                    Int32 shrCurrentUsers = s.CurrentUsers;
                    Int32 MaxUsers = s.MaxUsers;

                    Int64 stype = s.ShareType;
                    String shrType = "Unknown";
                    // Each share type must equal one of the listed enum values exactly. Any other
                    // value is shown as "Unknown (n)" with its raw number, so unexpected types
                    // stay visible.
                    switch (stype)
                    {
                        case (long)NetAPI32.ShareType.STYPE_DISKTREE: { shrType = "Disk"; break; }
                        case (long)NetAPI32.ShareType.STYPE_PRINTQ: { shrType = "Print Queue"; break; }
                        case (long)NetAPI32.ShareType.STYPE_DEVICE: { shrType = "Device"; break; }
                        case (long)NetAPI32.ShareType.STYPE_IPC: { shrType = "IPC"; break; }
                        case (long)NetAPI32.ShareType.STYPE_DISKTREE_TEMPORARY: { shrType = "Disk (Admin)"; break; }
                        case (long)NetAPI32.ShareType.STYPE_PRINTQ_TEMPORARY: { shrType = "Print Queue (Admin)"; break; }
                        case (long)NetAPI32.ShareType.STYPE_DEVICE_TEMPORARY: { shrType = "Device (Admin)"; break; }
                        case (long)NetAPI32.ShareType.STYPE_IPC_TEMPORARY: { shrType = "IPC (Admin)"; break; }
                        case (long)NetAPI32.ShareType.STYPE_REMOTE_ADMIN: { shrType = "Remote IPC (Admin)"; break; }
                        case (long)NetAPI32.ShareType.STYPE_DFS: { shrType = "DFS"; break; }
                        default: { shrType = "Unknown (" + stype + ")"; break; }
                    }
                    String shrMaxUsers = MaxUsers.ToString();
                    // A maximum of -1 is the Windows share API's marker for no user limit.
                    if (MaxUsers == -1)
                        shrMaxUsers = "Unlimited";
                    // The column order is name, path, remark, current users, maximum users, type.
                    sharesDataGridView.Rows.Add(shrName, shrPath, shrRemark, shrCurrentUsers, shrMaxUsers, shrType);
                }
            }
        }

        public void ListUserNames()
        {
            // Each local group becomes a root node, with the members returned for that group name
            // as its children.
            List<jalnotra.NetAPI32.LocalGroupInfo1> groupList = NetAPI32.BuildNetLocalGroupEnumList();
            UsersTreeView.Nodes.Clear();
            if (groupList.Count > 0)
            {
                // The tree is cleared first, so the index i points at the node just added for
                // each group.
                int i = -1;
                foreach (jalnotra.NetAPI32.LocalGroupInfo1 localGroup in groupList)
                {
                    i++;
                    UsersTreeView.Nodes.Add(localGroup.groupName);
                    List<jalnotra.NetAPI32.LocalGroupMembersInfo1> memberList = NetAPI32.BuildNetLocalGroupGetMembersList(localGroup.groupName);
                    if (memberList.Count > 0)
                    {
                        foreach (jalnotra.NetAPI32.LocalGroupMembersInfo1 member in memberList)
                        {
                            UsersTreeView.Nodes[i].Nodes.Add(member.userName);
                        }
                    }
                }
            }
        }

        public void LocalUsersRefreshbutton_Click(object sender, EventArgs e)
        {
            ListUserNames();
        }

        //**** Email Stuff *****
        private void FromBox_TextChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void SMTPBox_TextChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void sslbox_CheckedChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void usernameBox_TextChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void toBox_TextChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void portBox_ValueChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void SpaceingBox_ValueChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void passwordBox_TextChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void TestEmail_Click(object sender, EventArgs e)
        {
            SendaEmail("Test Message", 1);
        }

        private void AddAlertButton_Click(object sender, EventArgs e)
        {
            // A row is added only when both an alert type and an action are chosen; the threshold
            // comes from AlertValueBox.
            if (AlertTypeBox.SelectedItem != null && ActionTypeBox.SelectedItem != null)
            {
                // New rules are added with the enabled column set to false, so a rule does nothing
                // until its box is ticked. The rule file is rewritten at once.
                AlertsGrid.Rows.Add(AlertTypeBox.SelectedItem.ToString(), AlertValueBox.Value, ActionTypeBox.SelectedItem.ToString(), false);
                SaveAlertsGridToFile();
            }
        }

        private void AlertsGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 is the remove column. A click there asks for confirmation before deleting
            // the row and rewriting Alerts.Dat.
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Are You Sure You Want To Remove This Item?", "Removal Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.Yes)
                {
                    AlertsGrid.Rows.RemoveAt(e.RowIndex);
                    SaveAlertsGridToFile();
                }
            }
        }

        private void AlertsGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the threshold column trigger a save.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                SaveAlertsGridToFile();
            }
        }

        private void AlertTypeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The action list is rebuilt for each chosen alert type. Its strings must match the
            // texts that ActionSystem compares exactly, or the rule matches no action.
            ActionTypeBox.Items.Clear();
            if (AlertTypeBox.SelectedItem.ToString() == "Deleted Files")
            {
                ActionTypeBox.Items.Add("Send Email Alert");
                ActionTypeBox.Items.Add("Pop-Up Notification");
                ActionTypeBox.Items.Add("Reboot System");
                ActionTypeBox.Items.Add("Shutdown System");
                ActionTypeBox.Items.Add("Disable Network (All)");
            }
            else if (AlertTypeBox.SelectedItem.ToString() == "Edited Files")
            {
                ActionTypeBox.Items.Add("Send Email Alert");
                ActionTypeBox.Items.Add("Pop-Up Notification");
                ActionTypeBox.Items.Add("Reboot System");
                ActionTypeBox.Items.Add("Shutdown System");
                ActionTypeBox.Items.Add("Disable Network (All)");
            }
            else if (AlertTypeBox.SelectedItem.ToString() == "Renamed Files")
            {
                ActionTypeBox.Items.Add("Send Email Alert");
                ActionTypeBox.Items.Add("Pop-Up Notification");
                ActionTypeBox.Items.Add("Reboot System");
                ActionTypeBox.Items.Add("Shutdown System");
                ActionTypeBox.Items.Add("Disable Network (All)");
            }
            else if (AlertTypeBox.SelectedItem.ToString() == "Created Files")
            {
                ActionTypeBox.Items.Add("Send Email Alert");
                ActionTypeBox.Items.Add("Pop-Up Notification");
                ActionTypeBox.Items.Add("Reboot System");
                ActionTypeBox.Items.Add("Shutdown System");
                ActionTypeBox.Items.Add("Disable Network (All)");
            }
            else if (AlertTypeBox.SelectedItem.ToString() == "Accessed Files(Total)")
            {
                ActionTypeBox.Items.Add("Send Email Alert");
                ActionTypeBox.Items.Add("Pop-Up Notification");
                ActionTypeBox.Items.Add("Reboot System");
                ActionTypeBox.Items.Add("Shutdown System");
                ActionTypeBox.Items.Add("Disable Network (All)");
            }
            else if (AlertTypeBox.SelectedItem.ToString() == "Accessed Files(Per User)")
            {
                ActionTypeBox.Items.Add("Send Email Alert");
                ActionTypeBox.Items.Add("Pop-Up Notification");
                ActionTypeBox.Items.Add("Reboot System");
                ActionTypeBox.Items.Add("Shutdown System");
                ActionTypeBox.Items.Add("Disable Network (All)");
                // "Blacklist User" is offered only for the per-user access type, because that is
                // the only type for which AlertSystem passes a user name on to ActionSystem.
                ActionTypeBox.Items.Add("Blacklist User");
            }
        }

        //***** Alert Functions *****

        private void EnableAlarmCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is copied into a field because AlertSystem reads _enableAlarmSystem from
            // the watcher threads rather than the checkbox.
            if (EnableAlarmCheckBox.Checked)
            {
                _enableAlarmSystem = true;
            }
            else
            {
                _enableAlarmSystem = false;
            }

            SetAndSaveSettings();
        }

        /// <summary>
        /// Every rule row is checked for every event, so two matching rows both fire. With an empty
        /// grid, or with the alarm system off, nothing happens.
        /// </summary>
        public void AlertSystem(string alertType, int alertValue, string blacklistUsername)
        {
            if (_enableAlarmSystem)
            {
                if (AlertsGrid.RowCount > 0)
                {
                    foreach (DataGridViewRow dr in AlertsGrid.Rows)
                    {
                        string alarmType = dr.Cells[0].Value.ToString();
                        // Columns are type, threshold, action and enabled; each cell is read back
                        // through its text.
                        int alarmValue = Convert.ToInt32(dr.Cells[1].Value.ToString());
                        string alarmAction = dr.Cells[2].Value.ToString();
                        bool alarmEnabled = Convert.ToBoolean(dr.Cells[3].Value.ToString());
                        // The check is "at least", not "equal". A "Deleted Files" rule with
                        // threshold 5 fires on the fifth deletion of the minute and again on the
                        // sixth and every later one until the tick zeroes the count.
                        if ((alertType == alarmType) && (alertValue >= alarmValue) && (alarmEnabled))
                        {
                            // Example: "Alert; Deleted Files; Value; 5; Action; Send Email Alert".
                            string EventString = "Alert; " + alertType + "; Value; " + alertValue + "; Action; " + alarmAction;
                            if (blacklistUsername != "")
                            {
                                EventString += "; BlackListedUserName; " + blacklistUsername;
                            }
                            // Only the listed type texts reach ActionSystem, so a rule of any
                            // other type matches but takes no action. The per-user type is the
                            // only one that passes on a user name.
                            if (alertType == "Deleted Files")
                            {
                                ActionSystem(alarmAction, EventString, "");
                            }
                            else if (alertType == "Edited Files")
                            {
                                ActionSystem(alarmAction, EventString, "");
                            }
                            else if (alertType == "Renamed Files")
                            {
                                ActionSystem(alarmAction, EventString, "");
                            }
                            else if (alertType == "Created Files")
                            {
                                ActionSystem(alarmAction, EventString, "");
                            }
                            else if (alertType == "Accessed Files(Total)")
                            {
                                ActionSystem(alarmAction, EventString, "");
                            }
                            else if (alertType == "Accessed Files(Per User)")
                            {
                                ActionSystem(alarmAction, EventString, blacklistUsername);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every call is logged under "Alerts" first, including calls whose action is then skipped
        /// by the cooldown.
        /// </summary>
        private void ActionSystem(string actionType, string eventString, string blacklistUsername)
        {
            WriteLog(eventString, "Alerts");
            if (actionType == "Send Email Alert")
            {
                // Mail is queued rather than sent; MinuteTimer_Tick sends the whole queue in one
                // message.
                MailBuffer(eventString);
            }
            else if (actionType == "Reboot System")
            {
                // Reboot, shutdown and network actions share one cooldown. Once any of them runs,
                // the other two are also skipped until MinuteTimer_Tick has counted it back to
                // zero.
                if (_alarmTripedCooldownTimer == 0)
                {
                    // Windows shutdown.exe: /r reboots, /t 10 waits 10 seconds, /f closes
                    // applications without asking, and /c shows the quoted text to users.
                    System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo("shutdown", "/r /t 10 /f /c \"A Alarm Event was Triggered in ShareWatch.net The System Will now Reboot\"");
                    si.CreateNoWindow = true;
                    si.UseShellExecute = false;
                    System.Diagnostics.Process.Start(si);
                    // The cooldown of 10 is counted in timer ticks by MinuteTimer_Tick.
                    _alarmTripedCooldownTimer = 10;
                }
            }
            else if (actionType == "Shutdown System")
            {
                if (_alarmTripedCooldownTimer == 0)
                {
                    System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo("shutdown", "/s /t 10 /f /c \"A Alarm Event was Triggered in ShareWatch.net The System Will now Shutdown\"");
                    si.CreateNoWindow = true;
                    si.UseShellExecute = false;
                    System.Diagnostics.Process.Start(si);
                    _alarmTripedCooldownTimer = 10;
                }
            }
            else if (actionType == "Blacklist User")
            {
                // true disables the account; disableLocalUsers itself refuses to act on the user
                // running the program.
                disableLocalUsers(blacklistUsername, true);
            }
            else if (actionType == "Pop-Up Notification")
            {
                SWnotifyIcon.BalloonTipTitle = "ShareWatch.net Alert!";
                SWnotifyIcon.BalloonTipText = eventString;
                // The balloon text is the full event string, so it shows the type, count and
                // action.
                SWnotifyIcon.ShowBalloonTip(3);
            }
            else if (actionType == "Disable Network (All)")
            {
                if (_alarmTripedCooldownTimer == 0)
                {
                    // Each interface named by the helper is passed to its own disable call, and
                    // the cooldown then starts.
                    List<String> niNames = NetAPI32.GetAllNetworkInterfaceNames();
                    foreach (string niName in niNames)
                    {
                        NetAPI32.ThreadDisableNetworkInterface(niName);
                    }
                    _alarmTripedCooldownTimer = 10;
                }
            }

            // Log Alert To GUI
            if (_alarmTripedCooldownTimer > 0)
            {
                try
                {
                    // The screen list gets only the action name, not the event string, and is
                    // trimmed to LogLineCount from the oldest line, just as the watcher handlers
                    // trim it.
                    MethodInvoker methodInvokerDelegate = delegate()
                    {
                        FolderMonitorListBox.Items.Add(DateTime.Now.ToString(WriteLogTimeStamp) + actionType);
                        if (AutoScrollEnable.Checked)
                        {
                            FolderMonitorListBox.SelectedIndex = FolderMonitorListBox.Items.Count - 1;
                        }
                        while (FolderMonitorListBox.Items.Count > LogLineCount.Value)
                        {
                            FolderMonitorListBox.Items.RemoveAt(0);
                        }
                    };
                    this.Invoke(methodInvokerDelegate);
                }
                catch (Exception) { MessageBox.Show("AlarmSystem failed to write to GUI"); };
            }
            else
            {
                try
                {
                    MethodInvoker methodInvokerDelegate = delegate()
                    {
                        FolderMonitorListBox.Items.Add(DateTime.Now.ToString(WriteLogTimeStamp) + actionType);
                        if (AutoScrollEnable.Checked)
                        {
                            FolderMonitorListBox.SelectedIndex = FolderMonitorListBox.Items.Count - 1;
                        }
                        while (FolderMonitorListBox.Items.Count > LogLineCount.Value)
                        {
                            FolderMonitorListBox.Items.RemoveAt(0);
                        }
                    };
                    this.Invoke(methodInvokerDelegate);
                }
                catch (Exception) { MessageBox.Show("AlarmSystem failed to write to GUI"); };
            }
        }

        //***** Email Functions *****
        private void MailBuffer(string messageBody)
        {
            // Entries collect in _MessageBuffer until MinuteTimer_Tick joins and sends them.
            _MessageBuffer.Add(messageBody);
        }

        /// <summary>
        /// Results and errors are written to EmailResultListBox with a timestamp. A bad address or
        /// a failed send is logged there and never thrown to the caller.
        /// </summary>
        private void SendaEmail(string messageBody, int alertCount)
        {
            Boolean process = true;
            // These placeholders only give the variables a value; the real addresses from the form
            // replace them before any send.
            MailAddress from = new MailAddress("Nope@nope.example");
            MailAddress to = new MailAddress("Nope@nope.example");
            try
            {
                // MailAddress throws on an empty or malformed address. Any such exception logs
                // "Invalid Email Address" and skips sending.
                from = new MailAddress(FromBox.Text);
                to = new MailAddress(toBox.Text);
            }
            catch (Exception)
            {
                EmailResultListBox.Items.Add(DateTime.Now.ToString("yyyy-MMMM-dd;HH:mm:ss ") + "Invalid Email Address");
                EmailResultListBox.SelectedIndex = EmailResultListBox.Items.Count - 1;
                process = false;
            }
            if (process)
            {
                String UserName = usernameBox.Text;
                String Password = passwordBox.Text;
                // The subject names the user's domain, so alerts from several machines can be told
                // apart.
                String Subject = "ShareWatch.net Alert from " + Environment.UserDomainName;
                SmtpClient smtp = new SmtpClient
                {
                    Host = SMTPBox.Text,
                    Port = Convert.ToInt32(portBox.Value),
                    EnableSsl = sslbox.Checked,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false,
                    Credentials = new NetworkCredential(UserName, Password)
                };
                // Timeout is in milliseconds, so a send waits at most ten seconds for the server.
                smtp.Timeout = 10000;
                Boolean sendcheck = true;
                using (var message = new MailMessage(from, to)
                {
                    Subject = Subject,
                    Body = messageBody
                })
                {
                    try
                    {
                        // Send blocks until the server accepts the message or the call fails. Its
                        // exception message is logged as the result.
                        smtp.Send(message);
                    }
                    catch (Exception ex)
                    {
                        EmailResultListBox.Items.Add(DateTime.Now.ToString("yyyy-MMMM-dd;HH:mm:ss ") + ex.Message);
                        EmailResultListBox.SelectedIndex = EmailResultListBox.Items.Count - 1;
                        sendcheck = false;
                    }
                }
                // A success line is added only when Send did not throw. It repeats the subject and
                // the number of alerts combined into the body.
                if (sendcheck)
                {
                    EmailResultListBox.Items.Add(DateTime.Now.ToString("yyyy-MMMM-dd;HH:mm:ss ") + "Message was Sent Successfully! Title: " + Subject + ";Containing " + alertCount + " Alerts");
                    EmailResultListBox.SelectedIndex = EmailResultListBox.Items.Count - 1;
                }
            }
        }

        //***** Alert Functions *****

        private void SaveAlertsGridToFile()
        {
            // Rewritten the same way as DirMon.Dat: the file is deleted, then recreated only when
            // rules exist.
            string path = @"Alerts.Dat";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            if (AlertsGrid.RowCount > 0)
            {
                // Create a file to write to.
                using (StreamWriter sw = File.AppendText(path))
                {
                    foreach (DataGridViewRow dr in AlertsGrid.Rows)
                    {
                        // Each line is type;threshold;action;enabled, for example "Deleted
                        // Files;5;Send Email Alert;True".
                        sw.WriteLine(dr.Cells[0].Value.ToString() + ";" + dr.Cells[1].Value.ToString() + ";" + dr.Cells[2].Value.ToString() + ";" + dr.Cells[3].Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Rules are appended to the grid's current rows; a missing file loads none.
        /// </summary>
        private void LoadAlertsGridFromFile()
        {
            string path = @"Alerts.Dat";
            if (File.Exists(path))
            {
                string line;
                using (StreamReader file = new StreamReader(path))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        string[] words = line.Split(';');
                        // Four fields are required; a malformed threshold or flag throws and stops the
                        // rest of the file from loading, and the reader is still closed.
                        AlertsGrid.Rows.Add(words[0], Convert.ToInt32(words[1]), words[2], Convert.ToBoolean(words[3]));
                    }
                }
            }
        }

        //***** Local Users *****
        private void RefreshBlacklistUser_Click(object sender, EventArgs e)
        {
            RefreshBlacklist();
        }

        /// <summary>
        /// state true disables the account and false enables it. The name of the user running the
        /// program is compared without regard to case and never changed.
        /// </summary>
        private void disableLocalUsers(string userName, Boolean state)
        {
            if (Environment.UserName.ToLower() != userName.ToLower())
            {
                try
                {
                    // The WinNT provider addresses the local machine's account database;
                    // Children.Find looks the account up by name.
                    DirectoryEntry localMachine = new DirectoryEntry("WinNT://localhost");
                    DirectoryEntry localUser = localMachine.Children.Find(userName);
                    // AccountDisabled is set through the account's ADSI property, and
                    // CommitChanges writes it back. Any exception, including one from a name that
                    // is not found, is shown in an error box.
                    localUser.InvokeSet("AccountDisabled", new object[] { state });
                    localUser.CommitChanges();
                    // Close Open Sessions For the user
                    NetAPI32.NetSessionDel(null, null, userName);
                }
                catch (Exception CustomError)
                {
                    MessageBox.Show(CustomError.Message, "Error Disabling User", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The tables are refreshed in every case, whether the change was made, skipped for the
            // current user, or failed.
            RefreshTables();
        }

        /// <summary>
        /// WMI returns each account's name and disabled flag, which are joined with "$" so that
        /// RefreshBlacklist can split them apart again.
        /// </summary>
        private List<string> ListLocalUsers()
        {
            List<string> results = new List<string>();
            SelectQuery query = new SelectQuery("Win32_UserAccount");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            foreach (ManagementObject userAccount in searcher.Get())
            {
                // Example: an enabled account "guest1" gives "guest1$False".
                results.Add(userAccount["Name"] + "$" + userAccount["Disabled"]);
            }
            return results;
        }

        private void RefreshBlacklist()
        {
            BlackListGrid.Rows.Clear();
            List<string> users = ListLocalUsers();
            foreach (string user in users)
            {
                // The name is the part before the first "$" and the status is the text after it,
                // turned back into a bool for the checkbox column.
                string[] userSplit = user.Split('$');
                string userName = userSplit[0];
                Boolean userStatus = Convert.ToBoolean(userSplit[1]);
                BlackListGrid.Rows.Add(userName, userStatus);
            }
        }

        private void BlackListGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 is the disabled checkbox. The value read is the one stored before this
            // click, so passing its opposite toggles the account.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                string userName = BlackListGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
                Boolean userStatus = Convert.ToBoolean(BlackListGrid.Rows[e.RowIndex].Cells[1].Value.ToString());
                // The current user is refused here as well, and the grid is reloaded so that its
                // checkbox shows the real state again.
                if (Environment.UserName.ToLower() == userName.ToLower())
                {
                    MessageBox.Show("You Cannot Disable The Current User While You Are still Logged in", "Error Disabling User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RefreshBlacklist();
                }
                else
                {
                    disableLocalUsers(userName, !userStatus);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when called with disposing true, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
