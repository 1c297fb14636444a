/*
 * The main window lists nearby Bluetooth units and drives scanning, messaging and Bluetooth-state
 * menus. At construction it builds the menu and list, applies the stored Bluetooth state, and
 * subscribes to Core.Refreshing. Background refreshes are marshalled to the UI thread, where
 * FillUnits rebuilds the list and StartScanningViaUi reconciles the Scan buttons.
 * StartScanningViaUi works as a state machine over the Core flags bAutoScanning, bManualScanning,
 * bStopManualScanning and bScanInProgress, and its return value decides whether a manual scan is
 * started. The window title carries the unit count, and the Bluetooth setters read it to tell
 * whether the list is empty. Activating a row opens a reused ChatForm for the unit stored in that
 * row's Tag.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

#endregion

namespace RenveRel.KeepBluechattin
{
	#region Main Form [public class MainForm : Form]

	/// <summary>
	/// Main applcation form
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		#region Constructor

		/// <summary>
		/// Main application form
		/// </summary>
		public MainForm()
		{
			Log.Write(">>> Keep Bluechattin' started");

			//
			// This call is used by the Form Designer
			//
			InitializeComponent();
			ShowInformation();

			// Subscribed only after InitializeComponent, because OnUnitsChanged calls Invoke,
			// which needs the form's controls and handle to exist.
			Core.Refreshing += new EventHandler(OnUnitsChanged);

		}

		#endregion

		#region Main Form Code

		#region Helper functions


		#region Show Information
		private void ShowInformation()
		{
			// Values other than 1 to 3 leave the Bluetooth menu items in their designer state.
			switch (Core.GetBluetoothState()) //from config file
			{
				case 1: //off
					SetBtOff();
					break;
				case 2: //hidden
					SetBtHidden();
					break;
				case 3: //on
					SetBtOn();
					break;
			}

			// The Bluetooth menus are set before the config, chat and scan setup run.
			Core.OpenConfig();
			Core.InitChat();
			Core.UpdateScan();

		}
		#endregion

		#region Automatic scanning handlers
		/// <summary>
		/// turn on/off automatic scanning
		/// </summary>
		private void OnAutoScanClick(object sender, System.EventArgs e)
		{
			// The assignment flips the flag and tests the new value in one step.
			if ((Core.bAutoScanning = !Core.bAutoScanning))
			{
				Log.Write("Auto Scanning turned on");
				menuItemAutoScanning.Text = "Auto Scanning (on)";
			}
			else
			{
				Log.Write("Auto Scanning turned off");
				menuItemAutoScanning.Text = "Auto Scanning (off)";
			}
			menuItemAutoScanning.Checked = Core.bAutoScanning;

			// autoScanChanged brings the Scan buttons in line with the new auto-scanning
			// state.
			StartScanningViaUi(false,true,false);
		}

		#endregion

		#region Units handler

		// event handler ensures that we break subthread (who detects new units) and work with GUI
		private void OnUnitsChanged(object sender, EventArgs e)
		{
			// Core.Refreshing is raised from a background thread. Invoke runs the refresh on the UI
			// thread, blocks the caller until it finishes, and needs the window handle to exist.
			Invoke(new EventHandler(RefreshFromBackground));
		}

		/// <summary>
		/// Passing ended=true lets StartScanningViaUi restore the Scan buttons once a refresh
		/// reports a finished scan.
		/// </summary>
		internal void RefreshFromBackground(object sender, EventArgs e)
		{
			// refresh GUI
			FillUnits();
			// update buttions and text
			StartScanningViaUi(false,false,true);
		}


		#endregion
		#region Exit Application
		/// <summary>
		/// exit application event handler
		/// </summary>
		private void OnExitClick(object sender, System.EventArgs e)
		{
			// Detached so that activating the placeholder row cannot open a chat while the
			// application quits.
			listViewMain.ItemActivate -= new EventHandler(OnNewMessageClick);
			listViewMain.Items.Clear();

			listViewMain.Items.Add(new ListViewItem("Quiting, please wait..."));
			// Update repaints the list now, before StopAllScan and DeinitChat hold the UI thread.
			listViewMain.Update();

			// Drops the unit count from the title.
			Text = window_title;

			Log.Write("<<< Keep Bluechattin' quits");

			Core.StopAllScan();
			Core.DeinitChat();
			Application.Exit();
		}
		#endregion

		#region Refresh Units
		/// <summary>
		/// refresh all devices list
		/// </summary>
		private void FillUnits()
		{
			// BeginUpdate defers repainting until EndUpdate, so the list is not redrawn once per
			// added row.
			listViewMain.BeginUpdate();

			listViewMain.Items.Clear();

			// loop all units 
			foreach (GUnit unit in Core.mUnits)
			{
				// Units with mVisible false stay in Core.mUnits but get no row.
				if (unit.mVisible)
				{
					ListViewItem new_item = new ListViewItem();

					new_item.Text = unit.mName;

						// The index is 0 with the app or 3 without it, plus 1 for mHasBlue or else
						// 2 for mHasInbox, plus 6 for mHasOutbox; app, inbox and outbox gives
						// 0+2+6=8. mHasBlue wins over mHasInbox.
						if (unit.mHasApp)
						{
							if (unit.mHasBlue)
							{
								if (unit.mHasOutbox)
								{
									new_item.ImageIndex = 7;
								}
								else
								{
									new_item.ImageIndex = 1;
								}
							}
							else if (unit.mHasInbox)
							{
								if (unit.mHasOutbox)
								{
									new_item.ImageIndex = 8;
								}
								else
								{
									new_item.ImageIndex = 2;
								}
							}
							else if (unit.mHasOutbox)
							{
								new_item.ImageIndex = 6;
							}
							else
							{
								new_item.ImageIndex = 0;
							}
						}
						else if (unit.mHasBlue)
						{
							if (unit.mHasOutbox)
							{
								new_item.ImageIndex = 10;
							}
							else
							{
								new_item.ImageIndex = 4;
							}
						}
						else if (unit.mHasInbox)
						{
							if (unit.mHasOutbox)
							{
								new_item.ImageIndex = 11;
							}
							else
							{
								new_item.ImageIndex = 5;
							}
						}
						else if (unit.mHasOutbox)
						{
							new_item.ImageIndex = 9;
						}
						else
						{
							new_item.ImageIndex = 3;
						}
					// OnNewMessageClick reads the unit back from Tag.
					new_item.Tag = unit;
					listViewMain.Items.Add(new_item);
				}
			}

			// message about nothing found
			if (listViewMain.Items.Count == 0)
			{
				// A title with no count is the signal SetBtOn and SetBtHidden use to keep New
				// Message disabled.
				Text = window_title;
				listViewMain.ItemActivate -= new EventHandler(OnNewMessageClick);
				menuItemMessageNew.Enabled = false;
				listViewMain.Items.Add(new ListViewItem("Nothing found..."));
			}
			else
			{
				Text = window_title + " (" + listViewMain.Items.Count + ")";
				// Detached first, so the handler stays attached once however often the list refills.
				listViewMain.ItemActivate -= new EventHandler(OnNewMessageClick);
				listViewMain.ItemActivate += new EventHandler(OnNewMessageClick);
				menuItemMessageNew.Enabled = true;
			}

			// adjust list width
			listViewMain.Columns[0].Width = -2;

			listViewMain.EndUpdate();

		}
		#endregion

		#region Automatic Scaning
		/// <summary>
		/// change scanning status on UI
		/// </summary>
		private bool StartScanningViaUi(bool start, bool autoScanChanged, bool ended)
		{
			// Branches are tested in order and the first match wins. A true result means the
			// caller should start a manual scan. Both Scan items are updated together because both
			// trigger OnManualScanClick.
			if (start && !Core.bAutoScanning && !Core.bManualScanning)
			{
				// start manual scanning
				
				Core.bManualScanning = true;
				scanMenuItem.Text = "Wait...";
				menuItemScan.Text = "Scan";

				menuItemScan.Enabled = false;
				scanMenuItem.Enabled = false;
				return true;
			}
			else
				if (ended && !Core.bAutoScanning && Core.bManualScanning)
			{
				Core.bManualScanning = false;
				menuItemScan.Text = "Scan";
				scanMenuItem.Text = "Scan";
				menuItemScan.Enabled = true;
				scanMenuItem.Enabled = true;
				return false;
			}
			else
				if (start && Core.bAutoScanning && !Core.bManualScanning)
			{
				// With auto scanning on, pressing Scan starts a manual scan and turns both buttons
				// into "Stop".
				Core.bManualScanning = true;
				Core.bStopManualScanning = true;
				menuItemScan.Text = "Stop";
				scanMenuItem.Text = "Stop";
				menuItemScan.Enabled = true;
				scanMenuItem.Enabled = true;
				return true;
			}
			else
				if (start && Core.bAutoScanning && Core.bScanInProgress)
			{
				Core.bStopManualScanning = false;
				scanMenuItem.Text = "Wait...";
				menuItemScan.Text = "Scan";
				menuItemScan.Enabled = false;
				scanMenuItem.Enabled = false;
				return false;
			}
			else
				if (start && Core.bAutoScanning && !Core.bScanInProgress)
			{
				Core.bManualScanning = false;
				Core.bStopManualScanning = false;
				menuItemScan.Text = "Scan";
				scanMenuItem.Text = "Scan";
				menuItemScan.Enabled = true;
				scanMenuItem.Enabled = true;
				return false;
			}
			else
				if (ended && Core.bAutoScanning && Core.bManualScanning && !Core.bStopManualScanning)
			{
				Core.bManualScanning = false;
				menuItemScan.Text = "Scan";
				scanMenuItem.Text = "Scan";
				menuItemScan.Enabled = true;
				scanMenuItem.Enabled = true;
				return false;
			}
			else
				if (autoScanChanged && Core.bAutoScanning && Core.bManualScanning)
			{
				Core.bStopManualScanning = true;
				menuItemScan.Text = "Stop";
				scanMenuItem.Text = "Stop";
				menuItemScan.Enabled = true;
				scanMenuItem.Enabled = true;				
				return true;
			}
			else
				if (autoScanChanged && !Core.bAutoScanning && Core.bManualScanning && Core.bStopManualScanning && Core.bScanInProgress)
			{
				Core.bStopManualScanning = false;
				scanMenuItem.Text = "Wait...";
				menuItemScan.Text = "Scan";
				menuItemScan.Enabled = false;
				scanMenuItem.Enabled = false;			
				return false;
			}
			else
				if (autoScanChanged && !Core.bAutoScanning && Core.bManualScanning && Core.bStopManualScanning && !Core.bScanInProgress)
			{
				Core.bManualScanning = false;
				Core.bStopManualScanning = false;
				menuItemScan.Text = "Scan";
				scanMenuItem.Text = "Scan";
				menuItemScan.Enabled = true;
				scanMenuItem.Enabled = true;				
				return false;
			}
			else
			{
				// Any other combination changes nothing and starts no scan.
				return false;
			}

		}

		/// <summary>
		/// button on click - start/stop scanning
		/// </summary>
		private void OnManualScanClick(object sender, System.EventArgs e)
		{
			// StartManualScan runs only when a branch asks for it, so a click that only stops or
			// waits starts nothing.
			if (StartScanningViaUi(true, false, false))
			{
				Core.StartManualScan();
			}
		}
		#endregion

		#region Auto Messaging


		/// <summary>
		/// turn on/off automatic messaging
		/// </summary>
		private void OnAutoMessageClick(object sender, System.EventArgs e)
		{
			// Flips and tests the flag in one step, as OnAutoScanClick does.
			if ((Core.bAutoSending = !Core.bAutoSending))
			{
				Log.Write("Auto Messaging turned ON");
				menuItemMessageAuto.Text = "Auto Messaging (on)";
				menuItemMessageAuto.Checked = true;
			}
			else
			{
				Log.Write("Auto Messaging turned OFF");
				menuItemMessageAuto.Text = "Auto Messaging (off)";
				menuItemMessageAuto.Checked = false;
			}
		}
		#endregion

		#region About Keep Bluechattin'
		/// <summary>
		/// About Keep Bluechattin dialog
		/// </summary>
		private void OnAboutClick(object sender, System.EventArgs e)
		{
			AboutForm dlg = new AboutForm();

			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			dlg.ShowDialog();
			dlg.Dispose();
			
			Show();
		}
		#endregion

		#region Show Help
		/// <summary>
		///  open html file with help using
		///  OS associated browser
		/// </summary>
		private void OnHelpClick(object sender, System.EventArgs e)
		{
			// The help file is looked up beside the executable, not in the working directory.
			string path_to_file = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + help_file;

			if (File.Exists(path_to_file))
			{
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path_to_file, null)); 
			}
			else
			{
				MessageBox.Show(String.Format("The file '{0}' cannot be found in the application directory.", help_file), 
					this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop,
					MessageBoxDefaultButton.Button1);
			}
		}
		#endregion

		#region Send Message To Unit
		/// <summary>
		/// create message for unit
		/// </summary>
		private void OnNewMessageClick(object sender, System.EventArgs e)
		{
			if (listViewMain.SelectedIndices.Count>0)
			{
				// Created on first use and reused on later openings.
				if (chatForm == null)
				{
                    chatForm = new ChatForm();
				}

                // Each unit row carries its GUnit in Tag (set in FillUnits).
                chatForm.SetUnit((GUnit)listViewMain.Items[listViewMain.SelectedIndices[0]].Tag);


                chatForm.ShowDialog();

				// Rebuilds the list after the modal chat closes so the icons reflect the unit's
				// current flags.
				FillUnits();
				Show();
			}
		}
		#endregion

		#region Options dialog
		/// <summary>
		/// options dialog
		/// </summary>
		private void OnOptionsClick(object sender, System.EventArgs e)
		{
			try
			{
				OptionsForm opts = new OptionsForm();
				opts.ShowDialog();
				opts.Dispose();
				// Core.UpdateScan is called after the dialog closes, as it is at startup.
				Core.UpdateScan();
				Show();
			}
			catch {}
		}
		#endregion

		#region Ensure menu are showed correctly
		//
		// Ensure menu are showed correctly by location
		//
		private void SetBtOn()
		{
					menuItemBluetoothOn.Checked = true;
					menuItemBluetoothHidden.Checked = false;
					menuItemBluetoothOff.Checked = false;
					// The title equals window_title when FillUnits found no units or has not yet
					// run, so New Message stays disabled.
					if (Text == window_title)
					{
						menuItemMessageNew.Enabled = false;
					}
					else
					{
						menuItemMessageNew.Enabled = true;
					}

					scanMenuItem.Enabled = true;
					menuItemScan.Enabled = true;
					if (listViewMain.Items.Count > 0)
					{
						if (listViewMain.Items[0].Text == "Bluetooth is disabled")
						{
							listViewMain.Items[0].Text = "Press 'Scan' to scan vicinity";
						}

					}
		}

		private void SetBtHidden()
		{
					menuItemBluetoothOn.Checked = false;
					menuItemBluetoothHidden.Checked = true;
					menuItemBluetoothOff.Checked = false;
					if (Text == window_title)
					{
						menuItemMessageNew.Enabled = false;
					}
					else
					{
						menuItemMessageNew.Enabled = true;
					}

					scanMenuItem.Enabled = true;
					menuItemScan.Enabled = true;
					if (listViewMain.Items.Count > 0)
					{
						if (listViewMain.Items[0].Text == "Bluetooth is disabled")
						{
							listViewMain.Items[0].Text = "Press 'Scan' to scan vicinity";
						}
					}
		}

		private void SetBtOff()
		{
					menuItemBluetoothOn.Checked = false;
					menuItemBluetoothHidden.Checked = false;
					menuItemBluetoothOff.Checked = true;
					// Off disables messaging and both Scan items, unlike the two "on" states.
					menuItemMessageNew.Enabled = false;
					scanMenuItem.Enabled = false;
					menuItemScan.Enabled = false;
					if (listViewMain.Items.Count > 0)
					{
						if (listViewMain.Items[0].Text == "Press 'Scan' to scan vicinity")
						{
							listViewMain.Items[0].Text = "Bluetooth is disabled";
						}
					}
		}
		#endregion

		#region Manage Bluetooth state
		/// <summary>
		/// change state of bluetooth event handler
		/// </summary>
		private void OnBluetoothState(object sender, System.EventArgs e)
		{
			MenuItem mi = (MenuItem) sender;
			// Choosing the state that is already checked does nothing.
			if (mi.Checked)
			{
				return;
			}

			if (sender == menuItemBluetoothOn)
			{
				SetBtOn();
				Core.SaveBluetoothOn();
				return;
			}

			if (sender == menuItemBluetoothHidden)
			{
				// Answering No leaves the menus and the stored state unchanged; the default button
				// is No.
				if (MessageBox.Show("In hidden mode other users won't be able to detect you, but you still can send them messages and they 'could' respond you. Go into hidden mode?",
					"Hidden Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					SetBtHidden();
					Core.SaveBluetoothHidden();
					return;
				}
			}
			else
				if (sender == menuItemBluetoothOff)
			{
				if (MessageBox.Show("Turning off your bluetooth device you wouldn't be able to bluechat. Do you really want to turn bluetooth off?",
					"Turning Off", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					SetBtOff();
					Core.SaveBluetoothOff();
				}
			}
		}
		#endregion
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion

		#region Windows Form Designer generated code

		#region Components
		/// <summary>
		/// The lazily created chat dialog reused by OnNewMessageClick.
		/// </summary>
		private ChatForm chatForm;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItemMenu;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.ListView listViewMain;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemMessages;
		private System.Windows.Forms.MenuItem menuItemMessageNew;
		private System.Windows.Forms.MenuItem menuItemMessageAuto;
		private System.Windows.Forms.MenuItem menuItemScanning;
		private System.Windows.Forms.MenuItem menuItemScan;
		private System.Windows.Forms.MenuItem menuItemAutoScanning;
		private System.Windows.Forms.MenuItem menuItemBluetooth;
		private System.Windows.Forms.MenuItem menuItemBluetoothOn;
		private System.Windows.Forms.MenuItem menuItemBluetoothHidden;
		private System.Windows.Forms.MenuItem menuItemBluetoothOff;
		private System.Windows.Forms.MenuItem menuItemOptions;
		/// <summary>
		/// Holds 12 images in resource order, and FillUnits' ImageIndex values 0 to 11 select from
		/// them.
		/// </summary>
		private System.Windows.Forms.ImageList smallVillagers;
		private System.Windows.Forms.ImageList animatedVillagers;

		#region helpers
		private string help_file = "Help.html";
		/// <summary>
		/// Base window title; FillUnits appends the unit count to it, and the Bluetooth setters
		/// compare the title against it.
		/// </summary>
		private string window_title = "Keep Bluechattin'";
		#endregion

		#endregion

		#region Initialize
		// this method initializes menu and main form ui
		private void InitializeComponent()
		{
			ListViewItem demo_item = new ListViewItem();

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.scanMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItemMenu = new System.Windows.Forms.MenuItem();
			this.menuItemMessages = new System.Windows.Forms.MenuItem();
			this.menuItemMessageNew = new System.Windows.Forms.MenuItem();
			this.menuItemMessageAuto = new System.Windows.Forms.MenuItem();
         
			this.menuItemScanning = new System.Windows.Forms.MenuItem();
			this.menuItemScan = new System.Windows.Forms.MenuItem();
			this.menuItemAutoScanning = new System.Windows.Forms.MenuItem();
			this.menuItemBluetooth = new System.Windows.Forms.MenuItem();
			this.menuItemBluetoothOn = new System.Windows.Forms.MenuItem();
			this.menuItemBluetoothHidden = new System.Windows.Forms.MenuItem();
			this.menuItemBluetoothOff = new System.Windows.Forms.MenuItem();
			this.menuItemOptions = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.menuItemSeparator = new System.Windows.Forms.MenuItem();
			exitMenuItem = new System.Windows.Forms.MenuItem();
			this.listViewMain = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.smallVillagers = new System.Windows.Forms.ImageList();
			this.animatedVillagers = new System.Windows.Forms.ImageList();
			SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(scanMenuItem);
			this.mainMenu.MenuItems.Add(menuItemMenu);
			// 
			// scanMenuItem
			// 
			scanMenuItem.Text = "Scan";
			scanMenuItem.Click += new System.EventHandler(this.OnManualScanClick);
			// 
			// menuItemMenu
			// 
			this.menuItemMenu.MenuItems.Add(this.menuItemMessages);
			this.menuItemMenu.MenuItems.Add(this.menuItemScanning);
			this.menuItemMenu.MenuItems.Add(this.menuItemBluetooth);
			this.menuItemMenu.MenuItems.Add(this.menuItemOptions);
			this.menuItemMenu.MenuItems.Add(this.menuItemHelp);
			this.menuItemMenu.MenuItems.Add(this.menuItemAbout);
			this.menuItemMenu.MenuItems.Add(this.menuItemSeparator);
			this.menuItemMenu.MenuItems.Add(exitMenuItem);
			this.menuItemMenu.Text = "Menu";
			// 
			// menuItemMessages
			// 
			this.menuItemMessages.MenuItems.Add(this.menuItemMessageNew);
			this.menuItemMessages.MenuItems.Add(this.menuItemMessageAuto);
			this.menuItemMessages.Text = "Messages";
			// 
			// menuItemMessageNew   
			// 
			this.menuItemMessageNew.Enabled = false;
			this.menuItemMessageNew.Text = "New Message";
			this.menuItemMessageNew.Click += new System.EventHandler(this.OnNewMessageClick);
			// 
			// menuItemMessageAuto
			// 
			this.menuItemMessageAuto.Text = "Msg Broadcasting (off)";
			this.menuItemMessageAuto.Click += new System.EventHandler(this.OnAutoMessageClick);
			// 
			// menuItemScanning
			// 
			this.menuItemScanning.MenuItems.Add(this.menuItemScan);
			this.menuItemScanning.MenuItems.Add(this.menuItemAutoScanning);
			this.menuItemScanning.Text = "Scanning";
			// 
			// menuItemScan
			// 
			this.menuItemScan.Text = "Scan";
			this.menuItemScan.Click += new System.EventHandler(this.OnManualScanClick);
			// 
			// menuItemAutoScanning
			// 
			this.menuItemAutoScanning.Text = "Auto Scanning (off)";
			this.menuItemAutoScanning.Click += new System.EventHandler(this.OnAutoScanClick);
			// 
			// menuItemBluetooth
			// 
			this.menuItemBluetooth.MenuItems.Add(this.menuItemBluetoothOn);
			this.menuItemBluetooth.MenuItems.Add(this.menuItemBluetoothHidden);
			this.menuItemBluetooth.MenuItems.Add(this.menuItemBluetoothOff);
			this.menuItemBluetooth.Text = "Bluetooth";
			// 
			// menuItemBluetoothOn
			// 
			this.menuItemBluetoothOn.Text = "On (visible)";
			this.menuItemBluetoothOn.Click += new System.EventHandler(this.OnBluetoothState);
			// 
			// menuItemBluetoothHidden
			// 
			this.menuItemBluetoothHidden.Text = "On (hidden)";
			this.menuItemBluetoothHidden.Click += new System.EventHandler(this.OnBluetoothState);
			// 
			// menuItemBluetoothOff
			// 
			this.menuItemBluetoothOff.Text = "Off";
			this.menuItemBluetoothOff.Click += new System.EventHandler(this.OnBluetoothState);
			// 
			// menuItemOptions
			// 
			this.menuItemOptions.Text = "Options";
			this.menuItemOptions.Click += new System.EventHandler(this.OnOptionsClick);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Text = "Help";
			this.menuItemHelp.Click += new System.EventHandler(this.OnHelpClick);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Text = "About";
			this.menuItemAbout.Click += new System.EventHandler(this.OnAboutClick);
			// 
			// menuItemSeparator
			// 
			this.menuItemSeparator.Text = "-";
			// 
			// exitMenuItem
			// 
			exitMenuItem.Text = "Quit";
			exitMenuItem.Click += new System.EventHandler(this.OnExitClick);
			// 
			// listViewMain
			// 
			this.listViewMain.BackColor = System.Drawing.Color.Azure;
			this.listViewMain.Columns.Add(this.columnHeader1);
			this.listViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewMain.FullRowSelect = true;
			this.listViewMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			demo_item.Text = "Press 'Scan' to scan vicinity";
			this.listViewMain.Items.Add(demo_item);
			this.listViewMain.Location = new System.Drawing.Point(0, 0);
			this.listViewMain.Name = "listViewMain";
			this.listViewMain.Size = new System.Drawing.Size(176, 180);
			this.listViewMain.SmallImageList = this.smallVillagers;
			this.listViewMain.TabIndex = 0;
			this.listViewMain.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "ColumnHeader";
			this.columnHeader1.Width = 176;
			// 
			// smallVillagers
			// 
			this.smallVillagers.ImageSize = new System.Drawing.Size(24, 24);
			this.smallVillagers.Images.Clear();
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
			this.smallVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
			// 
			// animatedVillagers
			// 
			this.animatedVillagers.ImageSize = new System.Drawing.Size(24, 24);
			this.animatedVillagers.Images.Clear();
			this.animatedVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
			this.animatedVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
			this.animatedVillagers.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.listViewMain);
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Keep Bluechattin'";
			ResumeLayout(false);
		}
		#endregion
		#endregion

        private System.Windows.Forms.MenuItem menuItemSeparator;
        /// <summary>
        /// The top-level Scan item; like menuItemScan it triggers OnManualScanClick, so
        /// StartScanningViaUi sets both texts.
        /// </summary>
        private MenuItem scanMenuItem;
	}
	#endregion
}
