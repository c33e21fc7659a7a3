using System;
using System.IO;
using System.Windows.Forms;
using Common;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// Lets the user choose the POS (a section of GardarenBo.ini) whose journal is viewed; OK saves it
    /// as the PosId setting.
    /// </summary>
    internal class ConfigForm : Form
    {
        private readonly ListBox listBoxPos = new ListBox { Left = 12, Top = 12, Width = 260, Height = 150 };

        public ConfigForm()
        {
            Text = Strings.Program_EJViewer;
            ClientSize = new System.Drawing.Size(284, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Button buttonOK = new Button { Text = "OK", Left = 116, Top = 172 };
            Button buttonCancel = new Button { Text = "Cancel", Left = 197, Top = 172, DialogResult = DialogResult.Cancel };
            buttonOK.Click += buttonOK_Click;
            Controls.AddRange(new Control[] { listBoxPos, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            IniFile iniFile = new IniFile(Path.Combine(Properties.Settings.Default.PosPath, TalkPos.GardarenBoIniName), false);
            listBoxPos.Items.AddRange(iniFile.GetSectionNames());
            listBoxPos.SelectedItem = Properties.Settings.Default.PosId;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no POS selected the dialog stays open. OK closes it only here: under Mono a button's
            // own DialogResult closes the dialog before this handler runs.
            if (listBoxPos.SelectedItem == null)
                return;
            Properties.Settings.Default.PosId = (string)listBoxPos.SelectedItem;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
