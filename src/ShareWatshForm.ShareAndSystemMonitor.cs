/*
 * Runs the form's share monitoring and system status panels. A refresh runs on a BackgroundWorker:
 * RefreshConectedUsersGrid reads the current sessions, resolves each address through the
 * _KnownNetBiosNames cache and fills ConnectedUsersGrid. It then starts a second worker running
 * GetMoreClientInfo, which fills host names and MAC addresses from the _KnownClientInfo cache and
 * logs connections missing from the last snapshot. Refresh_FileAccessDataTable rebuilds the
 * open-file table and logs new entries, and the grid click handlers filter it per user and keep
 * the selection in fields that the context menu actions read. A separate endless worker samples
 * CPU, RAM, network and disk about every two seconds, with worker-side control changes made
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Net;

using System.IO;
using Profmon;
using System.Diagnostics;

namespace ShareWatch.net
{
	public partial class ShareWatshForm : Form
	{
		#region Direct GUI Managment Functions

		/// <summary>
		/// Starts RefreshConectedUsersGrid on a fresh BackgroundWorker so the session enumeration
		/// and name lookups do not block the UI thread; the caller returns at once.
		/// </summary>
		public void ThreadRefreshConectedUsersGrid()
		{
			BackgroundWorker bw = new BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.DoWork += new DoWorkEventHandler(
				delegate(object o, DoWorkEventArgs args)
				{
					RefreshConectedUsersGrid();
				}
			);
			bw.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on a worker thread, so every grid and label change is marshalled with Invoke. It
		/// ends by starting the client info pass, which picks up the rows left with a system name
		/// of "[Checking]".
		/// </summary>
		public void RefreshConectedUsersGrid()
		{
			try
			{
				// The grid is emptied before any session is read, so each refresh rebuilds it from
				// the current session list rather than updating old rows.
				this.Invoke((MethodInvoker)delegate
				{
					ProgramStatus.Text = "Program Status: Refreshing User List";
					ConnectedUsersGrid.Rows.Clear();

				});
			}
			catch (Exception e)
			{
				MessageBox.Show("Error Clearing Data grid");
			}





			// Passing null asks for the session list of the local machine; each entry gives the
			// user, the client name or address, the seconds active and the open count.
			List<jalnotra.NetAPI32.SessionInfo502> userAccounts = jalnotra.NetAPI32.BuildNetSessionEnumList(null);

			if (userAccounts.Count > 0)
			{
				foreach (jalnotra.NetAPI32.SessionInfo502 ua in userAccounts)
				{

					string remoteUsername = ua.UserName;
					string remoteIP = ua.ComputerName;
					string remoteSystemName = "[Checking]";
					string RemoteMacAdress = "[Checking]";
					bool unknownDomain = true;

					// SecondsActive becomes a TimeSpan through the hours, minutes, seconds
					// constructor, so 3725 seconds shows as 01:02:05.
					TimeSpan conectionTime = new TimeSpan(0, 0, ua.SecondsActive);
					int fileOpenCount = ua.NumOpens;



					//** SHAREWATCH ALARM **
					AlertSystem("Accessed Files(Per User)", fileOpenCount, remoteUsername);
					//** SHAREWATCH ALARM **






					if (_KnownNetBiosNames.Rows.Count > 0)
					{
						// Cache rows hold the address as the session reported it, the resolved
						// address and the system name; a hit replaces both the address and the
						// name and skips all lookups below.
						foreach (DataRow dr in _KnownNetBiosNames.Rows)
						{
							if (remoteIP == dr[0].ToString())
							{
								remoteIP = dr[1].ToString();
								remoteSystemName = dr[2].ToString();
								unknownDomain = false;
								break;
							}
						}

					}



					// Only addresses not found in the cache reach this branch. A plain IPv4
					// address is kept as is with a system name of "[Checking]" and is not cached.
					if (unknownDomain)
					{
						IPAddress tmpIpAddress;
						if (IPAddress.TryParse(remoteIP, out tmpIpAddress))
						{
							string originalRemoteIP = "[Unknown]";

							switch (tmpIpAddress.AddressFamily)
							{
								case System.Net.Sockets.AddressFamily.InterNetwork:
									// we have IPv4
									break;
								case System.Net.Sockets.AddressFamily.InterNetworkV6:
									// we have IPv6

									originalRemoteIP = remoteIP;
									// An IPv6 address is turned into an IPv4 form and cached under
									// the original IPv6 text, still with "[Checking]" as its name
									// so the client info pass resolves it later.
									remoteIP = jalnotra.NetAPI32.GetIPv4Address(remoteIP);
									_KnownNetBiosNames.Rows.Add(originalRemoteIP, remoteIP, "[Checking]");
									break;
								// Any other address family gets "[Unknown]" as its address, which
								// later makes GetMoreClientInfo skip the row and mark its MAC cell
								// "[Unknown]".
								default:
									originalRemoteIP = remoteIP;
									remoteIP = "[Unknown]";

									remoteSystemName = "[Unknown Connection Type]:[" + originalRemoteIP + "]";

									_KnownNetBiosNames.Rows.Add(originalRemoteIP, remoteIP, remoteSystemName);
									break;
							}
						}
						else
						{
							// The client value did not parse as an address, so it is handled as a
							// machine name and resolved to IPv4.
							string clientName = remoteIP;

							remoteIP = jalnotra.NetAPI32.GetIPv4Address(remoteIP);

							// When resolution gives no valid address, the row shows "[Unknown]"
							// with the client name as its system name and a cache row is added; a
							// successful result is used but not cached.
							if (!IPAddress.TryParse(remoteIP, out tmpIpAddress))
							{
								string originalRemoteIP = remoteIP;
								remoteIP = "[Unknown]";
								remoteSystemName = clientName;

								_KnownNetBiosNames.Rows.Add(originalRemoteIP, remoteIP, remoteSystemName);
							}

						}

					}



					// Stays true unless an existing row is merged with this session, in which case
					// no new row is added.
					bool check4dupes = true;

					foreach (DataGridViewRow dr in ConnectedUsersGrid.Rows)
					{
						if (dr.Cells[0].Value != null)
						{
							// An empty user name matches any user at the same address. Named users
							// merge only when both name and resolved address match.
							if ((remoteUsername == "" || remoteUsername == dr.Cells[0].Value.ToString()) && remoteIP == dr.Cells[1].Value.ToString())  //am useing username and ip right now to distingwish unkown users
							{
								// Cell 4 holds the TimeSpan added below, parsed back to compare
								// against this session's time.
								TimeSpan tmpTime = TimeSpan.Parse(dr.Cells[4].Value.ToString());
								// On a merge, the longer connection time is kept and the open
								// counts are summed, and both are written into the row found.
								if (tmpTime > conectionTime)
								{
									conectionTime = tmpTime;
								}

								// Example: an existing row with 3 opens merged with a session of 2
								// opens is written back with 5.
								int tmpCount = Convert.ToInt32(dr.Cells[5].Value.ToString());
								fileOpenCount = (fileOpenCount + tmpCount);
								this.Invoke((MethodInvoker)delegate
								{
									dr.Cells[4].Value = conectionTime;
									dr.Cells[5].Value = fileOpenCount;
								});
								check4dupes = false;
								// We Found A Dupe
								break;
							}
						}
					}

					// No matching row was found, so a new row is added with "[Checking]" still in
					// the MAC column for the client info pass to fill.
					if (check4dupes)
					{
						try
						{
							MethodInvoker internalMethod = delegate
							{
								ConnectedUsersGrid.Rows.Add(remoteUsername, remoteIP, remoteSystemName, RemoteMacAdress, conectionTime, fileOpenCount);
							};
							this.Invoke(internalMethod);

						}
						catch (Exception e)
						{
							MessageBox.Show("RefreshConectedUsersGrid failed to write to GUI");
						}
					}
				}
			}



			try
			{
				MethodInvoker internalMethod = delegate
				{
					if (_alarmTripedCooldownTimer > 0)
					{
						ProgramStatus.Text = "Program Status: Alarm Tripped (Cool down: " + _alarmTripedCooldownTimer + " min)";
					}
					else
					{
						ProgramStatus.Text = "Program Status: Idle";
					}

					// The count subtracts one from RowCount; the other RowCount checks below
					// likewise treat a single row as holding no users.
					UsersStatus.Text = "Connected Users: " + (ConnectedUsersGrid.RowCount - 1);
				};
				this.Invoke(internalMethod);

			}
			catch (Exception e)
			{
				MessageBox.Show("RefreshConectedUsersGrid failed to write to GUI");
			}


			ThreadInitForGetClienInfo();
		}

		/// <summary>
		/// Rebuilds _FileAccessDataTable from the current open-file list and logs only entries
		/// absent from the previous table. The old rows are copied first so the comparison still
		/// has them after the clear.
		/// </summary>
		public void Refresh_FileAccessDataTable()
		{
			DataTable oldDataTable = _FileAccessDataTable.Copy();
			_FileAccessDataTable.Rows.Clear();


			List<jalnotra.NetAPI32.FileInfo3> fileInfo3 = jalnotra.NetAPI32.BuildNetFileEnumList(null);



			if (fileInfo3.Count > 0)
			{
				foreach (jalnotra.NetAPI32.FileInfo3 fi3 in fileInfo3)
				{
					var USERNAME = fi3.UserName;
					var PATHNAME = fi3.PathName;

					int permissionBits = fi3.Permission;
					string strResult = "";


					//http://msdn.microsoft.com/en-gb/library/windows/desktop/aa370142(v=vs.85).aspx
					if (permissionBits >= 64)
					{
						permissionBits -= 64;
						strResult += " [ACL Permission]";
					}
					if (permissionBits >= 32)
					{
						permissionBits -= 32;
						strResult += " [Attribute]";
					}
					if (permissionBits >= 16)
					{
						permissionBits -= 16;
						strResult += " [Delete]";
					}
					if (permissionBits >= 8)
					{
						permissionBits -= 8;
						strResult += " [Execute]";
					}
					if (permissionBits >= 4)
					{
						permissionBits -= 4;
						strResult += " [Create]";
					}
					if (permissionBits >= 2)
					{
						permissionBits -= 2;
						strResult += " [Write]";
					}
					if (permissionBits >= 1)
					{
						permissionBits -= 1;
						strResult += " [Read]";
					}

					// Drops the leading space added before the first tag; an entry with no flags
					// keeps an empty string.
					if (strResult.Length > 1)
						strResult = strResult.Remove(0, 1);

					_FileAccessDataTable.Rows.Add(USERNAME, PATHNAME, strResult, fi3.SessionID);



					bool filecheck = true;
					// An entry counts as new unless the old table had the same user, path and
					// permission text; only new entries go to the AccessedShares log, so a file
					// that stays open is logged once.
					foreach (DataRow dr in oldDataTable.Rows)
					{
						if (dr[0].ToString() == USERNAME && dr[1].ToString() == PATHNAME & dr[2].ToString() == strResult)
						{
							filecheck = false;
						}
					}
					if (filecheck)
					{
						WriteLog(USERNAME + ";" + PATHNAME + ";" + strResult, "AccessedShares", 0);
					}
				}
			}

			// Sets the label directly, so this method must run on the UI thread, as it does from
			// the cell click handler.
			FilesStatus.Text = "Opened Files/Folders: " + fileInfo3.Count.ToString();

				//** SHAREWATCH ALARM **
			AlertSystem("Accessed Files(Total)", fileInfo3.Count, "");
				//** SHAREWATCH ALARM **
		}


		#endregion



		#region Information Gathering

		/// <summary>
		/// Starts GetMoreClientInfo on its own BackgroundWorker; RefreshConectedUsersGrid calls
		/// this as its last step.
		/// </summary>
		public void ThreadInitForGetClienInfo()
		{
			BackgroundWorker bw = new BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.DoWork += new DoWorkEventHandler(
				delegate(object o, DoWorkEventArgs args)
				{
					GetMoreClientInfo();
				}
			);
			bw.RunWorkerAsync();
		}

		/// <summary>
		/// Fills host name and MAC for each grid row whose system name is still "[Checking]", using
		/// _KnownClientInfo before any network lookup. Afterwards it sets _AlowRefreshTables,
		/// enables the two refresh buttons and logs new connections.
		/// </summary>
		public void GetMoreClientInfo()
		{
			try
			{
				this.Invoke((MethodInvoker)delegate
				{
					ProgramStatus.Text = "Program Status: Refreshing Client Info";
				});
			}
			catch (Exception e)
			{
				MessageBox.Show("GetMoreClientInfo failed to write to GUI");
			}

			if (ConnectedUsersGrid.RowCount > 1)
			{

				foreach (DataGridViewRow gridRow in ConnectedUsersGrid.Rows)
				{
					// Rows whose system name cell is null are skipped; so are rows whose name is
					// already known.
					if (gridRow.Cells[2].Value != null)
					{
						if (!gridRow.Cells[1].Value.ToString().Contains("[Unknown]"))
						{
							string systemname = gridRow.Cells[2].Value.ToString();

							if (systemname == "[Checking]")
							{
								string HostName;
								string MACName;

								string remoteIP = gridRow.Cells[1].Value.ToString();
								HostName = "[N/A]";
								MACName = "[N/A]";

								bool check4dupes = true;

								// Cache rows hold the address, host name and MAC. A hit fills both
								// values and clears check4dupes so no second cache row is added
								// for the same address.
								if (_KnownClientInfo.Rows.Count > 0)
								{
									foreach (DataRow dr in _KnownClientInfo.Rows)
									{
										if (remoteIP == dr[0].ToString())
										{
											HostName = dr[1].ToString();
											MACName = dr[2].ToString();
											check4dupes = false;
											break;
										}
									}
								}


								// A lookup runs only for a value still at "[N/A]", which on a
								// cache miss means both the host name and the MAC.
								if (HostName == "[N/A]")
								{
									HostName = jalnotra.NetAPI32.GetHostName(remoteIP);
								}
								if (MACName == "[N/A]")
								{
									MACName = jalnotra.NetAPI32.GetMacAddress(remoteIP);
								}



								if (check4dupes)
								{
									_KnownClientInfo.Rows.Add(remoteIP, HostName, MACName);
								}


								//Set The Grid Cell Values

								try
								{
									MethodInvoker internalMethod = delegate
									{
										gridRow.Cells[2].Value = HostName;
										gridRow.Cells[3].Value = MACName;
									};
									this.Invoke(internalMethod);
								}
								catch (Exception e)
								{
									MessageBox.Show("GetMoreClientInfo failed to write to GUI");
								}


							}
						}
						else
						{
							// Rows whose address contains "[Unknown]" get no lookup; only their
							// MAC cell is set to "[Unknown]".
							this.Invoke((MethodInvoker)delegate
							{
								gridRow.Cells[3].Value = "[Unknown]";
							});
						}
					}
				}
			}

			// Set before the status text and buttons are restored, marking that this refresh cycle
			// has reached its end.
			_AlowRefreshTables = true;
			try
			{
				MethodInvoker internalMethod = delegate
				{
					if (_alarmTripedCooldownTimer > 0)
					{
						ProgramStatus.Text = "Program Status: Alarm Tripped (Cool down: " + _alarmTripedCooldownTimer + " min)";
					}
					else
					{
						ProgramStatus.Text = "Program Status: Idle";
					}
					NetShareRefreshButton.Enabled = true;
					RefreshShareButton.Enabled = true;
				};
				this.Invoke(internalMethod);
			}
			catch (Exception e)
			{
				MessageBox.Show("GetMoreClientInfo failed to write to GUI");
			}





			//Log Users
			if (ConnectedUsersGrid.RowCount > 1)
			{
				// Must run before the snapshot below is rebuilt: it compares the grid with the
				// previous snapshot, and after the rebuild every row would match.
				logConectedUsersGrid();

				_ConnectedUsersGridLog.Clear();
				_ConnectedUsersGridLog.Columns.Clear();
				// The snapshot table gets one column per grid column, named by header text, and
				// then a copy of every grid row's cell values by column index.
				foreach (DataGridViewColumn gc in ConnectedUsersGrid.Columns)
				{
					_ConnectedUsersGridLog.Columns.Add(gc.HeaderText);
				}

				foreach (DataGridViewRow dr in ConnectedUsersGrid.Rows)
				{

					DataRow dtrow = _ConnectedUsersGridLog.NewRow();
					foreach (DataGridViewCell cell in dr.Cells)
					{
						dtrow[cell.ColumnIndex] = cell.Value;
					}
					_ConnectedUsersGridLog.Rows.Add(dtrow);
				}
			}
		}

		/// <summary>
		/// Writes a ConnectionLog line for each grid row whose first four cells (user, address,
		/// system name, MAC) do not all match a row of the last snapshot. Time and open count are
		/// written but not compared, so a changing count alone does not log again.
		/// </summary>
		private void logConectedUsersGrid()
		{
			foreach (DataGridViewRow dr in ConnectedUsersGrid.Rows)
			{
				if (dr.Cells[0].Value != null)
				{
					bool check4dupes = true;
					foreach (DataRow drlog in _ConnectedUsersGridLog.Rows)
					{
						if (drlog[0] != null)
						{
							if (drlog[0].ToString() == dr.Cells[0].Value.ToString() & drlog[1].ToString() == dr.Cells[1].Value.ToString() &
								drlog[2].ToString() == dr.Cells[2].Value.ToString() & drlog[3].ToString() == dr.Cells[3].Value.ToString())
							{
								check4dupes = false;
								break;
							}
						}
					}
					if (check4dupes)
					{
						WriteLog(dr.Cells[0].Value.ToString() + ";"
										 + dr.Cells[1].Value.ToString() + ";"
										 + dr.Cells[2].Value.ToString() + ";"
										 + dr.Cells[3].Value.ToString() + ";"
										 + dr.Cells[4].Value.ToString() + ";"
										 + dr.Cells[5].Value.ToString(), "ConnectionLog", 0);
					}
				}
			}
		}


		#endregion



		#region Datagridviews

		/// <summary>
		/// On any cell click, rebuilds the file table and lists the open files of the clicked row's
		/// user; a row with a null user cell lists every open file.
		/// </summary>
		private void ConectedUsersGrid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (ConnectedUsersGrid.Rows.Count > 0)
			{
				if (e.RowIndex != -1 && e.ColumnIndex != -1)
				{

					Refresh_FileAccessDataTable();

					FileAccessGrid.Rows.Clear();
					if (ConnectedUsersGrid.Rows[e.RowIndex].Cells[0].Value != null)
					{
						string conectedUser = ConnectedUsersGrid.Rows[e.RowIndex].Cells[0].Value.ToString();

						foreach (DataRow dr in _FileAccessDataTable.Rows)
						{
							if (dr[0].ToString() == conectedUser)
							{
								FileAccessGrid.Rows.Add(dr[0], dr[1], dr[2]);
							}
						}

					}
					else
					{
						foreach (DataRow dr in _FileAccessDataTable.Rows)
						{
							FileAccessGrid.Rows.Add(dr[0], dr[1], dr[2]);
						}

					}

				}
			}
		}



		/// <summary>
		/// A right click stores the row's user, its path cell and the clicked cell's text in
		/// fields, then opens the menu at the cursor; the menu item handlers act on those fields.
		/// </summary>
		private void FileAccessGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex != -1 && e.ColumnIndex != -1)
			{
				if (e.Button == MouseButtons.Right)
				{
					DataGridViewCell dgvc = (sender as DataGridView).Rows[e.RowIndex].Cells[e.ColumnIndex];
					FileAccessGrid.CurrentCell = dgvc;
					_TMPBlacklistUser = FileAccessGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
					_OpenDirectoryInExplorerValue = FileAccessGrid.Rows[e.RowIndex].Cells[1].Value.ToString();
					_selectedContextMenuValue = FileAccessGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

					Point p = FileAccessGrid.PointToClient(Cursor.Position);
					FileAccessGridMenu.Show(FileAccessGrid, p);
				}
			}
		}

		/// <summary>
		/// Opens a folder path directly; a file path opens its parent folder, and a path that is
		/// neither shows an error.
		/// </summary>
		private void OpenDirectoryInExplorer()
		{
			if (Directory.Exists(_OpenDirectoryInExplorerValue))
			{
				Process.Start(_OpenDirectoryInExplorerValue);
			}
			else
			{
				if (File.Exists(_OpenDirectoryInExplorerValue))
				{
					Process.Start(Path.GetDirectoryName(_OpenDirectoryInExplorerValue));
				}
				else
				{
					MessageBox.Show("Could Not Find Directory", "Opening Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void openDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenDirectoryInExplorer();
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(_selectedContextMenuValue);
		}

		/// <summary>
		/// Passes the stored user name to NetSessionDel with null server and client arguments, then
		/// refreshes the tables.
		/// </summary>
		private void kickUserToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			jalnotra.NetAPI32.NetSessionDel(null, null, _TMPBlacklistUser);
			RefreshTables();
		}

		private void addUserToBlacklistToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Compared without case, so the signed-in Windows user cannot be disabled from this
			// menu whatever the casing.
			if (Environment.UserName.ToLower() == _TMPBlacklistUser.ToLower())
			{
				MessageBox.Show("You Cannot Disable The Current User While You Are still Logged in", "Error Disabling User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				disableLocalUsers(_TMPBlacklistUser, true);
			}
			RefreshTables();
		}



		/// <summary>
		/// Unlike the file grid handler, this one also requires a user value in the row, and it
		/// stores no path.
		/// </summary>
		private void ConnectedUsersGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex != -1 && e.ColumnIndex != -1 &&
				ConnectedUsersGrid.Rows[e.RowIndex].Cells[0].Value != null)
			{
				if (e.Button == MouseButtons.Right)
				{
					DataGridViewCell dgvc = (sender as DataGridView).Rows[e.RowIndex].Cells[e.ColumnIndex];
					ConnectedUsersGrid.CurrentCell = dgvc;
					_TMPBlacklistUser = ConnectedUsersGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
					_selectedContextMenuValue = ConnectedUsersGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

					Point p = ConnectedUsersGrid.PointToClient(Cursor.Position);
					ConnectedUsersGridMenu.Show(ConnectedUsersGrid, p);
				}
			}
		}

		private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(_selectedContextMenuValue);
		}

		private void kickUserToolStripMenuItem_Click(object sender, EventArgs e)
		{
			jalnotra.NetAPI32.NetSessionDel(null, null, _TMPBlacklistUser);
			RefreshTables();
		}

		private void addUserToBlackListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Environment.UserName.ToLower() == _TMPBlacklistUser.ToLower())
			{
				MessageBox.Show("You Cannot Disable The Current User While You Are still Logged in", "Error Disabling User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				disableLocalUsers(_TMPBlacklistUser, true);
			}
			RefreshTables();
		}

		#endregion



		/// <summary>
		/// Clears and refills both combo boxes from the adapter and disk lists, then saves the
		/// settings.
		/// </summary>
		private void refreshSysInfoListsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			NetDeviceComboBox.Items.Clear();
			List<string> adapterList = jalnotra.NetAPI32.GetNetworkAdapterNames();
			foreach (string newAdapter in adapterList)
			{
				NetDeviceComboBox.Items.Add(newAdapter);
			}

			DiskLetterComboBox.Items.Clear();
			List<string> diskList = jalnotra.NetAPI32.GetAllDiskNames();
			foreach (string newDisk in diskList)
			{
				DiskLetterComboBox.Items.Add(newDisk);
			}

			SetAndSaveSettings();
		}

		private void DiskLetterComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// At zero, the next SystemMon call only decrements the counter to -1 and shows the
			// cached value; the call after that reads the newly chosen disk.
			_DiskTimeout = 0;//Set to zero so that box gets updated
			SetAndSaveSettings();
		}
		private void NetDeviceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetAndSaveSettings();
		}




		/// <summary>
		/// Fills the two combo boxes once on the calling thread, then starts a worker that never
		/// exits. Each pass calls SystemMon and writes its five strings to the labels, so with the
		/// 2000 ms sleep plus the 100 ms CPU sample a pass takes just over two seconds.
		/// </summary>
		public void ThreadInitForSystemMon()
		{
			List<string> adapterList = jalnotra.NetAPI32.GetNetworkAdapterNames();
			foreach (string newAdapter in adapterList)
			{
				NetDeviceComboBox.Items.Add(newAdapter);
			}

			List<string> diskList = jalnotra.NetAPI32.GetAllDiskNames();
			foreach (string newDisk in diskList)
			{
				DiskLetterComboBox.Items.Add(newDisk);
			}



			BackgroundWorker bw = new BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.DoWork += new DoWorkEventHandler(
				delegate(object o, DoWorkEventArgs args)
				{
					while (true)
					{
						List<string> systemStatusList = SystemMon();

						try
						{
							this.Invoke(new Action(() =>
							{
								// The indexes follow the order of the list SystemMon returns:
								// network up, network down, CPU, RAM, disk.
								NetUpStatus.Text = systemStatusList[0];
							}));
							this.Invoke(new Action(() =>
							{
								NETStatusDown.Text = systemStatusList[1];
							}));
							this.Invoke(new Action(() =>
							{
								CPUStatus.Text = systemStatusList[2];
							}));
							this.Invoke(new Action(() =>
							{
								RAMStatus.Text = systemStatusList[3];
							}));
							this.Invoke(new Action(() =>
							{
								DiskStatus.Text = systemStatusList[4];
							}));
						}
						catch (Exception e)
						{
							MessageBox.Show("ThreadInitForSystemMon failed to write to GUI");
						}
						System.Threading.Thread.Sleep(2000);
					}
				}
			);
			bw.RunWorkerAsync();
		}
		/// <summary>
		/// Builds the five status strings used by the monitor loop. It reads the combo boxes
		/// through Invoke because it runs on the worker thread.
		/// </summary>
		public List<string> SystemMon()
		{
			PerformanceCounter cpuCounter = new PerformanceCounter();
			cpuCounter.CategoryName = "Processor";
			cpuCounter.CounterName = "% Processor Time";
			cpuCounter.InstanceName = "_Total";

			// The first NextValue of a rate counter has no earlier sample to compare with, so the
			// value used is the second read taken 100 ms later.
			cpuCounter.NextValue();
			System.Threading.Thread.Sleep(100);
			float secondValueCPU = cpuCounter.NextValue();
			cpuCounter.Dispose();

			int cpuTotalUsage = Convert.ToInt32(Math.Round(secondValueCPU, 0));

			long AvailableMemory = Profmon.PerformanceInfomation.GetPhysicalAvailableMemoryInMiB();
			long TotalMemory = Profmon.PerformanceInfomation.GetTotalMemoryInMiB();
			// Example: 4096 MiB available of 16384 MiB gives 25% free, so the label shows 75%
			// used.
			decimal RamFree = ((decimal)AvailableMemory / TotalMemory) * 100;

			decimal RamUsed = 100 - RamFree;
			int memoryTotalUsage = Convert.ToInt32(Math.Round(RamUsed));


			double sent_data = 0;
			double receive_data = 0;
			try
			{
				this.Invoke((MethodInvoker)delegate
				{
					// The selected adapter name is read and the usage fetched inside the UI thread
					// call; the two values stay 0 if the call throws.
					List<double> NETusage = jalnotra.NetAPI32.GetNetworkUsage((string)NetDeviceComboBox.SelectedItem);
					sent_data = NETusage[0];
					receive_data = NETusage[1];

				});
			}
			catch (Exception e)
			{
				MessageBox.Show("SystemMon Error Could Not Read From Combobox");
			}




			decimal driveUsagePercentage = 0;

			// The disk is read only when the counter drops below zero, then the counter is reset
			// to 500, so the disk is read once every 501 calls and the cached _LastDiskValue is
			// shown in between.
			if (_DiskTimeout < 0)
			{
				_DiskTimeout = 500;
				try
				{
					this.Invoke((MethodInvoker)delegate
					{
						// Only the first space-separated token of the selected item is passed as
						// the drive name; with no disk chosen the usage shows as 0.
						if (DiskLetterComboBox.SelectedItem != null)
						{
							string[] diskNameParts = ((string)DiskLetterComboBox.SelectedItem).Split(' ');
							driveUsagePercentage = jalnotra.NetAPI32.GetDiskUsage(diskNameParts[0]);
						}


						_LastDiskValue = driveUsagePercentage;

					});
				}
				catch (Exception e)
				{
					MessageBox.Show("SystemMon Error Could Not Read From Combobox");
				}

			}
			else
			{
				_DiskTimeout--;
				driveUsagePercentage = _LastDiskValue;
			}



			return new List<string>
			{
				"NET Up: " + sent_data + "-KB/s",
				"NET Down: " +  receive_data + "-KB/s",
				"CPU Usage: " + cpuTotalUsage + "%",
				"RAM Usage: " + memoryTotalUsage + "%",
				"Disk Space Used: " + driveUsagePercentage + "%",
			};
		}

		/// <summary>
		/// Builds one System log line of the form "Drive Usage;&lt;disk&gt;;&lt;percent&gt;%" with
		/// one pair per disk, passing only the first space-separated part of each disk name to
		/// GetDiskUsage.
		/// </summary>
		private void LogAllDriveSize()
		{
			string LogText = "Drive Usage";
			List<string> allDisks = jalnotra.NetAPI32.GetAllDiskNames();
			foreach (string oneDisk in allDisks)
			{
				string[] diskNameParts = oneDisk.Split(' ');
				decimal driveUsagePercentage = jalnotra.NetAPI32.GetDiskUsage(diskNameParts[0]);
				LogText = LogText + ";" + oneDisk + ";" + driveUsagePercentage + "%";
			}

			WriteLog(LogText, "System", 1);
		}






		private void AddFolderButton_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog FBD = new FolderBrowserDialog();
			FBD.Description = "Please Select a Folder To Monitor";
			FBD.ShowDialog();

			// An empty SelectedPath means no folder was chosen; a chosen folder is added with its
			// second column set to false and the grid is saved.
			if (FBD.SelectedPath != "")
			{
				DirectoryGrid.Rows.Add(FBD.SelectedPath, false);

				SaveDirectoryGridToFile();
			}
		}

		private void DirectoryGrid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Column 2 acts as the remove button; removal asks for confirmation and is refused
			// while the file monitor is enabled.
			if (e.ColumnIndex == 2 && e.RowIndex >= 0)
			{
				if (!EnableFileMonitor.Checked)
				{
					DialogResult dialogResult = MessageBox.Show("Are You Sure You Want To Remove This Item?", "Removal Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					if (dialogResult == DialogResult.Yes)
					{
						DirectoryGrid.Rows.RemoveAt(e.RowIndex);
						SaveDirectoryGridToFile();
					}
				}
				else
				{
					MessageBox.Show("Please Disable The File Monitor Before you Remove/Edit Rows", "Error Removing/Editing Rows", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void DirectoryGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// An edit in column 1 is saved only while the file monitor is off; otherwise the
			// warning is shown and the change is not saved.
			if (e.ColumnIndex == 1 && e.RowIndex >= 0)
			{
				if (!EnableFileMonitor.Checked)
				{
					SaveDirectoryGridToFile();
				}
				else
				{
					MessageBox.Show("Please Disable The File Monitor Before you Remove/Edit Rows", "Error Removing/Editing Rows", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
