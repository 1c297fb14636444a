namespace RenveRel.KeepBluechattin
{
    partial class ChatForm
    {
        /// <summary>
        /// Необходимая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.itemSend = new System.Windows.Forms.MenuItem();
            this.itemMenu = new System.Windows.Forms.MenuItem();
            this.itemEmptyChat = new System.Windows.Forms.MenuItem();
            this.itemMsgFormat = new System.Windows.Forms.MenuItem();
            this.itemvCard = new System.Windows.Forms.MenuItem();
            this.itemvNote = new System.Windows.Forms.MenuItem();
            this.itemPlainText = new System.Windows.Forms.MenuItem();
            this.itemBreak = new System.Windows.Forms.MenuItem();
            this.itemClose = new System.Windows.Forms.MenuItem();
            this.textBoxInput = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.webBrowserChat = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.itemSend);
            this.mainMenu.MenuItems.Add(this.itemMenu);
            // 
            // itemSend
            // 
            this.itemSend.Text = "Send";
            this.itemSend.Click += new System.EventHandler(this.sendItem_Click);
            // 
            // itemMenu
            // 
            this.itemMenu.MenuItems.Add(this.itemEmptyChat);
            this.itemMenu.MenuItems.Add(this.itemMsgFormat);
            this.itemMenu.MenuItems.Add(this.itemBreak);
            this.itemMenu.MenuItems.Add(this.itemClose);
            this.itemMenu.Text = "Menu";
            // 
            // itemEmptyChat
            // 
            this.itemEmptyChat.Text = "Empty Chat";
            this.itemEmptyChat.Click += new System.EventHandler(this.deleteItem_Click);
            // 
            // itemMsgFormat
            // 
            this.itemMsgFormat.MenuItems.Add(this.itemvCard);
            this.itemMsgFormat.MenuItems.Add(this.itemvNote);
            this.itemMsgFormat.MenuItems.Add(this.itemPlainText);
            this.itemMsgFormat.Text = "Msg Format";
            // 
            // itemvCard
            // 
            this.itemvCard.Text = "vCard";
            this.itemvCard.Click += new System.EventHandler(this.formatItem_Click);
            // 
            // itemvNote
            // 
            this.itemvNote.Text = "vNote";
            this.itemvNote.Click += new System.EventHandler(this.formatItem_Click);
            // 
            // itemPlainText
            // 
            this.itemPlainText.Text = "Plain text";
            this.itemPlainText.Click += new System.EventHandler(this.formatItem_Click);
            // 
            // itemBreak
            // 
            this.itemBreak.Text = "-";
            // 
            // itemClose
            // 
            this.itemClose.Text = "Close";
            this.itemClose.Click += new System.EventHandler(this.closeItem_Click);
            // 
            // textBoxInput
            // 
            this.textBoxInput.BackColor = System.Drawing.Color.Azure;
            this.textBoxInput.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxInput.Location = new System.Drawing.Point(0, 148);
            this.textBoxInput.Multiline = true;
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new System.Drawing.Size(176, 32);
            this.textBoxInput.TabIndex = 1;
            // 
            // labelStatus
            // 
            this.labelStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.labelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelStatus.Font = new System.Drawing.Font("Segoe Condensed", 10F, System.Drawing.FontStyle.Regular);
            this.labelStatus.Location = new System.Drawing.Point(0, 126);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(176, 22);
            this.labelStatus.Text = "Write message below, press \'Send\'";
            // 
            // webBrowserChat
            // 
            this.webBrowserChat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserChat.Location = new System.Drawing.Point(0, 0);
            this.webBrowserChat.Name = "webBrowserChat";
            this.webBrowserChat.Size = new System.Drawing.Size(176, 126);
            // 
            // ChatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.webBrowserChat);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.textBoxInput);
            this.Menu = this.mainMenu;
            this.Name = "ChatForm";
            this.Text = "ChatForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem itemSend;
        private System.Windows.Forms.MenuItem itemMenu;
        private System.Windows.Forms.TextBox textBoxInput;
        private System.Windows.Forms.MenuItem itemBreak;
        private System.Windows.Forms.MenuItem itemClose;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.WebBrowser webBrowserChat;
        private System.Windows.Forms.MenuItem itemMsgFormat;
        private System.Windows.Forms.MenuItem itemvCard;
        private System.Windows.Forms.MenuItem itemvNote;
        private System.Windows.Forms.MenuItem itemPlainText;
        private System.Windows.Forms.MenuItem itemEmptyChat;
        private GUnit currConversation;
        private string currFormat;
    }
}
