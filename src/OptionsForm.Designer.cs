namespace RenveRel.KeepBluechattin
{
    partial class OptionsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.itemDone = new System.Windows.Forms.MenuItem();
            this.itemCancel = new System.Windows.Forms.MenuItem();
            this.labelDefaultMsgFormat = new System.Windows.Forms.Label();
            this.comboBoxMsgFormat = new System.Windows.Forms.ComboBox();
            this.labelAutoMsg = new System.Windows.Forms.Label();
            this.textBoxAutoMsg = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.itemDone);
            this.mainMenu.MenuItems.Add(this.itemCancel);
            // 
            // itemDone
            // 
            this.itemDone.Text = "Done";
            this.itemDone.Click += new System.EventHandler(this.okItem_Click);
            // 
            // itemCancel
            // 
            this.itemCancel.Text = "Cancel";
            this.itemCancel.Click += new System.EventHandler(this.cancelItem_Click);
            // 
            // labelDefaultMsgFormat
            // 
            this.labelDefaultMsgFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDefaultMsgFormat.Location = new System.Drawing.Point(0, 44);
            this.labelDefaultMsgFormat.Name = "label1";
            this.labelDefaultMsgFormat.Size = new System.Drawing.Size(176, 22);
            this.labelDefaultMsgFormat.Text = "Default message format:";
            // 
            // comboBoxMsgFormat
            // 
            this.comboBoxMsgFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMsgFormat.BackColor = System.Drawing.SystemColors.Info;
            this.comboBoxMsgFormat.Items.Add("vCard (*.vcf)");
            this.comboBoxMsgFormat.Items.Add("vNote (*.vnt)");
            this.comboBoxMsgFormat.Items.Add("Plain text (*.txt)");
            this.comboBoxMsgFormat.Location = new System.Drawing.Point(0, 66);
            this.comboBoxMsgFormat.Name = "comboBoxMsgFormat";
            this.comboBoxMsgFormat.Size = new System.Drawing.Size(169, 22);
            this.comboBoxMsgFormat.TabIndex = 2;
            // 
            // labelAutoMsg
            // 
            this.labelAutoMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAutoMsg.Location = new System.Drawing.Point(0, 0);
            this.labelAutoMsg.Name = "labelAutoMsg";
            this.labelAutoMsg.Size = new System.Drawing.Size(176, 22);
            this.labelAutoMsg.Text = "Msg broadcasting template:";
            // 
            // textBoxAutoMsg
            // 
            this.textBoxAutoMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAutoMsg.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxAutoMsg.Location = new System.Drawing.Point(0, 22);
            this.textBoxAutoMsg.Name = "textBoxAutoMsg";
            this.textBoxAutoMsg.Size = new System.Drawing.Size(169, 22);
            this.textBoxAutoMsg.TabIndex = 1;
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.textBoxAutoMsg);
            this.Controls.Add(this.labelAutoMsg);
            this.Controls.Add(this.comboBoxMsgFormat);
            this.Controls.Add(this.labelDefaultMsgFormat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "OptionsForm";
            this.Text = "Options";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem itemDone;
        private System.Windows.Forms.MenuItem itemCancel;
        private System.Windows.Forms.Label labelDefaultMsgFormat;
        private System.Windows.Forms.ComboBox comboBoxMsgFormat;
        private System.Windows.Forms.Label labelAutoMsg;
        private System.Windows.Forms.TextBox textBoxAutoMsg;
        private string[] currMessageFormat;
        private string[] currAutoMessage;
    }
}
