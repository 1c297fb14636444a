using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bluetooth;
using Xunit;

namespace RenveRel.KeepBluechattin
{
	public class ChatTests : JobTest
	{
		ChatForm chat;
		GUnit unit;

		/// <summary>
		/// The chat with phone at address, opened as MainForm opens it.
		/// </summary>
		void Open(string address)
		{
			// Both phones are in range, so a push to Alice succeeds and Bob's pushed file finds
			// his device.
			Phones(Alice + ";Alice", Bob + ";Bob");
			Core.OpenConfig();
			// InitChat starts the receiving timer, which the pushed-file test needs while the chat
			// is open.
			Core.InitChat();
			// This unit is made here rather than taken from Core.mUnits, which the base left
			// empty.
			unit = new GUnit(new BluetoothDevice(address, "Alice", false));
			chat = new ChatForm();
			chat.Show();
			chat.SetUnit(unit);
		}

		/// <summary>
		/// Tests match the end of the returned status, such as "Message sent" or "Failed (reason)".
		/// </summary>
		string Send(string text)
		{
			Get<TextBox>(chat, "textBoxInput").Text = text;
			Click(chat, "itemSend");
			return Get<Label>(chat, "labelStatus").Text;
		}

		[Fact]
		public void RowActivationOpensTheChatOnceAfterRefills()
		{
			Phones(Alice + ";Alice");
			Start();
			// Two scans fill the list twice, so the single-handler check below covers a refill.
			for (int scan = 0; scan < 2; scan++)
			{
				Click(Form, "scanMenuItem");
				WaitFor(() => Get<MenuItem>(Form, "scanMenuItem").Enabled);
			}
			ListView list = Get<ListView>(Form, "listViewMain");
			list.Items[0].Selected = true;
			int opened = 0;
			string title = null;
			using (OnDialog(dialog => { opened++; title = dialog.Text; dialog.Close(); }))
			{
				// OnItemActivate is protected, so it is raised through reflection, as a user's
				// activation would raise it.
				typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
			}
			Assert.Equal(1, opened);
			// The second handler would find the selection gone with the refill, so count the handlers.
			EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
			Assert.Single(events[typeof(ListView).GetField("ItemActivateEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)].GetInvocationList());
			Assert.Equal("Chat with Alice", title);
			// The closed chat lets go of the log's event: a file that comes now has no window to refresh.
			Assert.Null(typeof(ChatLog).GetField("LogChanged", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
			Assert.False(Core.mUnits[0].mHasBlue);
			// The log's name is the address without colons: 00:1A:7D:DA:71:13 gives
			// 001A7DDA7113.xml.
			Assert.Equal(Path.Combine(Bin, "Chats", "001A7DDA7113.xml"), ChatLog.LogFilePath);
			Assert.Contains("<chat name=\"Chat with Alice\"", Log(Alice));
		}

		[Fact]
		public void MessagesAreSentInEachFormatAndLogged()
		{
			Open(Alice);
			Assert.EndsWith("Message sent", Send("card text"));
			Click(chat, "itemvNote");
			Send("note text");
			Click(chat, "itemPlainText");
			Send("plain text");

			// Each format lands in Alice's folder under a timestamp name and is told apart by its
			// extension.
			string phone = Path.Combine(Air, Alice);
			Assert.Contains("N:card text", File.ReadAllText(Directory.GetFiles(phone, "*.vcf")[0]));
			Assert.Contains("BODY:note text", File.ReadAllText(Directory.GetFiles(phone, "*.vnt")[0]));
			Assert.Equal("plain text", File.ReadAllText(Directory.GetFiles(phone, "*.txt")[0]));
			string log = Log(Alice);
			Assert.Contains("<sender>Me</sender>", log);
			Assert.Contains("<text>plain text</text>", log);
			Assert.Contains("<format>vnt</format>", log);
			Assert.True(unit.mHasOutbox);
			Assert.Equal("", Get<TextBox>(chat, "textBoxInput").Text);
		}

		[Fact]
		public void FailedOrBlankMessageIsNotLogged()
		{
			// This address is absent from phones.txt, so PushFile throws "not in range".
			Open("00:99:99:99:99:99");
			Assert.EndsWith("Failed (00:99:99:99:99:99 is not in range)", Send("hello"));
			Assert.True(unit.errorSending);
			Assert.False(unit.mHasOutbox);
			string status = Send("   ");
			Assert.Equal(status, Get<Label>(chat, "labelStatus").Text);
			Assert.DoesNotContain("<message>", Log("00:99:99:99:99:99"));

			Core.SaveBluetoothOff();
			// With the radio off the push fails even to Alice; sendMessage returns 0 and keeps the
			// error text.
			Assert.Equal(0, Core.sendMessage("hello", Alice, "txt"));
			Assert.Equal("Bluetooth is off", Core.lastError);
		}

		[Fact]
		public void EmptyChatDeletesTheMessages()
		{
			Open(Alice);
			Send("to be deleted");
			using (OnDialog(box => box.DialogResult = DialogResult.Yes))
			{
				Click(chat, "itemEmptyChat");
			}
			Assert.DoesNotContain("<message>", Log(Alice));
		}

		[Fact]
		public void FilesPushedWhileChattingLandInTheSendersLog()
		{
			Open(Alice);
			bool changed = false;
			ChatLog.LogChanged += delegate { changed = true; };
			foreach (string sender in new[] { Alice, Bob })
			{
				// One file per sender, named by its address without colons.
				Directory.CreateDirectory(Path.Combine(Air, "inbox", sender));
				File.WriteAllText(Path.Combine(Air, "inbox", sender, sender.Replace(":", "") + ".txt"), "from " + sender);
			}
			// Neither phone was in Core.mUnits, so a count of 2 means each file added its sender.
			WaitFor(() => changed && Core.mUnits.Count == 2);
			Assert.Contains("<text>from " + Alice + "</text>", Log(Alice));
			Assert.Contains("<text>from " + Bob + "</text>", Log(Bob));
			Send("still to Alice");
			Assert.Contains("still to Alice", Log(Alice));
			Assert.DoesNotContain("still to Alice", Log(Bob));
		}
	}
}
