/*
 * About window: the title label and OK menu item are set up by the designer, and the constructor
 * fills in the version.
 */
using System;
using System.Reflection;

namespace RenveRel.KeepBluechattin
{
	public partial class AboutForm : System.Windows.Forms.Form
    {
        public AboutForm()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
        private void okItem_Click(object sender, System.EventArgs e){Close();}
    }
}
