namespace RenveRel.KeepBluechattin
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.itemOk = new System.Windows.Forms.MenuItem();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.itemOk);
            // 
            // itemOk
            // 
            this.itemOk.Text = "OK";
            this.itemOk.Click += new System.EventHandler(this.okItem_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(176, 22);
            this.labelTitle.Text = "Keep Bluechattin'";
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(0, 22);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(176, 22);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelTitle);
            this.Menu = this.mainMenu;
            this.Name = "AboutForm";
            this.Text = "About";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem itemOk;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelVersion;
    }
}
