/*
 * Main window of a Windows Forms tool that watches network shares. It holds the grids, counters
 * and caches for connected users, open files, watched folders, alerts and a blacklist, and reads
 * and saves their settings. The constructor builds the controls and grid columns. Load then starts
 * the system monitor, runs a first refresh, restores settings and applies the start-on-logon
 * choice. The _AlowRefreshTables flag gates refreshing, saving and cache resets. WriteLog appends
 * timestamped lines to CSV files under a Logs folder. The tray icon and the window state work
 * together to hide and show the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalnotra;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security.AccessControl;
using System.IO;
using System.DirectoryServices;
using System.Net.Mail;

namespace ShareWatch.net
{
    public partial class ShareWatshForm : Form
    {
        /// <summary>
        /// Designer container for components such as the timers, tray icon and context menus
        /// created in InitializeComponent.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The controls below are created by InitializeComponent. The grids get their columns from
        /// BuildTables, and the handlers below use those column names and indexes.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private DataGridView ConnectedUsersGrid;
        private DataGridView FileAccessGrid;
        private Timer NetShareMonitorRefreshTimer;
        private ToolStripMenuItem connectionToolStripMenuItem;
        private ToolStripMenuItem openLogFolderToolStripMenuItem;
        private Button NetShareRefreshButton;
        private Label label2;
        private NumericUpDown IntervalTextbox;
        private Label label1;
        private CheckBox RefreshTimerCheckBox;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel2;
        private ComboBox NetDeviceComboBox;
        private Label NETStatusDown;
        private Label CPUStatus;
        private Label RAMStatus;
        private Label DiskStatus;
        private Label FilesStatus;
        private Label UsersStatus;
        private Label NetUpStatus;
        private ComboBox DiskLetterComboBox;
        private Label ProgramStatus;
        private Button UpButton;
        private Button CenterButton;
        private Button DownButton;
        private ToolStripMenuItem resetCacheToolStripMenuItem;
        private ToolStripMenuItem refreshSysInfoListsToolStripMenuItem;
        private ToolStripMenuItem saveSettingsToolStripMenuItem;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel3;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TableLayoutPanel tableLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel2;
        private SplitContainer splitContainer2;
        private Button AddFolderButton;
        private DataGridView DirectoryGrid;
        private ListBox FolderMonitorListBox;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label3;
        private NumericUpDown LogLineCount;
        private CheckBox AutoScrollEnable;
        private CheckBox EnableFileMonitor;
        private TableLayoutPanel tableLayoutPanel5;
        private Label FCreated;
        private Label FRenamed;
        private Label FDeleted;
        private Label FChanged;
        private Label FTotal;
        private Timer MinuteTimer;
        private Button FDownButton;
        private Button FCenterButton;
        private Button FUpButton;
        private TableLayoutPanel tableLayoutPanel6;
        private FlowLayoutPanel flowLayoutPanel4;
        private Button RefreshShareButton;
        private DataGridView sharesDataGridView;
        private TableLayoutPanel tableLayoutPanel7;
        private FlowLayoutPanel flowLayoutPanel5;
        private Button LocalUsersRefreshbutton;
        private SplitContainer splitContainer3;
        private TreeView UsersTreeView;
        private Button EditUsers;
        private Button EditShares;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private Button TestEmail;
        private TextBox usernameBox;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private NumericUpDown portBox;
        private TextBox SMTPBox;
        private TextBox passwordBox;
        private Label label8;
        private ListBox EmailResultListBox;
        private Label label9;
        private TextBox toBox;
        private TextBox FromBox;
        private Label label10;
        private CheckBox sslbox;
        private Label label11;
        private NumericUpDown SpaceingBox;
        private Label label12;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel10;
        private FlowLayoutPanel flowLayoutPanel6;
        private Label label13;
        private ComboBox AlertTypeBox;
        private Label label14;
        private NumericUpDown AlertValueBox;
        private Label label15;
        private ComboBox ActionTypeBox;
        private Button AddAlertButton;
        private DataGridView AlertsGrid;
        private NotifyIcon SWnotifyIcon;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ContextMenuStrip TraycontextMenu;
        private ToolStripMenuItem ExitButton;
        private ToolStripMenuItem ShowButton;
        private ToolStripMenuItem HideButton;
        private ContextMenuStrip FileAccessGridMenu;
        private ToolStripMenuItem openDirectoryToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ContextMenuStrip ConnectedUsersGridMenu;
        private ToolStripMenuItem copyToolStripMenuItem1;
        private ContextMenuStrip DirectoryGridMenu;
        private ToolStripMenuItem openDirectoryToolStripMenuItem1;
        private ToolStripMenuItem copyToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem enableStartOnLogonToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel11;
        private FlowLayoutPanel flowLayoutPanel7;
        private Button RefreshBlacklistUser;
        private ToolStripMenuItem kickUserToolStripMenuItem1;
        private ToolStripMenuItem addUserToBlacklistToolStripMenuItem1;
        private ToolStripMenuItem kickUserToolStripMenuItem;
        private ToolStripMenuItem addUserToBlackListToolStripMenuItem;
        private ToolStripMenuItem enableAllNetworkAdaptersToolStripMenuItem;
        private ToolStripMenuItem clearAlarmStatusToolStripMenuItem;
        private ToolStripMenuItem abortShutdownRebootToolStripMenuItem;
        private CheckBox EnableAlarmCheckBox;
        private DataGridView BlackListGrid;

        /// <summary>
        /// Cache of open-file rows with columns Username, OpenedFile, AccessPermission and
        /// SessionID. RefreshTables copies only the first three into FileAccessGrid.
        /// </summary>
        private DataTable _FileAccessDataTable = new DataTable("FileAccessDataTable");
        /// <summary>
        /// The three DataTables get their columns once in BuildTables. The reset-cache item clears
        /// their rows but keeps the columns.
        /// </summary>
        private DataTable _KnownClientInfo = new DataTable("KnownClientInfo");
        private DataTable _KnownNetBiosNames = new DataTable("KnownNetBiosInfo");
        /// <summary>
        /// Has no columns set here. The reset-cache item clears it along with the other caches.
        /// </summary>
        private DataTable _ConnectedUsersGridLog = new DataTable("ConnectedUsersGridLog");

        /// <summary>
        /// Gate for refresh work. RefreshTables sets it false as it starts. While it is false,
        /// RefreshTables, SetAndSaveSettings and the reset-cache item do nothing or refuse.
        /// </summary>
        private bool _AlowRefreshTables = true;
        private decimal _LastDiskValue = 0;
        private int _DiskTimeout = 0;

        private long _FTotal = 0;
        private long _FDeleted = 0;
        private long _FChanged = 0;
        private long _FCreated = 0;
        private long _FRenamed = 0;

        private int _FTotal_pm = 0;
        private int _FDeleted_pm = 0;
        private int _FChanged_pm = 0;
        private int _FCreated_pm = 0;
        private int _FRenamed_pm = 0;

        private int _EmailTimer;

        /// <summary>
        /// Emptied by the reset-cache item along with the DataTables.
        /// </summary>
        private List<string> _MessageBuffer = new List<string>();

        private string _OpenDirectoryInExplorerValue = "";
        private string _selectedContextMenuValue = "";

        private string _TMPBlacklistUser = "";

        /// <summary>
        /// Set to 0 when the alarm status is cleared from the menu.
        /// </summary>
        private int _alarmTripedCooldownTimer = 0;
        private bool _enableAlarmSystem = false;

        /// <summary>
        /// InitializeComponent has to run first, because BuildTables and the Load handler use the
        /// controls it creates.
        /// </summary>
        public ShareWatshForm()
        {
            InitializeComponent();
            // Goes to Logs\System\System.csv, since logMode 1 writes one file named after the
            // subfolder.
            WriteLog("Program Start", "System", 1);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyErrorHandler);

            // Takes two pages out of the tab control, so only the remaining tabs show. The pages
            // and their controls still exist as fields.
            tabControl1.TabPages.Remove(tabPage3);
            tabControl1.TabPages.Remove(tabPage4);

            // Must run exactly once, because adding a column name that already exists to a
            // DataTable throws.
            BuildTables();
        }

        /// <summary>
        /// Last-chance handler for exceptions nothing else caught. It shows the message, appends it
        /// to the System log, then ends the application, which also raises FormClosing and its log
        /// line.
        /// </summary>
        void MyErrorHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            MessageBox.Show(e.Message, "Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            WriteLog("Program Critical Error; " + e.Message, "System", 1);
            Application.Exit();
        }

        /// <summary>
        /// Defines the columns of the caches and grids and fills the alert-type list. Later code
        /// finds cells by these names and indexes, so reordering them changes which column each
        /// index points to.
        /// </summary>
        public void BuildTables()
        {
            _KnownClientInfo.Columns.Add("IPAdress");
            _KnownClientInfo.Columns.Add("HostName");
            _KnownClientInfo.Columns.Add("MACAdress");

            _KnownNetBiosNames.Columns.Add("OriginalIPAdress");
            _KnownNetBiosNames.Columns.Add("IPAdress");
            _KnownNetBiosNames.Columns.Add("HostName");

            _FileAccessDataTable.Columns.Add("Username");
            _FileAccessDataTable.Columns.Add("OpenedFile");
            _FileAccessDataTable.Columns.Add("AccessPermission");
            _FileAccessDataTable.Columns.Add("SessionID");

            FileAccessGrid.Columns.Add("Username", "User");
            FileAccessGrid.Columns.Add("OpenedFile", "Opened File/Folder");
            FileAccessGrid.Columns.Add("AccessPermission", "Permission");

            ConnectedUsersGrid.Columns.Add("Username", "User");
            ConnectedUsersGrid.Columns.Add("IPaddress", "IP Address");
            ConnectedUsersGrid.Columns.Add("ClientMachine", "Client Machine");
            ConnectedUsersGrid.Columns.Add("ClientMacAdress", "MAC Address");
            ConnectedUsersGrid.Columns.Add("ConnectionTime", "Connection Time");
            ConnectedUsersGrid.Columns.Add("OpenFileCount", "Open File Count");

            // DirectoryGrid columns: 0 folder name (fills the width, read-only), 1 editable Active
            // checkbox, 2 read-only Remove image.
            DirectoryGrid.Columns.Add("FolderName", "Folder Name");
            DataGridViewCheckBoxColumn NewColumn1 = new DataGridViewCheckBoxColumn();
            NewColumn1.Name = "Active";
            DirectoryGrid.Columns.Add(NewColumn1);

            DataGridViewImageColumn NewColumn = new DataGridViewImageColumn();
            NewColumn.Image = Properties.Resources.cross;
            NewColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            NewColumn.Name = "Remove";
            DirectoryGrid.Columns.Add(NewColumn);
            DirectoryGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DirectoryGrid.Columns[1].Width = 50;
            DirectoryGrid.Columns[2].Width = 50;
            DirectoryGrid.Columns[0].ReadOnly = true;
            DirectoryGrid.Columns[2].ReadOnly = true;


            sharesDataGridView.Columns.Add("Share_Name", "Share Name");
            sharesDataGridView.Columns.Add("Share_Path", "Path");
            sharesDataGridView.Columns.Add("Share_Remark", "Remark");
            sharesDataGridView.Columns.Add("Connected_Users", "Connected Users");
            sharesDataGridView.Columns.Add("Allowed_Users", "Allowed Users");
            sharesDataGridView.Columns.Add("Share_Type", "Type");

            // AlertsGrid columns: 0 to 2 are name, value and action, all read-only. 3 is the
            // editable Active checkbox and 4 the Remove image. So the Active box is the only cell
            // a user can edit.
            AlertsGrid.Columns.Add("AlertName", "Alert");
            AlertsGrid.Columns.Add("AlertValue", "Value");
            AlertsGrid.Columns.Add("AlertAction", "Action");
            DataGridViewCheckBoxColumn NewColumn3 = new DataGridViewCheckBoxColumn();
            NewColumn3.Name = "Active";
            AlertsGrid.Columns.Add(NewColumn3);

            DataGridViewImageColumn NewColumn2 = new DataGridViewImageColumn();
            NewColumn2.Image = Properties.Resources.cross;
            NewColumn2.ImageLayout = DataGridViewImageCellLayout.Zoom;
            NewColumn2.Name = "Remove";
            AlertsGrid.Columns.Add(NewColumn2);
            AlertsGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            AlertsGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            AlertsGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            AlertsGrid.Columns[3].Width = 50;
            AlertsGrid.Columns[4].Width = 50;
            AlertsGrid.Columns[0].ReadOnly = true;
            AlertsGrid.Columns[1].ReadOnly = true;
            AlertsGrid.Columns[2].ReadOnly = true;
            AlertsGrid.Columns[4].ReadOnly = true;

            // BlackListGrid columns: 0 is the read-only username and 1 an editable Disabled
            // checkbox.
            BlackListGrid.Columns.Add("UserNameField", "Username");
            DataGridViewCheckBoxColumn NewColumn4 = new DataGridViewCheckBoxColumn();
            NewColumn4.Name = "Disabled";
            BlackListGrid.Columns.Add(NewColumn4);
            BlackListGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            BlackListGrid.Columns[1].Width = 50;
            BlackListGrid.Columns[0].ReadOnly = true;

            // Fixed list of alert kinds. Items are added in this order, so each index in
            // AlertTypeBox maps to one of these texts.
            AlertTypeBox.Items.Add("Deleted Files");
            AlertTypeBox.Items.Add("Edited Files");
            AlertTypeBox.Items.Add("Renamed Files");
            AlertTypeBox.Items.Add("Created Files");
            AlertTypeBox.Items.Add("Accessed Files(Total)");
            AlertTypeBox.Items.Add("Accessed Files(Per User)");
        }

        /// <summary>
        /// Order matters here. The monitor thread and a first refresh start before the settings are
        /// pushed into the controls, and the registry step comes last so the form can hide itself
        /// after Load.
        /// </summary>
        private void ShareWatshForm_Load(object sender, EventArgs e)
        {
            ThreadInitForSystemMon();
            RefreshTables();

            // The +1 keeps the interval above zero when the saved value is 0, since a Timer
            // interval below 1 throws. For example, 5 seconds gives 5001 ms.
            NetShareMonitorRefreshTimer.Interval = Properties.Settings.Default.RefreshTimer * 1000 + 1;
            NetShareMonitorRefreshTimer.Enabled = Properties.Settings.Default.AutoRefresh;
            // Setting Checked or Value raises the change handlers, which call SetAndSaveSettings.
            // That method saves only while _AlowRefreshTables is true, and RefreshTables above has
            // just set it false.
            RefreshTimerCheckBox.Checked = Properties.Settings.Default.AutoRefresh;
            IntervalTextbox.Value = Properties.Settings.Default.RefreshTimer;

            // FindStringExact returns -1 when the saved name is not in the list. SelectedIndex -1
            // then leaves the box with no selection.
            DiskLetterComboBox.SelectedIndex = DiskLetterComboBox.FindStringExact(Properties.Settings.Default.DiskName);
            NetDeviceComboBox.SelectedIndex = NetDeviceComboBox.FindStringExact(Properties.Settings.Default.NetworkInterface);
            ProgramStatus.Text = "Program Status: Idle";

            // Puts the splitter halfway. For example, a height of 400 gives a distance of 200.
            splitContainer1.SplitterDistance = splitContainer1.Height / 2;
            splitContainer2.SplitterDistance = splitContainer2.Height / 2;

            LoadDirectoryGridFromFile();
            EnableFileMonitor.Checked = Properties.Settings.Default.FileMonitor;
            AutoScrollEnable.Checked = Properties.Settings.Default.FAutoScroll;
            LogLineCount.Value = Properties.Settings.Default.FLogLinesMax;

            usernameBox.Text = Properties.Settings.Default.eUsername;
            passwordBox.Text = Properties.Settings.Default.ePassword;
            FromBox.Text = Properties.Settings.Default.eFrom ;
            toBox.Text = Properties.Settings.Default.eTo;
            SMTPBox.Text = Properties.Settings.Default.eSMTP;
            portBox.Value = Properties.Settings.Default.ePort;
            SpaceingBox.Value = Properties.Settings.Default.eMessageSpacing;
            sslbox.Checked = Properties.Settings.Default.eSSL;
            // The email countdown starts from the saved spacing value. SetAndSaveSettings resets
            // it the same way.
            _EmailTimer = Properties.Settings.Default.eMessageSpacing;

            LoadAlertsGridFromFile();
            EnableAlarmCheckBox.Checked = Properties.Settings.Default.EnableAlarm;

            LogAllDriveSize();

            bool enableBool = Properties.Settings.Default.StartOnLogon;
            // Opened writable so the Run value can be added or removed. This value is what makes
            // Windows start the program at logon.
            RegistryKey rkApp = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

            if (enableBool == false)
            {
                enableStartOnLogonToolStripMenuItem.Text = "Enable Start On Log-on (Auto Hide)";                
                // With false as the second argument, DeleteValue does not throw when the value is
                // already absent.
                rkApp.DeleteValue("ShareWatch.net", false);
            }
            else
            {
                enableStartOnLogonToolStripMenuItem.Text = "Disable Start On Log-on";
                rkApp.SetValue("ShareWatch.net", Application.ExecutablePath);
                // Hiding is queued with BeginInvoke so it runs after Load returns and the form has
                // been shown. A Hide inside Load would be followed by the form becoming visible
                // anyway.
                MethodInvoker methodInvokerDelegate = delegate
                {
                    this.Hide();
                    this.WindowState = FormWindowState.Minimized;
                };

                this.BeginInvoke(methodInvokerDelegate);
            }
            rkApp.Close();

        }

        private void ShareWatshForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close reason, such as UserClosing or ApplicationExitCall, is appended to the
            // System log.
            WriteLog("Program Close;" + e.CloseReason, "System", 1);
        }

        /// <summary>
        /// Does a refresh only when no other refresh holds the flag. It clears the flag, turns off
        /// both refresh buttons, starts the user-grid refresh and the blacklist and file-access
        /// updates, then rebuilds FileAccessGrid from the cache.
        /// </summary>
        public void RefreshTables()
        {
            if (_AlowRefreshTables)
            {
                _AlowRefreshTables = false;
                NetShareRefreshButton.Enabled = false;
                RefreshShareButton.Enabled = false;
                ThreadRefreshConectedUsersGrid();
                RefreshBlacklist();
                Refresh_FileAccessDataTable();
                // The grid is emptied and refilled from _FileAccessDataTable, so it shows exactly
                // the cached rows and leaves out the SessionID column.
                FileAccessGrid.Rows.Clear();
                foreach (DataRow SRow in _FileAccessDataTable.Rows)
                {
                    FileAccessGrid.Rows.Add(SRow[0], SRow[1], SRow[2]);
                }
            }
        }

        /// <summary>
        /// Copies every setting control into the application settings, applies the timer values at
        /// once and persists them with Save. It is skipped while a refresh holds
        /// _AlowRefreshTables. StartOnLogon is not written here; its menu handler saves it itself.
        /// </summary>
        public void SetAndSaveSettings()
        {
            if (_AlowRefreshTables)
            {
                Properties.Settings.Default.AutoRefresh = RefreshTimerCheckBox.Checked;
                // Convert.ToInt32 on a decimal rounds to the nearest whole number, and the timer
                // interval below is built from this value in milliseconds.
                Properties.Settings.Default.RefreshTimer = Convert.ToInt32(IntervalTextbox.Value);
                Properties.Settings.Default.DiskName = DiskLetterComboBox.Text;
                Properties.Settings.Default.NetworkInterface = NetDeviceComboBox.Text;

                NetShareMonitorRefreshTimer.Interval = Properties.Settings.Default.RefreshTimer * 1000;
                NetShareMonitorRefreshTimer.Enabled = Properties.Settings.Default.AutoRefresh;

                Properties.Settings.Default.FileMonitor = EnableFileMonitor.Checked;
                Properties.Settings.Default.FAutoScroll = AutoScrollEnable.Checked;
                Properties.Settings.Default.FLogLinesMax = LogLineCount.Value;

                Properties.Settings.Default.eUsername = usernameBox.Text;
                Properties.Settings.Default.ePassword = passwordBox.Text;
                Properties.Settings.Default.eFrom = FromBox.Text;
                Properties.Settings.Default.eTo = toBox.Text;
                Properties.Settings.Default.eSMTP = SMTPBox.Text;
                Properties.Settings.Default.ePort = Convert.ToInt32(portBox.Value);
                Properties.Settings.Default.eMessageSpacing = Convert.ToInt32(SpaceingBox.Value);
                Properties.Settings.Default.eSSL = sslbox.Checked;
                // Restarts the email countdown from the newly saved spacing.
                _EmailTimer = Properties.Settings.Default.eMessageSpacing;

                Properties.Settings.Default.EnableAlarm =EnableAlarmCheckBox.Checked;

                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The date and time as WriteLog writes them, with the separator before the event text.
        /// </summary>
        private const string WriteLogTimeStamp = "yyyy-MMMM-dd;HH:mm:ss;";

        /// <summary>
        /// Watcher, worker and UI threads log at once; one writer at a time holds a log file.
        /// </summary>
        private readonly object _WriteLogLock = new object();

        /// <summary>
        /// Appends one line to a CSV log under Logs in the current directory. logMode 0 writes a
        /// daily file named yyyy_MM_dd.csv. logMode 1 writes one file named after the subfolder.
        /// Any other mode leaves the name as Log, a file in the current directory.
        /// </summary>
        public void WriteLog(string LogLine, string LogSubFolder, int logMode = 0)
        {
            // Creating the folders outside the lock is harmless, because CreateDirectory does
            // nothing when the folder already exists.
            if (!System.IO.Directory.Exists("Logs"))
            {
                System.IO.Directory.CreateDirectory("Logs");
            }

            if (!System.IO.Directory.Exists("Logs\\" + LogSubFolder))
            {
                System.IO.Directory.CreateDirectory("Logs\\" + LogSubFolder);
            }

            string AccessLogFileName = "Log";

            if (logMode == 0)
            {
                // For example, subfolder Access in mode 0 writes to Logs\Access\ followed by the
                // date formatted as yyyy_MM_dd.csv, so each day gets a new file.
                AccessLogFileName = "Logs\\" + LogSubFolder + "\\" + DateTime.Now.ToString("yyyy_MM_dd") + ".csv";
            }
            else if (logMode == 1)
            {
                AccessLogFileName = "Logs\\" + LogSubFolder + "\\" + LogSubFolder + ".csv";
            }

            
            lock (_WriteLogLock)
            {
                // AppendText creates the file if it does not exist. The using block closes it
                // before the lock is released, so the next writer can open it.
                using (System.IO.StreamWriter sw = System.IO.File.AppendText(AccessLogFileName))
                {
                    sw.WriteLine(DateTime.Now.ToString(WriteLogTimeStamp) + LogLine);
                }
            }
        }

        private void openLogFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The folder is looked up next to the executable, while WriteLog uses the current
            // directory. The two match because Main makes the program's folder the current one.
            string execPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Explorer opens only when the folder exists, which is once WriteLog has run at least
            // once.
            if (System.IO.Directory.Exists(execPath + "\\Logs"))
            {
                Process.Start("explorer.exe", execPath + "\\Logs");
            }
        }

        /// <summary>
        /// Empties the caches only when auto refresh is off and no refresh holds the flag.
        /// Otherwise a warning is shown and nothing changes.
        /// </summary>
        private void resetCacheToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RefreshTimerCheckBox.Checked == false)
            {
                if (_AlowRefreshTables == true)
                {
                    // Clear removes rows but keeps each table's columns, so BuildTables does not
                    // need to run again.
                    _FileAccessDataTable.Clear();
                    _KnownClientInfo.Clear();
                    _KnownNetBiosNames.Clear();
                    _MessageBuffer.Clear();
                    _ConnectedUsersGridLog.Clear();
                }
                else
                {
                    MessageBox.Show("Please Wait Till The Refresh Is Done Working", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please Disable Auto Refresh First", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The status label text doubles as state. Saving goes ahead only when it reads exactly the
        /// idle text, so an alarm or busy status blocks it. The settings, alerts grid and folder
        /// grid are saved in that order.
        /// </summary>
        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ProgramStatus.Text == "Program Status: Idle")
            {
                SetAndSaveSettings();
                SaveAlertsGridToFile();
                SaveDirectoryGridToFile();                
            }
            else
            {
                MessageBox.Show("Please Wait Till Program is Idle", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing, so the close reason still reaches the System
            // log.
            Application.Exit();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address hands it to the shell, which opens the default
            // browser.
            System.Diagnostics.Process.Start("http://help.example/topic/sharewatchnet/");
        }

        /// <summary>
        /// Flips the StartOnLogon setting, adds or removes the Run value to match, and relabels the
        /// menu item to offer the opposite action. The setting is saved at once, because
        /// SetAndSaveSettings does not cover it.
        /// </summary>
        private void enableStartOnLogonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool enableBool = Properties.Settings.Default.StartOnLogon;
            RegistryKey rkApp = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

            if (enableBool == true)
            {
                Properties.Settings.Default.StartOnLogon = false;
                enableStartOnLogonToolStripMenuItem.Text = "Enable Start On Log-on (Auto Hide)";                
                rkApp.DeleteValue("ShareWatch.net", false);
            }
            else
            {
                Properties.Settings.Default.StartOnLogon = true;
                enableStartOnLogonToolStripMenuItem.Text = "Disable Start On Log-on";
                // The value holds the full executable path, so moving the program needs the value
                // written again.
                rkApp.SetValue("ShareWatch.net", Application.ExecutablePath);
            }
            rkApp.Close();

            Properties.Settings.Default.Save();

        }

        private void enableAllNetworkAdaptersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls ThreadEnableNetworkInterface once for each name in the list that NetAPI32
            // returns.
            List<string> NetIntList = NetAPI32.GetAllNetworkInterfaceNames();
            foreach (string adapterName in NetIntList)
            {
                NetAPI32.ThreadEnableNetworkInterface(adapterName);
            }
        }

        private void clearAlarmStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only while the status shows an alarm. It zeroes the cooldown counter and puts
            // back the idle text, which also lets the save-settings item work again.
            if (ProgramStatus.Text.Contains("Alarm Tripped"))
            {
                _alarmTripedCooldownTimer = 0;
                ProgramStatus.Text = "Program Status: Idle";
            }
            
        }

        private void abortShutdownRebootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // shutdown /a cancels a pending Windows shutdown or restart. It runs with no console
            // window, and does nothing visible if none is pending.
            Process.Start(new ProcessStartInfo("shutdown", "/a") { CreateNoWindow = true, UseShellExecute = false });
        }

        /// <summary>
        /// Tray menu actions. Hide also sets WindowState to Minimized, so the tray double-click
        /// handler later sees that state and shows the window again.
        /// </summary>
        private void TraycontextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == ExitButton)
            {
                Application.Exit();
            }
            else if (e.ClickedItem == HideButton)
            {
                this.Hide();
                this.WindowState = FormWindowState.Minimized;
            }
            else if (e.ClickedItem == ShowButton)
            {
                // base.Show makes the form visible again, and WindowState then restores it from
                // the minimized state.
                base.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void ShareWatshForm_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window, so it leaves the taskbar and only the tray icon
            // remains.
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
            }
            else if (FormWindowState.Normal == this.WindowState)
            {
            }
        }

        /// <summary>
        /// Toggles visibility based on WindowState. A maximized window matches neither branch, so a
        /// double-click does nothing then.
        /// </summary>
        private void SWnotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                base.Show();
                this.WindowState = FormWindowState.Normal;
            }
            else if (FormWindowState.Normal == this.WindowState)
            {
                this.Hide();
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            RefreshTables();
        }

        private void CenterButton_Click(object sender, EventArgs e)
        {
            // Splits the upper grid area in half.
            splitContainer1.SplitterDistance = splitContainer1.Height / 2;
        }

        private void DownButton_Click(object sender, EventArgs e)
        {
            // Pushes the splitter to the bottom of the container, giving the first panel all the
            // height.
            splitContainer1.SplitterDistance = splitContainer1.Height;
        }

        private void UpButton_Click(object sender, EventArgs e)
        {
            // Moves the splitter to the top, giving the second panel all the height.
            splitContainer1.SplitterDistance = 0;
        }

        /// <summary>
        /// Each tick tries a refresh. Ticks that arrive while a refresh still holds
        /// _AlowRefreshTables do nothing.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            RefreshTables();
        }

        /// <summary>
        /// Changing the checkbox or interval saves all settings at once and reapplies the timer,
        /// unless a refresh is running.
        /// </summary>
        private void RefreshTimerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        private void IntervalTextbox_ValueChanged(object sender, EventArgs e)
        {
            SetAndSaveSettings();
        }

        /// <summary>
        /// Opens Local Users and Groups with the runas verb, which asks for elevation; a verb needs
        /// UseShellExecute. On a domain controller it opens the directory users console instead.
        /// </summary>
        private void EditUsers_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo();
            startinfo.UseShellExecute = true;
            startinfo.WorkingDirectory = System.Environment.SystemDirectory;
            startinfo.FileName = System.Environment.SystemDirectory + @"\lusrmgr.msc";
            startinfo.Verb = "runas";

            string hklmPath = "HKEY_LOCAL_MACHINE\\";
            string productOptionKey = @"SYSTEM\CurrentControlSet\Control\ProductOptions";
            // Registry.GetValue returns the default WinNT when the value is missing, so the
            // domain-controller branch is taken only when ProductType is LanmanNT.
            string productType = (string)Microsoft.Win32.Registry.GetValue(hklmPath + productOptionKey, "ProductType", "WinNT");
            if (productType == "LanmanNT")
            {
                // on a domain controller, use AD UC
                startinfo.FileName = System.Environment.SystemDirectory + @"\dsa.msc";
            }

            // Start throws when the elevation prompt is declined or the console cannot be
            // launched. The message is shown and the program carries on.
            try
            {
                System.Diagnostics.Process.Start(startinfo);
            }
            catch (Exception CustomError)
            {
                System.Windows.Forms.MessageBox.Show(CustomError.Message);
            }
            
        }

        /// <summary>
        /// Opens the Shared Folders console elevated through the runas verb. Any launch failure,
        /// such as a declined prompt, is shown in a message box.
        /// </summary>
        private void EditShares_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo();
            startinfo.UseShellExecute = true;
            startinfo.WorkingDirectory = System.Environment.SystemDirectory;
            startinfo.FileName = System.Environment.SystemDirectory + @"\fsmgmt.msc ";
            startinfo.Verb = "runas";
           

            try
            {
                System.Diagnostics.Process.Start(startinfo);
            }
            catch (Exception CustomError)
            {
                System.Windows.Forms.MessageBox.Show(CustomError.Message);
            }
        }

    }
}
