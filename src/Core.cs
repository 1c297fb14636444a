using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bluetooth;

namespace RenveRel.KeepBluechattin
{
	#region Core [internal static class]

	/// <summary>
	/// Application core: radio state, scanning, broadcasting, sending and receiving messages
	/// </summary>
	internal static class Core
	{
		#region State

		// raised from background threads when units change
		public static event EventHandler Refreshing;

		// every unit found so far; replaced as a whole, so the list being enumerated never changes
		internal static List<GUnit> mUnits = new List<GUnit>();

		internal static bool bAutoScanning;
		internal static bool bManualScanning;
		internal static bool bStopManualScanning;
		internal static bool bScanInProgress;
		internal static bool bAutoSending;

		internal static string[] messageFormat;
		internal static string lastError = "";
		internal static string myFriendlyName;

		static string greeting;
		static bool chatStarted;
		static bool stopScanning;
		static Thread autoScanThread;
		static Thread manualScanThread;
		static readonly object scanLock = new object();
		static readonly object unitsLock = new object();
		static readonly AutoResetEvent wakeAutoScan = new AutoResetEvent(false);
		const int AutoScanInterval = 5000;

		internal static bool btInitOk
		{
			get { return chatStarted && BluetoothRadio.Mode != RadioMode.Off; }
		}

		#endregion

		#region Bluetooth state
		/// <summary>
		/// Saved state: 1 off, 2 hidden, 3 on; the radio is put in that mode
		/// </summary>
		public static int GetBluetoothState()
		{
			SettingsManager.LoadSettings();
			int state = Convert.ToInt32(SettingsManager.settings.Get("BluetoothState"));
			BluetoothRadio.Mode = state == 1 ? RadioMode.Off : state == 2 ? RadioMode.Hidden : RadioMode.Visible;
			return state;
		}

		public static void SaveBluetoothOn() { SaveBluetoothState(RadioMode.Visible, 3); }
		public static void SaveBluetoothHidden() { SaveBluetoothState(RadioMode.Hidden, 2); }
		public static void SaveBluetoothOff() { SaveBluetoothState(RadioMode.Off, 1); }

		static void SaveBluetoothState(RadioMode mode, int state)
		{
			BluetoothRadio.Mode = mode;
			SettingsManager.SaveSetting("BluetoothState", state.ToString());
		}
		#endregion

		#region Config
		public static void OpenConfig()
		{
			SettingsManager.LoadSettings();
			// an absent format is taken as vCard, as in the options window
			messageFormat = SettingsManager.settings.GetValues("MessageFormat") ?? new string[] { "vcf" };
			greeting = SettingsManager.settings.Get("AutoMessageGreeting");
		}
		#endregion

		#region Chat
		public static void InitChat()
		{
			myFriendlyName = BluetoothRadio.Name;
			BluetoothRadio.StartReceiving(OnFileReceived);
			chatStarted = true;
		}

		public static void DeinitChat()
		{
			chatStarted = false;
			BluetoothRadio.StopReceiving();
		}

		// a phone pushed a file to us
		static void OnFileReceived(string address, string file)
		{
			string inbox = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Inbox");
			Directory.CreateDirectory(inbox);
			string kept = Path.Combine(inbox, Path.GetFileName(file));
			File.Copy(file, kept, true);

			GUnit unit;
			lock (unitsLock)
			{
				unit = mUnits.Find(u => u.mDevice.DeviceAddress == address);
				if (unit == null)
				{
					BluetoothDevice device = Array.Find(BluetoothRadio.DiscoverDevices(), d => d.DeviceAddress == address);
					unit = new GUnit(device ?? new BluetoothDevice(address, address, false));
					unit.mVisible = true;
					List<GUnit> units = new List<GUnit>(mUnits);
					units.Add(unit);
					mUnits = units;
				}
			}
			unit.mHasInbox = true;
			ChatLog.AppendAttachment(unit, kept);
			OnRefreshing();
		}

		/// <summary>
		/// Pushes text to address as a file of format (vcf, vnt or txt); 1 on success, else 0
		/// and lastError says why
		/// </summary>
		public static int sendMessage(string text, string address, string format)
		{
			string file = Path.Combine(Path.GetTempPath(), DateTime.Now.ToString("yyyyMMddHHmmssfff") + "." + format);
			try
			{
				switch (format)
				{
					case "vcf":
						File.WriteAllText(file, "BEGIN:VCARD\r\nVERSION:2.1\r\nN:" + text + "\r\nEND:VCARD\r\n");
						break;
					case "vnt":
						File.WriteAllText(file, "BEGIN:VNOTE\r\nVERSION:1.1\r\nBODY:" + text + "\r\nEND:VNOTE\r\n");
						break;
					default:
						File.WriteAllText(file, text);
						break;
				}
				BluetoothRadio.PushFile(address, file);
				lastError = "";
				return 1;
			}
			catch (Exception ex)
			{
				lastError = ex.Message;
				return 0;
			}
			finally
			{
				File.Delete(file);
			}
		}
		#endregion

		#region Scanning
		public static void StartManualScan()
		{
			manualScanThread = new Thread(Scan);
			manualScanThread.IsBackground = true;
			manualScanThread.Start();
		}

		/// <summary>
		/// Re-reads the options and makes sure the auto scanning loop runs
		/// </summary>
		public static void UpdateScan()
		{
			OpenConfig();
			if (autoScanThread == null || !autoScanThread.IsAlive)
			{
				stopScanning = false;
				autoScanThread = new Thread(AutoScan);
				autoScanThread.IsBackground = true;
				autoScanThread.Start();
			}
		}

		/// <summary>
		/// Ends the auto scanning loop and waits for a scan under way
		/// </summary>
		public static void StopAllScan()
		{
			stopScanning = true;
			wakeAutoScan.Set();
			foreach (Thread thread in new Thread[] { autoScanThread, manualScanThread })
			{
				// Refreshing reaches the window through Invoke, which needs this (the UI) thread.
				while (thread != null && !thread.Join(50))
				{
					Application.DoEvents();
				}
			}
		}

		static void AutoScan()
		{
			while (!stopScanning)
			{
				if (bAutoScanning)
				{
					Scan();
				}
				wakeAutoScan.WaitOne(AutoScanInterval);
			}
		}

		static void Scan()
		{
			lock (scanLock)
			{
				bScanInProgress = true;
				BluetoothDevice[] found = BluetoothRadio.DiscoverDevices();
				lock (unitsLock)
				{
					List<GUnit> units = new List<GUnit>(mUnits);
					foreach (GUnit unit in units)
					{
						unit.mVisible = false;
					}
					foreach (BluetoothDevice device in found)
					{
						GUnit unit = units.Find(u => u.mDevice.DeviceAddress == device.DeviceAddress);
						if (unit == null)
						{
							unit = new GUnit(device);
							units.Add(unit);
						}
						unit.mVisible = true;
					}
					mUnits = units;
				}
				if (bAutoSending)
				{
					foreach (GUnit unit in mUnits)
					{
						if (unit.mVisible && !unit.mHasOutbox && sendMessage(greeting, unit.mDevice.DeviceAddress, messageFormat[0]) == 1)
						{
							unit.mHasOutbox = true;
						}
					}
				}
				bScanInProgress = false;
			}
			OnRefreshing();
		}

		static void OnRefreshing()
		{
			if (Refreshing != null)
			{
				Refreshing(null, EventArgs.Empty);
			}
		}
		#endregion
	}

	#endregion
}
