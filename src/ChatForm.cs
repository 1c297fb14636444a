/*
 * Drives the chat window for one conversation; SetUnit must run before use, since it stores the
 * GUnit that sending and emptying rely on, picks the starting format, prepares the log file and
 * subscribes to ChatLog.LogChanged. The chat view is the log file shown in the web browser, so a
 * sent message, an emptied chat and each log change all end in refreshChat reloading that file.
 * The chosen format lives in currFormat and the three format menu items, which initFormat and
 * formatItem_Click keep in step with one item checked.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace RenveRel.KeepBluechattin
{
	public partial class ChatForm : System.Windows.Forms.Form
    {
        public ChatForm()
        {
            InitializeComponent();
            textBoxInput.Focus();
        }
        private void initFormat()
        {
            // Only the first stored format code is used; vcf, vnt and txt check their own menu
            // item and any other code checks vCard.
            currFormat = Core.messageFormat[0];
            switch (currFormat)
            {
                case "vcf":
                    itemvCard.Checked = true;
                    itemvNote.Checked = false;
                    itemPlainText.Checked = false;
                    break;
                case "vnt":
                    itemvCard.Checked = false;
                    itemvNote.Checked = true;
                    itemPlainText.Checked = false;
                    break;
                case "txt":
                    itemvCard.Checked = false;
                    itemvNote.Checked = false;
                    itemPlainText.Checked = true;
                    break;
                default:
                    itemvCard.Checked = true;
                    itemvNote.Checked = false;
                    itemPlainText.Checked = false;
                    break;
            }
        }
        internal void SetUnit(GUnit conversation)
        {
            currConversation = conversation;
            currConversation.mHasBlue = false;
            // When Bluetooth setup failed the input box is disabled, so nothing can be typed for
            // sending.
            if (Core.btInitOk)
            {
                textBoxInput.Enabled = true;
                labelStatus.Text = "Write message below, press 'Send'";
            }
            else
            {
                textBoxInput.Enabled = false;
                labelStatus.Text = "Bluetooth is disabled";
            }
            this.Text = string.Format("Chat with {0}", conversation.mName);
            textBoxInput.Text = "";
            initFormat();
            // The log file has to be ready before refreshChat, which points the browser at
            // ChatLog.LogFilePath.
            ChatLog.PrepareLogFile(conversation);
            refreshChat(null, null);
            // Detached first, so the handler stays attached once however often a chat is loaded.
            ChatLog.LogChanged -= new System.EventHandler(messageReceived);
            ChatLog.LogChanged += new System.EventHandler(messageReceived);
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A closed chat has no window to refresh; SetUnit attaches the handler again.
            ChatLog.LogChanged -= new System.EventHandler(messageReceived);
            base.OnFormClosed(e);
        }
        private void messageReceived(object sender, System.EventArgs e)
        {
            // Invoke runs refreshChat on the thread that owns the form and waits for it, so the
            // browser is touched only from that thread, whichever thread raises LogChanged.
            this.Invoke(new System.EventHandler(refreshChat));
        }
        private void refreshChat(object sender, System.EventArgs e)
        {
            webBrowserChat.SuspendLayout();
            // Reloads the whole log file as a file URI, so the view shows exactly what has been
            // written to that file.
            webBrowserChat.Navigate(new Uri(@"file://" + ChatLog.LogFilePath.Replace(@"\\", "/")));
            webBrowserChat.ResumeLayout();
        }
        private void closeItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void sendItem_Click(object sender, System.EventArgs e)
        {
            if (!textBoxInput.Focused)
            {
                textBoxInput.Focus();
            }
            // Whitespace-only input sends nothing and leaves the status line as it was.
            if (textBoxInput.Text.Trim() == "")
            {
                return;
            }
            // Send is disabled and the form and label are repainted by hand, since sendMessage
            // runs on this thread and nothing repaints until it returns.
            itemSend.Enabled = false;
            this.Update();
            labelStatus.Text = DateTime.Now.TimeOfDay.ToString() + " Sending...";
            labelStatus.Update();
            // The text is trimmed for sending, so typing "  hi " sends "hi"; a result of 1 counts
            // as success and any other value as failure.
            int result = Core.sendMessage(textBoxInput.Text.Trim(), currConversation.mDevice.DeviceAddress, currFormat);
            if (result == 1)
            {
                labelStatus.Text = DateTime.Now.TimeOfDay.ToString() + " Message sent";
                // add message to the current chat
                ChatLog.AppendMessage(Core.myFriendlyName, textBoxInput.Text, currFormat);
                refreshChat(null, null);
                currConversation.mHasOutbox = true;
                textBoxInput.Text = "";
                textBoxInput.Update();
            }
            else
            {
                // A non-empty Core.lastError is shown in the status line next to the time of the
                // failure.
                if (Core.lastError != "")
                {
                    labelStatus.Text = DateTime.Now.TimeOfDay.ToString() + " Failed (" + Core.lastError + ")";
                }
                else
                {
                    labelStatus.Text = DateTime.Now.TimeOfDay.ToString() + " Failed to send";
                }
                currConversation.mHasOutbox = false;
                currConversation.errorSending = true;
            }
            // Send is enabled again after both success and failure.
            itemSend.Enabled = true;
        }
        private void formatItem_Click(object sender, System.EventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            // Clicking the item that is already checked changes nothing; otherwise currFormat
            // takes that item's code and only that item stays checked.
            if (item.Checked)
            {
                return;
            }
            if (sender == itemvCard)
            {
                currFormat = "vcf";
                itemvCard.Checked = true;
                itemvNote.Checked = false;
                itemPlainText.Checked = false;
                return;
            }
            if (sender == itemvNote)
            {
                currFormat = "vnt";
                itemvCard.Checked = false;
                itemvNote.Checked = true;
                itemPlainText.Checked = false;
                return;
            }
            if (sender == itemPlainText)
            {
                currFormat = "txt";
                itemvCard.Checked = false;
                itemvNote.Checked = false;
                itemPlainText.Checked = true;
                return;
            }
            // Any other sender falls back to vCard, as initFormat does for an unknown code.
            currFormat = "vcf";
            itemvCard.Checked = true;
            itemvNote.Checked = false;
            itemPlainText.Checked = false;
        }
        private void deleteItem_Click(object sender, System.EventArgs e)
        {
            // No is the default button, so accepting the default keeps the chat.
            if (MessageBox.Show("Do you really want to delete all messages in the current chat?",
                "Empty Chat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The archive file is removed first and then recreated by PrepareLogFile, so the view
                // shows an empty chat.
                System.IO.File.Delete(ChatLog.LogFilePath);
                ChatLog.PrepareLogFile(currConversation);
                refreshChat(null, null);
            }
        }
    }
}
