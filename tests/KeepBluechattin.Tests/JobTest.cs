using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenveRel.KeepBluechattin
{
	/// <summary>
	/// Each test gets the air of the radio's stand-in in a temp folder, the default settings and
	/// no chats; the program's files lie beside it, as they do beside the program.
	/// </summary>
	public abstract class JobTest : IDisposable
	{
		protected const string Alice = "00:1A:7D:DA:71:13", Bob = "00:11:22:33:44:55";
		protected static readonly string Bin = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
		protected readonly string Air = Path.Combine(Path.GetTempPath(), "air-" + Guid.NewGuid().ToString("N"));
		protected MainForm Form;

		protected JobTest()
		{
			Directory.CreateDirectory(Air);
			Environment.SetEnvironmentVariable("BLUETOOTH_AIR", Air);
			File.WriteAllText(Path.Combine(Air, "name"), "Me");
			Settings("MessageFormat;vcf", "AutoMessageGreeting;Hello", "BluetoothState;3");
			if (Directory.Exists(Path.Combine(Bin, "Chats")))
			{
				Directory.Delete(Path.Combine(Bin, "Chats"), true);
			}
			Core.mUnits = new List<GUnit>();
			Core.bAutoScanning = Core.bAutoSending = Core.bManualScanning = Core.bStopManualScanning = false;
		}

		public void Dispose()
		{
			Core.StopAllScan();
			Core.DeinitChat();
			// The program has one main window; the events let go of this test's windows.
			typeof(Core).GetField("Refreshing", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(ChatLog).GetField("LogChanged", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			if (Form != null)
			{
				Form.Dispose();
			}
			Directory.Delete(Air, true);
		}

		protected static void Settings(params string[] lines)
		{
			File.WriteAllLines(Path.Combine(Bin, "Settings.cfg"), lines);
		}

		protected void Phones(params string[] lines)
		{
			File.WriteAllLines(Path.Combine(Air, "phones.txt"), lines);
		}

		protected MainForm Start()
		{
			Form = new MainForm();
			Form.Show();
			return Form;
		}

		protected static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		protected static void Click(object owner, string menuItem)
		{
			Get<MenuItem>(owner, menuItem).PerformClick();
		}

		protected static void WaitFor(Func<bool> done)
		{
			DateTime until = DateTime.Now.AddSeconds(20);
			while (!done())
			{
				Assert.True(DateTime.Now < until, "timed out");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// The user: acts on each modal window (dialog or message box) that comes up, until disposed.
		/// </summary>
		protected static IDisposable OnDialog(Action<Form> act)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 300;
			timer.Tick += delegate
			{
				Form top = Application.OpenForms[Application.OpenForms.Count - 1];
				if (top.Modal && top.Visible)
				{
					act(top);
				}
			};
			timer.Start();
			return timer;
		}

		protected string Log(string address)
		{
			return File.ReadAllText(Path.Combine(Bin, "Chats", address.Replace(":", "") + ".xml"));
		}
	}
}
