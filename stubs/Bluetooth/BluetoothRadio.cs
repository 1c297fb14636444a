// Stand-in for the phone's Bluetooth radio and the phones in range, which are devices that
// aren't here. "The air" is one folder, named by the environment variable BLUETOOTH_AIR (a folder
// "Air" beside the program when unset):
//   phones.txt           the phones in range, one a line: address;name[;app] (app: it runs this program too)
//   name                 the radio's name (the machine's name when absent)
//   mode                 written on each mode change: Off, Hidden or Visible
//   <address>/           files pushed to that phone
//   inbox/<address>/     files that phone pushes to us; each is handed on once, then removed
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Bluetooth
{
	public enum RadioMode { Off, Hidden, Visible }

	/// <summary>A phone in range.</summary>
	public class BluetoothDevice
	{
		public string DeviceAddress;
		public string DeviceName;
		public bool HasApp;

		public BluetoothDevice(string address, string name, bool hasApp)
		{
			DeviceAddress = address;
			DeviceName = name;
			HasApp = hasApp;
		}
	}

	/// <summary>The local radio.</summary>
	public static class BluetoothRadio
	{
		static RadioMode mode = RadioMode.Visible;
		static Timer receiver;
		static readonly object receiving = new object();

		static string Air
		{
			get
			{
				string air = Environment.GetEnvironmentVariable("BLUETOOTH_AIR");
				return String.IsNullOrEmpty(air)
					? Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Air") : air;
			}
		}

		public static RadioMode Mode
		{
			get { return mode; }
			set
			{
				mode = value;
				Directory.CreateDirectory(Air);
				File.WriteAllText(Path.Combine(Air, "mode"), value.ToString());
			}
		}

		public static string Name
		{
			get
			{
				string file = Path.Combine(Air, "name");
				return File.Exists(file) ? File.ReadAllText(file).Trim() : Environment.MachineName;
			}
		}

		/// <summary>Reads the phones in range anew; nothing is in range while the radio is off.</summary>
		public static BluetoothDevice[] DiscoverDevices()
		{
			List<BluetoothDevice> found = new List<BluetoothDevice>();
			string file = Path.Combine(Air, "phones.txt");
			if (mode == RadioMode.Off || !File.Exists(file))
			{
				return found.ToArray();
			}
			foreach (string line in File.ReadAllLines(file))
			{
				string[] parts = line.Split(';');
				if (parts.Length >= 2 && parts[0].Trim() != "")
				{
					found.Add(new BluetoothDevice(parts[0].Trim(), parts[1].Trim(),
						parts.Length > 2 && parts[2].Trim() == "app"));
				}
			}
			return found.ToArray();
		}

		/// <summary>Pushes a file to a phone in range; throws IOException when it can't.</summary>
		public static void PushFile(string address, string filePath)
		{
			if (mode == RadioMode.Off)
			{
				throw new IOException("Bluetooth is off");
			}
			if (!Array.Exists(DiscoverDevices(), d => d.DeviceAddress == address))
			{
				throw new IOException(address + " is not in range");
			}
			string phone = Path.Combine(Air, address);
			Directory.CreateDirectory(phone);
			File.Copy(filePath, Path.Combine(phone, Path.GetFileName(filePath)), true);
		}

		/// <summary>Hands each file that a phone pushes to us to received(address, path) once.</summary>
		public static void StartReceiving(Action<string, string> received)
		{
			StopReceiving();
			receiver = new Timer(delegate
			{
				string inbox = Path.Combine(Air, "inbox");
				// A tick that comes while the last one still hands files on is skipped.
				if (mode == RadioMode.Off || !Directory.Exists(inbox) || !Monitor.TryEnter(receiving))
				{
					return;
				}
				try
				{
					foreach (string sender in Directory.GetDirectories(inbox))
					{
						foreach (string file in Directory.GetFiles(sender))
						{
							received(Path.GetFileName(sender), file);
							File.Delete(file);
						}
					}
				}
				finally
				{
					Monitor.Exit(receiving);
				}
			}, null, 500, 500);
		}

		public static void StopReceiving()
		{
			if (receiver != null)
			{
				receiver.Dispose();
				receiver = null;
			}
		}
	}
}
