namespace ShareWatch.net
{
    partial class ShareWatshForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShareWatshForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLogFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCacheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshSysInfoListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.enableStartOnLogonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableAllNetworkAdaptersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAlarmStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abortShutdownRebootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ProgramStatus = new System.Windows.Forms.Label();
            this.UsersStatus = new System.Windows.Forms.Label();
            this.FilesStatus = new System.Windows.Forms.Label();
            this.CPUStatus = new System.Windows.Forms.Label();
            this.RAMStatus = new System.Windows.Forms.Label();
            this.DiskStatus = new System.Windows.Forms.Label();
            this.DiskLetterComboBox = new System.Windows.Forms.ComboBox();
            this.NetUpStatus = new System.Windows.Forms.Label();
            this.NETStatusDown = new System.Windows.Forms.Label();
            this.NetDeviceComboBox = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.NetShareRefreshButton = new System.Windows.Forms.Button();
            this.RefreshTimerCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.IntervalTextbox = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.UpButton = new System.Windows.Forms.Button();
            this.CenterButton = new System.Windows.Forms.Button();
            this.DownButton = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ConnectedUsersGrid = new System.Windows.Forms.DataGridView();
            this.FileAccessGrid = new System.Windows.Forms.DataGridView();
            this.NetShareMonitorRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.AddFolderButton = new System.Windows.Forms.Button();
            this.FUpButton = new System.Windows.Forms.Button();
            this.FCenterButton = new System.Windows.Forms.Button();
            this.FDownButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.EnableFileMonitor = new System.Windows.Forms.CheckBox();
            this.AutoScrollEnable = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.LogLineCount = new System.Windows.Forms.NumericUpDown();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.DirectoryGrid = new System.Windows.Forms.DataGridView();
            this.FolderMonitorListBox = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.FCreated = new System.Windows.Forms.Label();
            this.FDeleted = new System.Windows.Forms.Label();
            this.FChanged = new System.Windows.Forms.Label();
            this.FRenamed = new System.Windows.Forms.Label();
            this.FTotal = new System.Windows.Forms.Label();
            this.MinuteTimer = new System.Windows.Forms.Timer(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.RefreshShareButton = new System.Windows.Forms.Button();
            this.EditShares = new System.Windows.Forms.Button();
            this.sharesDataGridView = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.LocalUsersRefreshbutton = new System.Windows.Forms.Button();
            this.EditUsers = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.UsersTreeView = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.RefreshBlacklistUser = new System.Windows.Forms.Button();
            this.BlackListGrid = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.SMTPBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.portBox = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.sslbox = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.usernameBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.passwordBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.FromBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.toBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.SpaceingBox = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.TestEmail = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.EmailResultListBox = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.AlertTypeBox = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.AlertValueBox = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.ActionTypeBox = new System.Windows.Forms.ComboBox();
            this.AddAlertButton = new System.Windows.Forms.Button();
            this.EnableAlarmCheckBox = new System.Windows.Forms.CheckBox();
            this.AlertsGrid = new System.Windows.Forms.DataGridView();
            this.FileAccessGridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kickUserToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addUserToBlacklistToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ConnectedUsersGridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.kickUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addUserToBlackListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DirectoryGridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openDirectoryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SWnotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.TraycontextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ShowButton = new System.Windows.Forms.ToolStripMenuItem();
            this.HideButton = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitButton = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalTextbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedUsersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileAccessGrid)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogLineCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DirectoryGrid)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharesDataGridView)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BlackListGrid)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceingBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlertValueBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertsGrid)).BeginInit();
            this.FileAccessGridMenu.SuspendLayout();
            this.ConnectedUsersGridMenu.SuspendLayout();
            this.DirectoryGridMenu.SuspendLayout();
            this.TraycontextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.Text = "menuStrip1";
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLogFolderToolStripMenuItem,
            this.resetCacheToolStripMenuItem,
            this.refreshSysInfoListsToolStripMenuItem,
            this.saveSettingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.enableStartOnLogonToolStripMenuItem,
            this.enableAllNetworkAdaptersToolStripMenuItem,
            this.clearAlarmStatusToolStripMenuItem,
            this.abortShutdownRebootToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.connectionToolStripMenuItem.Text = "Options";
            // 
            // openLogFolderToolStripMenuItem
            // 
            this.openLogFolderToolStripMenuItem.Name = "openLogFolderToolStripMenuItem";
            this.openLogFolderToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.openLogFolderToolStripMenuItem.Text = "Open Log Folder";
            this.openLogFolderToolStripMenuItem.Click += new System.EventHandler(this.openLogFolderToolStripMenuItem_Click);
            // 
            // resetCacheToolStripMenuItem
            // 
            this.resetCacheToolStripMenuItem.Name = "resetCacheToolStripMenuItem";
            this.resetCacheToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.resetCacheToolStripMenuItem.Text = "Reset Cache";
            this.resetCacheToolStripMenuItem.Click += new System.EventHandler(this.resetCacheToolStripMenuItem_Click);
            // 
            // refreshSysInfoListsToolStripMenuItem
            // 
            this.refreshSysInfoListsToolStripMenuItem.Name = "refreshSysInfoListsToolStripMenuItem";
            this.refreshSysInfoListsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.refreshSysInfoListsToolStripMenuItem.Text = "Refresh Disk And Network Lists";
            this.refreshSysInfoListsToolStripMenuItem.Click += new System.EventHandler(this.refreshSysInfoListsToolStripMenuItem_Click);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.saveSettingsToolStripMenuItem.Text = "Save Settings";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(267, 6);
            // 
            // enableStartOnLogonToolStripMenuItem
            // 
            this.enableStartOnLogonToolStripMenuItem.Name = "enableStartOnLogonToolStripMenuItem";
            this.enableStartOnLogonToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.enableStartOnLogonToolStripMenuItem.Text = "Enable Start On Log-on (Auto Hide)";
            this.enableStartOnLogonToolStripMenuItem.Click += new System.EventHandler(this.enableStartOnLogonToolStripMenuItem_Click);
            // 
            // enableAllNetworkAdaptersToolStripMenuItem
            // 
            this.enableAllNetworkAdaptersToolStripMenuItem.Name = "enableAllNetworkAdaptersToolStripMenuItem";
            this.enableAllNetworkAdaptersToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.enableAllNetworkAdaptersToolStripMenuItem.Text = "Enable All Network Adapters";
            this.enableAllNetworkAdaptersToolStripMenuItem.Click += new System.EventHandler(this.enableAllNetworkAdaptersToolStripMenuItem_Click);
            // 
            // clearAlarmStatusToolStripMenuItem
            // 
            this.clearAlarmStatusToolStripMenuItem.Name = "clearAlarmStatusToolStripMenuItem";
            this.clearAlarmStatusToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.clearAlarmStatusToolStripMenuItem.Text = "Clear Alarm Status";
            this.clearAlarmStatusToolStripMenuItem.Click += new System.EventHandler(this.clearAlarmStatusToolStripMenuItem_Click);
            // 
            // abortShutdownRebootToolStripMenuItem
            // 
            this.abortShutdownRebootToolStripMenuItem.Name = "abortShutdownRebootToolStripMenuItem";
            this.abortShutdownRebootToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.abortShutdownRebootToolStripMenuItem.Text = "Abort Shutdown/Reboot";
            this.abortShutdownRebootToolStripMenuItem.Click += new System.EventHandler(this.abortShutdownRebootToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 10;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.Controls.Add(this.ProgramStatus, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.UsersStatus, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.FilesStatus, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.CPUStatus, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.RAMStatus, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.DiskStatus, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.DiskLetterComboBox, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.NetUpStatus, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.NETStatusDown, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.NetDeviceComboBox, 9, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // ProgramStatus
            // 
            this.ProgramStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ProgramStatus.AutoSize = true;
            this.ProgramStatus.Location = new System.Drawing.Point(3, 0);
            this.ProgramStatus.Name = "ProgramStatus";
            this.ProgramStatus.Size = new System.Drawing.Size(104, 13);
            this.ProgramStatus.Text = "Program Status: Idle";
            // 
            // UsersStatus
            // 
            this.UsersStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.UsersStatus.AutoSize = true;
            this.UsersStatus.Location = new System.Drawing.Point(3, 0);
            this.UsersStatus.Name = "UsersStatus";
            this.UsersStatus.Size = new System.Drawing.Size(99, 13);
            this.UsersStatus.TabIndex = 1;
            this.UsersStatus.Text = "Connected Users: 0";
            // 
            // FilesStatus
            // 
            this.FilesStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FilesStatus.AutoSize = true;
            this.FilesStatus.Location = new System.Drawing.Point(3, 0);
            this.FilesStatus.Name = "FilesStatus";
            this.FilesStatus.Size = new System.Drawing.Size(121, 13);
            this.FilesStatus.TabIndex = 2;
            this.FilesStatus.Text = "Opened Files/Folders: 0";
            // 
            // CPUStatus
            // 
            this.CPUStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CPUStatus.AutoSize = true;
            this.CPUStatus.Location = new System.Drawing.Point(3, 0);
            this.CPUStatus.Name = "CPUStatus";
            this.CPUStatus.Size = new System.Drawing.Size(79, 13);
            this.CPUStatus.TabIndex = 3;
            this.CPUStatus.Text = "CPU Usage: 0%";
            // 
            // RAMStatus
            // 
            this.RAMStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RAMStatus.AutoSize = true;
            this.RAMStatus.Location = new System.Drawing.Point(3, 0);
            this.RAMStatus.Name = "RAMStatus";
            this.RAMStatus.Size = new System.Drawing.Size(81, 13);
            this.RAMStatus.TabIndex = 4;
            this.RAMStatus.Text = "RAM Usage: 0%";
            // 
            // DiskStatus
            // 
            this.DiskStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DiskStatus.AutoSize = true;
            this.DiskStatus.Location = new System.Drawing.Point(3, 0);
            this.DiskStatus.Name = "DiskStatus";
            this.DiskStatus.Size = new System.Drawing.Size(106, 13);
            this.DiskStatus.TabIndex = 5;
            this.DiskStatus.Text = "Disk Space Used: 0%";
            // 
            // DiskLetterComboBox
            // 
            this.DiskLetterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DiskLetterComboBox.FormattingEnabled = true;
            this.DiskLetterComboBox.Location = new System.Drawing.Point(3, 4);
            this.DiskLetterComboBox.Name = "DiskLetterComboBox";
            this.DiskLetterComboBox.Size = new System.Drawing.Size(104, 21);
            this.DiskLetterComboBox.TabIndex = 6;
            this.DiskLetterComboBox.SelectedIndexChanged += new System.EventHandler(this.DiskLetterComboBox_SelectedIndexChanged);
            // 
            // NetUpStatus
            // 
            this.NetUpStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.NetUpStatus.AutoSize = true;
            this.NetUpStatus.Location = new System.Drawing.Point(3, 0);
            this.NetUpStatus.Name = "NetUpStatus";
            this.NetUpStatus.Size = new System.Drawing.Size(83, 13);
            this.NetUpStatus.TabIndex = 7;
            this.NetUpStatus.Text = "NET Up: 0-KB/s";
            // 
            // NETStatusDown
            // 
            this.NETStatusDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.NETStatusDown.AutoSize = true;
            this.NETStatusDown.Location = new System.Drawing.Point(3, 0);
            this.NETStatusDown.Name = "NETStatusDown";
            this.NETStatusDown.Size = new System.Drawing.Size(97, 13);
            this.NETStatusDown.TabIndex = 8;
            this.NETStatusDown.Text = "NET Down: 0-KB/s";
            // 
            // NetDeviceComboBox
            // 
            this.NetDeviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NetDeviceComboBox.FormattingEnabled = true;
            this.NetDeviceComboBox.Location = new System.Drawing.Point(3, 4);
            this.NetDeviceComboBox.Name = "NetDeviceComboBox";
            this.NetDeviceComboBox.Size = new System.Drawing.Size(144, 21);
            this.NetDeviceComboBox.TabIndex = 9;
            this.NetDeviceComboBox.SelectedIndexChanged += new System.EventHandler(this.NetDeviceComboBox_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(968, 486);
            this.tabPage1.Text = "Share Monitor";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.NetShareRefreshButton);
            this.flowLayoutPanel1.Controls.Add(this.RefreshTimerCheckBox);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.IntervalTextbox);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.UpButton);
            this.flowLayoutPanel1.Controls.Add(this.CenterButton);
            this.flowLayoutPanel1.Controls.Add(this.DownButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // NetShareRefreshButton
            // 
            this.NetShareRefreshButton.Location = new System.Drawing.Point(3, 3);
            this.NetShareRefreshButton.Name = "NetShareRefreshButton";
            this.NetShareRefreshButton.Text = "Refresh";
            this.NetShareRefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // RefreshTimerCheckBox
            // 
            this.RefreshTimerCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RefreshTimerCheckBox.AutoSize = true;
            this.RefreshTimerCheckBox.Location = new System.Drawing.Point(3, 6);
            this.RefreshTimerCheckBox.Name = "RefreshTimerCheckBox";
            this.RefreshTimerCheckBox.Size = new System.Drawing.Size(88, 17);
            this.RefreshTimerCheckBox.TabIndex = 1;
            this.RefreshTimerCheckBox.Text = "Auto Refresh";
            this.RefreshTimerCheckBox.CheckedChanged += new System.EventHandler(this.RefreshTimerCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 30);
            this.label1.TabIndex = 2;
            this.label1.Text = "Interval:";
            // 
            // IntervalTextbox
            // 
            this.IntervalTextbox.Location = new System.Drawing.Point(3, 4);
            this.IntervalTextbox.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.IntervalTextbox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IntervalTextbox.Name = "IntervalTextbox";
            this.IntervalTextbox.Size = new System.Drawing.Size(70, 20);
            this.IntervalTextbox.TabIndex = 3;
            this.IntervalTextbox.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.IntervalTextbox.ValueChanged += new System.EventHandler(this.IntervalTextbox_ValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 30);
            this.label2.TabIndex = 4;
            this.label2.Text = "Seconds";
            // 
            // UpButton
            // 
            this.UpButton.Location = new System.Drawing.Point(3, 3);
            this.UpButton.Name = "UpButton";
            this.UpButton.TabIndex = 5;
            this.UpButton.Text = "Up";
            this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
            // 
            // CenterButton
            // 
            this.CenterButton.Location = new System.Drawing.Point(3, 3);
            this.CenterButton.Name = "CenterButton";
            this.CenterButton.TabIndex = 6;
            this.CenterButton.Text = "Center";
            this.CenterButton.Click += new System.EventHandler(this.CenterButton_Click);
            // 
            // DownButton
            // 
            this.DownButton.Location = new System.Drawing.Point(3, 3);
            this.DownButton.Name = "DownButton";
            this.DownButton.TabIndex = 7;
            this.DownButton.Text = "Down";
            this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ConnectedUsersGrid);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.FileAccessGrid);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 1;
            // 
            // ConnectedUsersGrid
            // 
            this.ConnectedUsersGrid.AllowUserToDeleteRows = false;
            this.ConnectedUsersGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ConnectedUsersGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ConnectedUsersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConnectedUsersGrid.Name = "ConnectedUsersGrid";
            this.ConnectedUsersGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ConectedUsersGrid_CellClick);
            this.ConnectedUsersGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ConnectedUsersGrid_CellMouseClick);
            // 
            // FileAccessGrid
            // 
            this.FileAccessGrid.AllowUserToAddRows = false;
            this.FileAccessGrid.AllowUserToDeleteRows = false;
            this.FileAccessGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FileAccessGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FileAccessGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FileAccessGrid.Name = "FileAccessGrid";
            this.FileAccessGrid.ReadOnly = true;
            this.FileAccessGrid.TabIndex = 1;
            this.FileAccessGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.FileAccessGrid_CellMouseClick);
            // 
            // NetShareMonitorRefreshTimer
            // 
            this.NetShareMonitorRefreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(968, 486);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Folder Monitor";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.splitContainer2, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 3);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.AddFolderButton);
            this.flowLayoutPanel2.Controls.Add(this.FUpButton);
            this.flowLayoutPanel2.Controls.Add(this.FCenterButton);
            this.flowLayoutPanel2.Controls.Add(this.FDownButton);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // AddFolderButton
            // 
            this.AddFolderButton.Location = new System.Drawing.Point(3, 3);
            this.AddFolderButton.Name = "AddFolderButton";
            this.AddFolderButton.Text = "Add Folder";
            this.AddFolderButton.Click += new System.EventHandler(this.AddFolderButton_Click);
            // 
            // FUpButton
            // 
            this.FUpButton.Location = new System.Drawing.Point(3, 3);
            this.FUpButton.Name = "FUpButton";
            this.FUpButton.TabIndex = 1;
            this.FUpButton.Text = "Up";
            this.FUpButton.Click += new System.EventHandler(this.FUpButton_Click);
            // 
            // FCenterButton
            // 
            this.FCenterButton.Location = new System.Drawing.Point(3, 3);
            this.FCenterButton.Name = "FCenterButton";
            this.FCenterButton.TabIndex = 2;
            this.FCenterButton.Text = "Center";
            this.FCenterButton.Click += new System.EventHandler(this.FCenterButton_Click);
            // 
            // FDownButton
            // 
            this.FDownButton.Location = new System.Drawing.Point(3, 3);
            this.FDownButton.Name = "FDownButton";
            this.FDownButton.TabIndex = 3;
            this.FDownButton.Text = "Down";
            this.FDownButton.Click += new System.EventHandler(this.FDownButton_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.EnableFileMonitor);
            this.flowLayoutPanel3.Controls.Add(this.AutoScrollEnable);
            this.flowLayoutPanel3.Controls.Add(this.label3);
            this.flowLayoutPanel3.Controls.Add(this.LogLineCount);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // EnableFileMonitor
            // 
            this.EnableFileMonitor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.EnableFileMonitor.AutoSize = true;
            this.EnableFileMonitor.Location = new System.Drawing.Point(3, 6);
            this.EnableFileMonitor.Name = "EnableFileMonitor";
            this.EnableFileMonitor.Size = new System.Drawing.Size(119, 17);
            this.EnableFileMonitor.Text = "Enable File Monitor";
            this.EnableFileMonitor.CheckedChanged += new System.EventHandler(this.EnableFileMonitor_CheckedChanged);
            // 
            // AutoScrollEnable
            // 
            this.AutoScrollEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AutoScrollEnable.AutoSize = true;
            this.AutoScrollEnable.Location = new System.Drawing.Point(3, 6);
            this.AutoScrollEnable.Name = "AutoScrollEnable";
            this.AutoScrollEnable.Size = new System.Drawing.Size(77, 17);
            this.AutoScrollEnable.TabIndex = 1;
            this.AutoScrollEnable.Text = "Auto Scroll";
            this.AutoScrollEnable.CheckedChanged += new System.EventHandler(this.AutoScroll_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 30);
            this.label3.TabIndex = 2;
            this.label3.Text = "Log Lines Shown:";
            // 
            // LogLineCount
            // 
            this.LogLineCount.Location = new System.Drawing.Point(3, 4);
            this.LogLineCount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.LogLineCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LogLineCount.Name = "LogLineCount";
            this.LogLineCount.Size = new System.Drawing.Size(70, 20);
            this.LogLineCount.TabIndex = 3;
            this.LogLineCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.LogLineCount.ValueChanged += new System.EventHandler(this.LogLineCount_ValueChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.DirectoryGrid);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.FolderMonitorListBox);
            this.splitContainer2.SplitterDistance = 200;
            this.splitContainer2.TabIndex = 2;
            // 
            // DirectoryGrid
            // 
            this.DirectoryGrid.AllowUserToAddRows = false;
            this.DirectoryGrid.AllowUserToDeleteRows = false;
            this.DirectoryGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DirectoryGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DirectoryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DirectoryGrid.Name = "DirectoryGrid";
            this.DirectoryGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DirectoryGrid_CellClick);
            this.DirectoryGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DirectoryGrid_CellMouseClick);
            this.DirectoryGrid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.DirectoryGrid_CellValidated);
            // 
            // FolderMonitorListBox
            // 
            this.FolderMonitorListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FolderMonitorListBox.FormattingEnabled = true;
            this.FolderMonitorListBox.HorizontalScrollbar = true;
            this.FolderMonitorListBox.IntegralHeight = false;
            this.FolderMonitorListBox.Name = "FolderMonitorListBox";
            this.FolderMonitorListBox.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.Controls.Add(this.FCreated, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.FDeleted, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.FChanged, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.FRenamed, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.FTotal, 4, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.TabIndex = 3;
            // 
            // FCreated
            // 
            this.FCreated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FCreated.Name = "FCreated";
            this.FCreated.Text = "Created: 0 (0 PM)";
            this.FCreated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FDeleted
            // 
            this.FDeleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDeleted.Name = "FDeleted";
            this.FDeleted.TabIndex = 1;
            this.FDeleted.Text = "Deleted: 0 (0 PM)";
            this.FDeleted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FChanged
            // 
            this.FChanged.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FChanged.Name = "FChanged";
            this.FChanged.TabIndex = 2;
            this.FChanged.Text = "Changed: 0 (0 PM)";
            this.FChanged.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FRenamed
            // 
            this.FRenamed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FRenamed.Name = "FRenamed";
            this.FRenamed.TabIndex = 3;
            this.FRenamed.Text = "Renamed: 0 (0 PM)";
            this.FRenamed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FTotal
            // 
            this.FTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FTotal.Name = "FTotal";
            this.FTotal.TabIndex = 4;
            this.FTotal.Text = "Total: 0 (0 PM)";
            this.FTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MinuteTimer
            // 
            this.MinuteTimer.Enabled = true;
            this.MinuteTimer.Interval = 60000;
            this.MinuteTimer.Tick += new System.EventHandler(this.MinuteTimer_Tick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tableLayoutPanel6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(968, 486);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Shares";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.flowLayoutPanel4, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.sharesDataGridView, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.RefreshShareButton);
            this.flowLayoutPanel4.Controls.Add(this.EditShares);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // RefreshShareButton
            // 
            this.RefreshShareButton.Location = new System.Drawing.Point(3, 3);
            this.RefreshShareButton.Name = "RefreshShareButton";
            this.RefreshShareButton.Text = "Refresh";
            this.RefreshShareButton.Click += new System.EventHandler(this.RefreshShareButton_Click);
            // 
            // EditShares
            // 
            this.EditShares.Location = new System.Drawing.Point(3, 3);
            this.EditShares.Name = "EditShares";
            this.EditShares.TabIndex = 1;
            this.EditShares.Text = "Edit Shares";
            this.EditShares.Click += new System.EventHandler(this.EditShares_Click);
            // 
            // sharesDataGridView
            // 
            this.sharesDataGridView.AllowUserToAddRows = false;
            this.sharesDataGridView.AllowUserToDeleteRows = false;
            this.sharesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sharesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sharesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sharesDataGridView.Name = "sharesDataGridView";
            this.sharesDataGridView.ReadOnly = true;
            this.sharesDataGridView.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tableLayoutPanel7);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(968, 486);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Local Users";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.flowLayoutPanel5, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.splitContainer3, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.LocalUsersRefreshbutton);
            this.flowLayoutPanel5.Controls.Add(this.EditUsers);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // LocalUsersRefreshbutton
            // 
            this.LocalUsersRefreshbutton.Location = new System.Drawing.Point(3, 3);
            this.LocalUsersRefreshbutton.Name = "LocalUsersRefreshbutton";
            this.LocalUsersRefreshbutton.Text = "Refresh";
            this.LocalUsersRefreshbutton.Click += new System.EventHandler(this.LocalUsersRefreshbutton_Click);
            // 
            // EditUsers
            // 
            this.EditUsers.Location = new System.Drawing.Point(3, 3);
            this.EditUsers.Name = "EditUsers";
            this.EditUsers.TabIndex = 1;
            this.EditUsers.Text = "Edit Users";
            this.EditUsers.Click += new System.EventHandler(this.EditUsers_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.UsersTreeView);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tableLayoutPanel11);
            this.splitContainer3.SplitterDistance = 200;
            this.splitContainer3.TabIndex = 1;
            // 
            // UsersTreeView
            // 
            this.UsersTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UsersTreeView.Name = "UsersTreeView";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.flowLayoutPanel7, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.BlackListGrid, 0, 1);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.TabIndex = 1;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.RefreshBlacklistUser);
            this.flowLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // RefreshBlacklistUser
            // 
            this.RefreshBlacklistUser.Location = new System.Drawing.Point(3, 3);
            this.RefreshBlacklistUser.Name = "RefreshBlacklistUser";
            this.RefreshBlacklistUser.Text = "Refresh";
            this.RefreshBlacklistUser.Click += new System.EventHandler(this.RefreshBlacklistUser_Click);
            // 
            // BlackListGrid
            // 
            this.BlackListGrid.AllowUserToAddRows = false;
            this.BlackListGrid.AllowUserToDeleteRows = false;
            this.BlackListGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.BlackListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BlackListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BlackListGrid.Name = "BlackListGrid";
            this.BlackListGrid.TabIndex = 1;
            this.BlackListGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BlackListGrid_CellClick);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tableLayoutPanel8);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(968, 486);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Alerts";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.groupBox3, 0, 1);
            this.tableLayoutPanel8.SetColumnSpan(this.groupBox3, 2);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel9);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Email Settings";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.SMTPBox, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.portBox, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.sslbox, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.usernameBox, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel9.Controls.Add(this.passwordBox, 1, 4);
            this.tableLayoutPanel9.Controls.Add(this.label9, 0, 5);
            this.tableLayoutPanel9.Controls.Add(this.FromBox, 1, 5);
            this.tableLayoutPanel9.Controls.Add(this.label10, 0, 6);
            this.tableLayoutPanel9.Controls.Add(this.toBox, 1, 6);
            this.tableLayoutPanel9.Controls.Add(this.label11, 0, 7);
            this.tableLayoutPanel9.Controls.Add(this.SpaceingBox, 1, 7);
            this.tableLayoutPanel9.Controls.Add(this.label12, 0, 8);
            this.tableLayoutPanel9.Controls.Add(this.TestEmail, 1, 8);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 9;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Name = "label4";
            this.label4.Text = "SMTP Server:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SMTPBox
            // 
            this.SMTPBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SMTPBox.Name = "SMTPBox";
            this.SMTPBox.TabIndex = 1;
            this.SMTPBox.TextChanged += new System.EventHandler(this.SMTPBox_TextChanged);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = "Port:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // portBox
            // 
            this.portBox.Location = new System.Drawing.Point(3, 4);
            this.portBox.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.portBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.portBox.Name = "portBox";
            this.portBox.Size = new System.Drawing.Size(70, 20);
            this.portBox.TabIndex = 3;
            this.portBox.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.portBox.ValueChanged += new System.EventHandler(this.portBox_ValueChanged);
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Name = "label6";
            this.label6.TabIndex = 4;
            this.label6.Text = "SSL:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sslbox
            // 
            this.sslbox.AutoSize = true;
            this.sslbox.Location = new System.Drawing.Point(113, 62);
            this.sslbox.Name = "sslbox";
            this.sslbox.Size = new System.Drawing.Size(15, 14);
            this.sslbox.TabIndex = 5;
            this.sslbox.CheckedChanged += new System.EventHandler(this.sslbox_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Name = "label7";
            this.label7.TabIndex = 6;
            this.label7.Text = "Username:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // usernameBox
            // 
            this.usernameBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usernameBox.Name = "usernameBox";
            this.usernameBox.TabIndex = 7;
            this.usernameBox.TextChanged += new System.EventHandler(this.usernameBox_TextChanged);
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Name = "label8";
            this.label8.TabIndex = 8;
            this.label8.Text = "Password:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordBox
            // 
            this.passwordBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.PasswordChar = '*';
            this.passwordBox.TabIndex = 9;
            this.passwordBox.TextChanged += new System.EventHandler(this.passwordBox_TextChanged);
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Name = "label9";
            this.label9.TabIndex = 10;
            this.label9.Text = "From:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FromBox
            // 
            this.FromBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FromBox.Name = "FromBox";
            this.FromBox.TabIndex = 11;
            this.FromBox.TextChanged += new System.EventHandler(this.FromBox_TextChanged);
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Name = "label10";
            this.label10.TabIndex = 12;
            this.label10.Text = "To:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toBox
            // 
            this.toBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toBox.Name = "toBox";
            this.toBox.TabIndex = 13;
            this.toBox.TextChanged += new System.EventHandler(this.toBox_TextChanged);
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Name = "label11";
            this.label11.TabIndex = 14;
            this.label11.Text = "Spacing (Minutes):";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpaceingBox
            // 
            this.SpaceingBox.Location = new System.Drawing.Point(3, 4);
            this.SpaceingBox.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.SpaceingBox.Name = "SpaceingBox";
            this.SpaceingBox.Size = new System.Drawing.Size(70, 20);
            this.SpaceingBox.TabIndex = 15;
            this.SpaceingBox.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SpaceingBox.ValueChanged += new System.EventHandler(this.SpaceingBox_ValueChanged);
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Name = "label12";
            this.label12.TabIndex = 16;
            this.label12.Text = "Test:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TestEmail
            // 
            this.TestEmail.Location = new System.Drawing.Point(3, 3);
            this.TestEmail.Name = "TestEmail";
            this.TestEmail.Size = new System.Drawing.Size(110, 23);
            this.TestEmail.TabIndex = 17;
            this.TestEmail.Text = "Send Test Email";
            this.TestEmail.Click += new System.EventHandler(this.TestEmail_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.EmailResultListBox);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Email Log";
            // 
            // EmailResultListBox
            // 
            this.EmailResultListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EmailResultListBox.FormattingEnabled = true;
            this.EmailResultListBox.HorizontalScrollbar = true;
            this.EmailResultListBox.IntegralHeight = false;
            this.EmailResultListBox.Name = "EmailResultListBox";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel10);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Alerts";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.flowLayoutPanel6, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.AlertsGrid, 0, 1);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.label13);
            this.flowLayoutPanel6.Controls.Add(this.AlertTypeBox);
            this.flowLayoutPanel6.Controls.Add(this.label14);
            this.flowLayoutPanel6.Controls.Add(this.AlertValueBox);
            this.flowLayoutPanel6.Controls.Add(this.label15);
            this.flowLayoutPanel6.Controls.Add(this.ActionTypeBox);
            this.flowLayoutPanel6.Controls.Add(this.AddAlertButton);
            this.flowLayoutPanel6.Controls.Add(this.EnableAlarmCheckBox);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 30);
            this.label13.Text = "Alert:";
            // 
            // AlertTypeBox
            // 
            this.AlertTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AlertTypeBox.FormattingEnabled = true;
            this.AlertTypeBox.Location = new System.Drawing.Point(3, 4);
            this.AlertTypeBox.Name = "AlertTypeBox";
            this.AlertTypeBox.Size = new System.Drawing.Size(170, 21);
            this.AlertTypeBox.TabIndex = 1;
            this.AlertTypeBox.SelectedIndexChanged += new System.EventHandler(this.AlertTypeBox_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 30);
            this.label14.TabIndex = 2;
            this.label14.Text = "Value:";
            // 
            // AlertValueBox
            // 
            this.AlertValueBox.Location = new System.Drawing.Point(3, 4);
            this.AlertValueBox.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.AlertValueBox.Name = "AlertValueBox";
            this.AlertValueBox.Size = new System.Drawing.Size(80, 20);
            this.AlertValueBox.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 30);
            this.label15.TabIndex = 4;
            this.label15.Text = "Action:";
            // 
            // ActionTypeBox
            // 
            this.ActionTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ActionTypeBox.FormattingEnabled = true;
            this.ActionTypeBox.Location = new System.Drawing.Point(3, 4);
            this.ActionTypeBox.Name = "ActionTypeBox";
            this.ActionTypeBox.Size = new System.Drawing.Size(170, 21);
            this.ActionTypeBox.TabIndex = 5;
            // 
            // AddAlertButton
            // 
            this.AddAlertButton.Location = new System.Drawing.Point(3, 3);
            this.AddAlertButton.Name = "AddAlertButton";
            this.AddAlertButton.TabIndex = 6;
            this.AddAlertButton.Text = "Add Alert";
            this.AddAlertButton.Click += new System.EventHandler(this.AddAlertButton_Click);
            // 
            // EnableAlarmCheckBox
            // 
            this.EnableAlarmCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.EnableAlarmCheckBox.AutoSize = true;
            this.EnableAlarmCheckBox.Location = new System.Drawing.Point(3, 6);
            this.EnableAlarmCheckBox.Name = "EnableAlarmCheckBox";
            this.EnableAlarmCheckBox.Size = new System.Drawing.Size(125, 17);
            this.EnableAlarmCheckBox.TabIndex = 7;
            this.EnableAlarmCheckBox.Text = "Enable Alarm System";
            this.EnableAlarmCheckBox.CheckedChanged += new System.EventHandler(this.EnableAlarmCheckBox_CheckedChanged);
            // 
            // AlertsGrid
            // 
            this.AlertsGrid.AllowUserToAddRows = false;
            this.AlertsGrid.AllowUserToDeleteRows = false;
            this.AlertsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AlertsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AlertsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlertsGrid.Name = "AlertsGrid";
            this.AlertsGrid.TabIndex = 1;
            this.AlertsGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AlertsGrid_CellClick);
            this.AlertsGrid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.AlertsGrid_CellValidated);
            // 
            // FileAccessGridMenu
            // 
            this.FileAccessGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openDirectoryToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.kickUserToolStripMenuItem1,
            this.addUserToBlacklistToolStripMenuItem1});
            this.FileAccessGridMenu.Name = "FileAccessGridMenu";
            this.FileAccessGridMenu.Size = new System.Drawing.Size(200, 92);
            // 
            // openDirectoryToolStripMenuItem
            // 
            this.openDirectoryToolStripMenuItem.Name = "openDirectoryToolStripMenuItem";
            this.openDirectoryToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.openDirectoryToolStripMenuItem.Text = "Open Directory";
            this.openDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openDirectoryToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // kickUserToolStripMenuItem1
            // 
            this.kickUserToolStripMenuItem1.Name = "kickUserToolStripMenuItem1";
            this.kickUserToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.kickUserToolStripMenuItem1.Text = "Kick User";
            this.kickUserToolStripMenuItem1.Click += new System.EventHandler(this.kickUserToolStripMenuItem1_Click);
            // 
            // addUserToBlacklistToolStripMenuItem1
            // 
            this.addUserToBlacklistToolStripMenuItem1.Name = "addUserToBlacklistToolStripMenuItem1";
            this.addUserToBlacklistToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.addUserToBlacklistToolStripMenuItem1.Text = "Add User To Blacklist";
            this.addUserToBlacklistToolStripMenuItem1.Click += new System.EventHandler(this.addUserToBlacklistToolStripMenuItem1_Click);
            // 
            // ConnectedUsersGridMenu
            // 
            this.ConnectedUsersGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem1,
            this.kickUserToolStripMenuItem,
            this.addUserToBlackListToolStripMenuItem});
            this.ConnectedUsersGridMenu.Name = "ConnectedUsersGridMenu";
            this.ConnectedUsersGridMenu.Size = new System.Drawing.Size(200, 70);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.copyToolStripMenuItem1.Text = "Copy";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
            // 
            // kickUserToolStripMenuItem
            // 
            this.kickUserToolStripMenuItem.Name = "kickUserToolStripMenuItem";
            this.kickUserToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.kickUserToolStripMenuItem.Text = "Kick User";
            this.kickUserToolStripMenuItem.Click += new System.EventHandler(this.kickUserToolStripMenuItem_Click);
            // 
            // addUserToBlackListToolStripMenuItem
            // 
            this.addUserToBlackListToolStripMenuItem.Name = "addUserToBlackListToolStripMenuItem";
            this.addUserToBlackListToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.addUserToBlackListToolStripMenuItem.Text = "Add User To Blacklist";
            this.addUserToBlackListToolStripMenuItem.Click += new System.EventHandler(this.addUserToBlackListToolStripMenuItem_Click);
            // 
            // DirectoryGridMenu
            // 
            this.DirectoryGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openDirectoryToolStripMenuItem1,
            this.copyToolStripMenuItem2});
            this.DirectoryGridMenu.Name = "DirectoryGridMenu";
            this.DirectoryGridMenu.Size = new System.Drawing.Size(200, 48);
            // 
            // openDirectoryToolStripMenuItem1
            // 
            this.openDirectoryToolStripMenuItem1.Name = "openDirectoryToolStripMenuItem1";
            this.openDirectoryToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.openDirectoryToolStripMenuItem1.Text = "Open Directory";
            this.openDirectoryToolStripMenuItem1.Click += new System.EventHandler(this.openDirectoryToolStripMenuItem1_Click);
            // 
            // copyToolStripMenuItem2
            // 
            this.copyToolStripMenuItem2.Name = "copyToolStripMenuItem2";
            this.copyToolStripMenuItem2.Size = new System.Drawing.Size(199, 22);
            this.copyToolStripMenuItem2.Text = "Copy";
            this.copyToolStripMenuItem2.Click += new System.EventHandler(this.copyToolStripMenuItem2_Click);
            // 
            // SWnotifyIcon
            // 
            this.SWnotifyIcon.ContextMenuStrip = this.TraycontextMenu;
            this.SWnotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("SWnotifyIcon.Icon")));
            this.SWnotifyIcon.Text = "Share Monitor";
            this.SWnotifyIcon.Visible = true;
            this.SWnotifyIcon.DoubleClick += new System.EventHandler(this.SWnotifyIcon_DoubleClick);
            // 
            // TraycontextMenu
            // 
            this.TraycontextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowButton,
            this.HideButton,
            this.ExitButton});
            this.TraycontextMenu.Name = "TraycontextMenu";
            this.TraycontextMenu.Size = new System.Drawing.Size(104, 70);
            this.TraycontextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.TraycontextMenu_ItemClicked);
            // 
            // ShowButton
            // 
            this.ShowButton.Name = "ShowButton";
            this.ShowButton.Size = new System.Drawing.Size(103, 22);
            this.ShowButton.Text = "Show";
            // 
            // HideButton
            // 
            this.HideButton.Name = "HideButton";
            this.HideButton.Size = new System.Drawing.Size(103, 22);
            this.HideButton.Text = "Hide";
            // 
            // ExitButton
            // 
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(103, 22);
            this.ExitButton.Text = "Exit";
            // 
            // ShareWatshForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "ShareWatshForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Share Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShareWatshForm_FormClosing);
            this.Load += new System.EventHandler(this.ShareWatshForm_Load);
            this.Resize += new System.EventHandler(this.ShareWatshForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalTextbox)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedUsersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileAccessGrid)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogLineCount)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DirectoryGrid)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharesDataGridView)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BlackListGrid)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.portBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceingBox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlertValueBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertsGrid)).EndInit();
            this.FileAccessGridMenu.ResumeLayout(false);
            this.ConnectedUsersGridMenu.ResumeLayout(false);
            this.DirectoryGridMenu.ResumeLayout(false);
            this.TraycontextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
