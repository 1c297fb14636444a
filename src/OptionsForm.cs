/*
 * Edits two settings through SettingsManager, the broadcast greeting template and the default
 * message format. The constructor loads the stored values into the controls; Done turns the combo
 * box choice back into a format code and saves both values, while Cancel closes without saving.
 */
using System;
using System.Windows.Forms;

namespace RenveRel.KeepBluechattin
{
	public partial class OptionsForm : System.Windows.Forms.Form
    {
        public OptionsForm()
        {
            try
            {
                InitializeComponent();
                InitValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocured while loading options: " + ex.Message);
                // On any load failure the form disposes itself after the message and the error goes
                // on to the caller, which then shows no form.
                Dispose();
                throw;
            }
        }
        private void InitValues()
        {
            // Settings are loaded each time the form is built, so it shows the values stored at
            // that moment.
            SettingsManager.LoadSettings();
            // GetValues returns null when a value is absent; an absent format is taken as vCard.
            currAutoMessage = SettingsManager.settings.GetValues("AutoMessageGreeting");
            currMessageFormat = SettingsManager.settings.GetValues("MessageFormat") ?? new string[] { "vcf" };
            // With no stored greeting the template box stays empty.
            if (currAutoMessage != null)
            {
                textBoxAutoMsg.Text = currAutoMessage[0];
            }
            // Codes map to combo positions 0 for vcf, 1 for vnt and 2 for txt; an unknown code
            // selects vCard.
            switch (currMessageFormat[0])
            {
                case "vcf":
                    comboBoxMsgFormat.SelectedIndex = 0;
                    break;
                case "vnt":
                    comboBoxMsgFormat.SelectedIndex = 1;
                    break;
                case "txt":
                    comboBoxMsgFormat.SelectedIndex = 2;
                    break;
                default:
                    comboBoxMsgFormat.SelectedIndex = 0;
                    break;
            }
        }
        private void cancelItem_Click(object sender, System.EventArgs e){Close();}
        private void okItem_Click(object sender, System.EventArgs e)
        {
            // An empty template blocks saving: a warning is shown, the box gets focus and the form
            // stays open.
            if (textBoxAutoMsg.Text != "")
            {
                // With nothing selected SelectedIndex is -1, and the default branch saves vcf.
                switch (comboBoxMsgFormat.SelectedIndex)
                {
                case 0:
                    currMessageFormat[0] = "vcf";
                    break;
                case 1:
                    currMessageFormat[0] = "vnt";
                    break;
                case 2:
                    currMessageFormat[0] = "txt";
                    break;
                default:
                    currMessageFormat[0] = "vcf";
                    break;
                }
                // The greeting is saved as typed, so a template made only of spaces passes the
                // empty check.
                SettingsManager.SaveSetting("AutoMessageGreeting", textBoxAutoMsg.Text);
                SettingsManager.SaveSetting("MessageFormat", currMessageFormat[0]);
            }
            else
            {
                MessageBox.Show("Please set Message broadcasting template.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                textBoxAutoMsg.Focus();
                return;
            }
            Close();
        }
    }
}
