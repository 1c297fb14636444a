using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RenveRel.KeepBluechattin
{
	public class MainFormTests : JobTest
	{
		ListView List { get { return Get<ListView>(Form, "listViewMain"); } }

		/// <summary>
		/// The scan item's return to Enabled is the sign that the scan has ended; WaitFor pumps
		/// messages meanwhile, so the window's refresh can run.
		/// </summary>
		void Scan()
		{
			Click(Form, "scanMenuItem");
			WaitFor(() => Get<MenuItem>(Form, "scanMenuItem").Enabled);
		}

		[Fact]
		public void StartShowsPlaceholderAndSavedBluetoothState()
		{
			Settings("MessageFormat;vcf", "AutoMessageGreeting;Hello", "BluetoothState;2");
			Start();
			Assert.Equal("Press 'Scan' to scan vicinity", List.Items[0].Text);
			Assert.True(Get<MenuItem>(Form, "menuItemBluetoothHidden").Checked);
			Assert.False(Get<MenuItem>(Form, "menuItemBluetoothOn").Checked);
			Assert.Equal("Hidden", File.ReadAllText(Path.Combine(Air, "mode")));
		}

		[Fact]
		public void AboutShowsTitleAndVersionAndCloses()
		{
			Start();
			string shown = null;
			using (OnDialog(dialog =>
			{
				shown = Get<Label>(dialog, "labelTitle").Text + " " + Get<Label>(dialog, "labelVersion").Text;
				Click(dialog, "itemOk");
			}))
			{
				Click(Form, "menuItemAbout");
			}
			Assert.Equal("Keep Bluechattin' Version " + typeof(MainForm).Assembly.GetName().Version, shown);
		}

		[Fact]
		public void ScanListsPhonesWithIconsAndCount()
		{
			// The trailing ";app" marks Alice as running the program; Bob is not marked.
			Phones(Alice + ";Alice;app", Bob + ";Bob");
			Start();
			Scan();
			// The title counts only the phones that are visible.
			Assert.Equal("Keep Bluechattin' (2)", Form.Text);
			Assert.Equal("Alice", List.Items[0].Text);
			Assert.Equal(1, List.Items[0].ImageIndex);   // runs the program, new
			Assert.Equal("Bob", List.Items[1].Text);
			Assert.Equal(4, List.Items[1].ImageIndex);   // new
			Assert.True(Get<MenuItem>(Form, "menuItemMessageNew").Enabled);
		}

		[Fact]
		public void PhoneLeavingRangeLosesItsRowThenNothingFound()
		{
			Phones(Alice + ";Alice;app", Bob + ";Bob");
			Start();
			Scan();
			// Bob drops out of range: his unit stays in Core.mUnits but is marked not visible, so
			// the count falls to 1.
			Phones(Alice + ";Alice;app");
			Scan();
			Assert.Equal("Keep Bluechattin' (1)", Form.Text);
			Assert.Equal(2, Core.mUnits.Count);
			Assert.False(Core.mUnits.Find(u => u.mName == "Bob").mVisible);
			// With no phones, every unit is hidden, the count leaves the title, and New message is
			// disabled.
			Phones();
			Scan();
			Assert.Equal("Nothing found...", List.Items[0].Text);
			Assert.Equal("Keep Bluechattin'", Form.Text);
			Assert.False(Get<MenuItem>(Form, "menuItemMessageNew").Enabled);
		}

		[Fact]
		public void AutoScanningScansWithoutAClick()
		{
			Phones(Bob + ";Bob");
			Start();
			// Core's loop waits up to 5000 ms between scans, well inside WaitFor's 20 s limit.
			Click(Form, "menuItemAutoScanning");
			Assert.Equal("Auto Scanning (on)", Get<MenuItem>(Form, "menuItemAutoScanning").Text);
			WaitFor(() => List.Items[0].Text == "Bob");
			Click(Form, "menuItemAutoScanning");
			Assert.False(Core.bAutoScanning);
		}

		[Fact]
		public void MsgBroadcastingGreetsEachPhoneFoundOnce()
		{
			Phones(Alice + ";Alice;app");
			Start();
			// With broadcasting on, each scan greets the visible units whose mHasOutbox is still
			// false.
			Click(Form, "menuItemMessageAuto");
			Scan();
			// The second scan skips Alice, because her first greeting set mHasOutbox.
			Scan();
			string[] sent = Directory.GetFiles(Path.Combine(Air, Alice));
			Assert.Single(sent);
			// The default greeting and vcf format give "N:Hello".
			Assert.Contains("N:Hello", File.ReadAllText(sent[0]));
			Assert.Equal(7, List.Items[0].ImageIndex);   // runs the program, new, messaged
		}

		[Fact]
		public void BluetoothStateIsSwitchedSavedAndRestored()
		{
			Start();
			// Answering No leaves the radio as it was, so On stays checked.
			using (OnDialog(box => box.DialogResult = DialogResult.No))
			{
				Click(Form, "menuItemBluetoothHidden");
			}
			Assert.True(Get<MenuItem>(Form, "menuItemBluetoothOn").Checked);
			using (OnDialog(box => box.DialogResult = DialogResult.Yes))
			{
				Click(Form, "menuItemBluetoothHidden");
				Assert.Equal("Hidden", File.ReadAllText(Path.Combine(Air, "mode")));
				Click(Form, "menuItemBluetoothOff");
			}
			Assert.Equal("Off", File.ReadAllText(Path.Combine(Air, "mode")));
			// Scanning is disabled while the radio is off, and state 1 is saved.
			Assert.False(Get<MenuItem>(Form, "scanMenuItem").Enabled);
			Assert.Contains("BluetoothState;1", File.ReadAllText(Path.Combine(Bin, "Settings.cfg")));

			// A new window reads the saved state 1, so the radio comes up off and btInitOk is
			// false.
			Form.Dispose();
			Start();
			Assert.True(Get<MenuItem>(Form, "menuItemBluetoothOff").Checked);
			Assert.Equal("Bluetooth is disabled", List.Items[0].Text);
			Assert.False(Core.btInitOk);
			Click(Form, "menuItemBluetoothOn");
			Assert.Equal("Press 'Scan' to scan vicinity", List.Items[0].Text);
			Assert.Equal("Visible", File.ReadAllText(Path.Combine(Air, "mode")));
			Assert.Contains("BluetoothState;3", File.ReadAllText(Path.Combine(Bin, "Settings.cfg")));
		}

		[Fact]
		public void OptionsAreSavedAndApplied()
		{
			Start();
			using (OnDialog(options =>
			{
				// The greeting holds ";" on purpose: LoadSettings joins every part after the
				// first, so "Hi; chat?" is read back whole.
				Get<TextBox>(options, "textBoxAutoMsg").Text = "Hi; chat?";
				Get<ComboBox>(options, "comboBoxMsgFormat").SelectedIndex = 1;
				Click(options, "itemDone");
			}))
			{
				Click(Form, "menuItemOptions");
			}
			string saved = File.ReadAllText(Path.Combine(Bin, "Settings.cfg"));
			Assert.Contains("AutoMessageGreeting;Hi; chat?", saved);
			Assert.Contains("MessageFormat;vnt", saved);
			Assert.Equal("vnt", Core.messageFormat[0]);

			Phones(Bob + ";Bob");
			Click(Form, "menuItemMessageAuto");
			Scan();
			Assert.Contains("BODY:Hi; chat?", File.ReadAllText(Directory.GetFiles(Path.Combine(Air, Bob), "*.vnt")[0]));
		}

		[Fact]
		public void SettingsWithoutAValueLeaveTheOptionEmpty()
		{
			// A line with no ";" is skipped when loading, so the greeting is null and its box
			// shows empty; txt is index 2.
			Settings("MessageFormat;txt", "AutoMessageGreeting");
			OptionsForm options = new OptionsForm();
			Assert.False(options.IsDisposed);
			Assert.Equal("", Get<TextBox>(options, "textBoxAutoMsg").Text);
			Assert.Equal(2, Get<ComboBox>(options, "comboBoxMsgFormat").SelectedIndex);
			options.Dispose();

			using (OnDialog(box => box.Close()))
			{
				// With no MessageFormat line, both the options window and OpenConfig fall back to
				// vCard.
				Settings("AutoMessageGreeting;Hi");
				options = new OptionsForm();
				Assert.Equal(0, Get<ComboBox>(options, "comboBoxMsgFormat").SelectedIndex);   // vCard
				options.Dispose();
				Core.OpenConfig();
				Assert.Equal("vcf", Core.messageFormat[0]);

				// Without the settings file, the StreamReader's FileNotFoundException escapes the
				// constructor.
				File.Delete(Path.Combine(Bin, "Settings.cfg"));
				Assert.Throws<FileNotFoundException>(() => new OptionsForm());
			}
		}

		[Fact]
		public void PushedFileIsReceivedIntoTheSendersChat()
		{
			Phones(Bob + ";Bob");
			Start();
			// Bob pushes a vNote, a vCard and a file with no extension.
			Directory.CreateDirectory(Path.Combine(Air, "inbox", Bob));
			File.WriteAllText(Path.Combine(Air, "inbox", Bob, "note.vnt"), "BEGIN:VNOTE\r\nBODY:Hi from Bob\r\nEND:VNOTE\r\n");
			File.WriteAllText(Path.Combine(Air, "inbox", Bob, "card.vcf"), "BEGIN:VCARD\r\nN:Doe;John\r\nEND:VCARD\r\n");
			File.WriteAllText(Path.Combine(Air, "inbox", Bob, "plain"), "Plain hi");
			// The receiver deletes each file after handing it on, so an empty folder means all
			// three were taken in; Bob is added as visible.
			WaitFor(() => Form.Text == "Keep Bluechattin' (1)" && Directory.GetFiles(Path.Combine(Air, "inbox", Bob)).Length == 0);
			Assert.Equal("Bob", List.Items[0].Text);
			Assert.True(Core.mUnits[0].mHasInbox);
			Assert.True(File.Exists(Path.Combine(Bin, "Inbox", "note.vnt")));
			Assert.Contains("<text>Hi from Bob</text>", Log(Bob));
			Assert.Contains("<attach>note.vnt</attach>", Log(Bob));
			// The card's N field becomes the logged text.
			Assert.Contains("<text>Doe;John</text>", Log(Bob));
			Assert.Contains("<text>Plain hi</text>", Log(Bob));
			// The files read are let go, so the same names can come again.
			foreach (string kept in new[] { "note.vnt", "card.vcf", "plain" })
			{
				File.WriteAllText(Path.Combine(Bin, "Inbox", kept), "");
			}
		}

		[Fact]
		public void QuitStopsAutoScanningWithoutHanging()
		{
			Phones(Bob + ";Bob");
			Start();
			Click(Form, "menuItemAutoScanning");
			WaitFor(() => List.Items[0].Text == "Bob");
			// The private autoScanThread is read by reflection, and the loop must have ended by
			// the time the exit click returns.
			Click(Form, "exitMenuItem");
			Assert.False(Core.btInitOk);
			Thread autoScan = (Thread)typeof(Core).GetField("autoScanThread", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			Assert.False(autoScan.IsAlive);
		}
	}
}
