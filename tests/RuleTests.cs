/*
 * Drives the monitor's form through a Host harness that writes its input files, starts it, raises
 * watcher events and timer ticks, and reads back grid cells, label text and log files. Each test
 * builds and disposes its own Host, so no state carries between tests. Writing the input files has
 * to come before Start, which is where the data gets loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ShareMonitor.Tests
{
    /// <summary>The rules the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void PermissionBitsAreNamedFromTheHighestDown()
        {
            using (Host h = new Host())
            {
                h.Write("files", "1;0;u;/a", "2;4;u;/b", "3;8;u;/c", "4;16;u;/d", "5;32;u;/e", "6;127;u;/f");
                h.Start();
                // The bits read Read 1, Write 2, Create 4, Execute 8, Delete 16, Attribute 32 and
                // ACL Permission 64, so 127 names all seven, highest first, and 0 leaves the cell
                // empty.
                Assert.Equal(new[] { "", "[Create]", "[Execute]", "[Delete]", "[Attribute]", "[ACL Permission] [Attribute] [Delete] [Execute] [Create] [Write] [Read]" },
                    Enumerable.Range(0, 6).Select(r => h.Cells("FileAccessGrid", r)[2]));
            }
        }

        [Fact]
        public void SessionsMergeOnlyForOneUserAtOneAddress()
        {
            using (Host h = new Host())
            {
                h.Write("sessions", "127.0.0.1;alice;2;60", "127.0.0.1;alice;3;3725", "127.0.0.2;alice;1;5", "127.0.0.2;;4;7");
                h.Start();
                Assert.Equal(new[] { "alice", "127.0.0.1", "01:02:05", "5" }, h.Cells("ConnectedUsersGrid", 0).Where((c, i) => i == 0 || i == 1 || i > 3));
                Assert.Equal(new[] { "alice", "127.0.0.2", "00:00:07", "5" }, h.Cells("ConnectedUsersGrid", 1).Where((c, i) => i == 0 || i == 1 || i > 3));
                Assert.Equal("Connected Users: 2", h.Text("UsersStatus"));
            }
        }

        [Fact]
        public void TheFolderListKeepsItsNewestLinesUpToTheLimit()
        {
            using (Host h = new Host())
            {
                h.Start();
                // The limit is set after Start, so it applies to lines already on the running
                // form.
                h.Get<NumericUpDown>("LogLineCount").Value = 3;
                for (int i = 1; i <= 5; i++)
                {
                    h.Call("OnChanged", null, new FileSystemEventArgs(WatcherChangeTypes.Changed, h.Dir, "f" + i));
                }
                // After five events with a limit of three, f1 and f2 are dropped as the oldest.
                Assert.Equal(new[] { "f3", "f4", "f5" }, h.Get<ListBox>("FolderMonitorListBox").Items.Cast<string>().Select(l => Path.GetFileName(l)));
            }
        }

        [Fact]
        public void EventsFromSeveralWatchersAtOnceAreAllLogged()
        {
            using (Host h = new Host())
            {
                h.Start();
                Exception error = null;
                // Four threads raise 50 events each at the same time, and the first exception any
                // thread throws is kept in error.
                Thread[] watchers = Enumerable.Range(0, 4).Select(w => new Thread(() =>
                {
                    try
                    {
                        for (int i = 0; i < 50; i++)
                        {
                            h.Call("OnChanged", null, new FileSystemEventArgs(WatcherChangeTypes.Changed, h.Dir, w + "-" + i));
                        }
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                })).ToArray();
                foreach (Thread watcher in watchers)
                {
                    watcher.Start();
                }
                // The assertions wait until every thread has finished.
                h.Until(() => watchers.All(t => !t.IsAlive));
                Assert.Null(error);
                // 4 × 50 gives 200 lines, so no event is lost when writes overlap.
                Assert.Equal(200, h.Log("FolderWatcher").Length);
            }
        }

        [Fact]
        public void RulesFireFromTheirThresholdOnTheMinutesCount()
        {
            using (Host h = new Host())
            {
                Host.Settings["EnableAlarm"] = true;
                // Each rule reads name;threshold;action;enabled, and the disabled Deleted rule
                // never fires even though one delete is seen.
                h.Write("Alerts.Dat", "Created Files;2;Pop-Up Notification;True", "Deleted Files;1;Pop-Up Notification;False", "Renamed Files;1;Pop-Up Notification;True");
                h.Start();
                FileSystemEventArgs created = new FileSystemEventArgs(WatcherChangeTypes.Created, h.Dir, "a");
                h.Call("OnChanged", null, created);
                // One create is still below the threshold of 2.
                Assert.Empty(h.Log("Alerts"));
                h.Call("OnChanged", null, created);
                h.Call("OnChanged", null, new FileSystemEventArgs(WatcherChangeTypes.Deleted, h.Dir, "a"));
                h.Call("OnRenamed", null, new RenamedEventArgs(WatcherChangeTypes.Renamed, h.Dir, "b", "a"));
                // Log lines carry a prefix before "Alert;", which is cut off so only the rule text
                // is compared.
                Assert.Equal(new[] { "Alert; Created Files; Value; 2; Action; Pop-Up Notification", "Alert; Renamed Files; Value; 1; Action; Pop-Up Notification" },
                    h.Log("Alerts").Select(l => l.Substring(l.IndexOf("Alert;"))));
                h.Click("MinuteTimer_Tick");
                // Each label shows the total count and, in brackets, the count for the current
                // minute.
                Assert.Equal(new[] { "Created: 2 (2 PM)", "Deleted: 1 (1 PM)", "Changed: 0 (0 PM)", "Renamed: 1 (1 PM)", "Total: 4 (4 PM)" },
                    new[] { "FCreated", "FDeleted", "FChanged", "FRenamed", "FTotal" }.Select(h.Text));
                h.Call("OnChanged", null, created);
                h.Click("MinuteTimer_Tick");
                // The tick resets only the per-minute count, so the created count for this minute
                // is 1, below 2, and no new alert is raised.
                Assert.Equal("Created: 3 (1 PM)", h.Text("FCreated"));
                Assert.Equal(2, h.Log("Alerts").Length);
                // Unchecking the box turns alerts off, so a rename that meets its threshold of 1
                // adds no line.
                h.Get<CheckBox>("EnableAlarmCheckBox").Checked = false;
                h.Call("OnRenamed", null, new RenamedEventArgs(WatcherChangeTypes.Renamed, h.Dir, "c", "b"));
                Assert.Equal(2, h.Log("Alerts").Length);
            }
        }
    }
}
