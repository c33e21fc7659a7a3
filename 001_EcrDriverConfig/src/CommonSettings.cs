/*
 * Edits the Common section in a user control. Each property maps one value straight onto a
 * control, and the embedded AdvancedSettings control is passed out whole. Any edit re-marks in
 * bold the controls that differ from their defaults. The delimiter is checked on validation, with
 * errors shown through the error provider.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EcrDriverConfig
{
    public partial class CommonSettings : UserControl, IAdvanced
    {
        public CommonSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo holds four items, so only -1 to 3 can be set; any other value makes
        /// SelectedIndex throw.
        /// </summary>
        public int DbgErrorLog
        {
            get { return comboBoxDbgErrorLogType.SelectedIndex; }
            set { comboBoxDbgErrorLogType.SelectedIndex = value; }
        }
        public string Delimiter
        {
            get { return delimiterTextEdit.Text; }
            set { delimiterTextEdit.Text = value; }
        }
        public bool IgnoreDuplicates
        {
            get { return ignoreDuplicatesCheckBox.Checked; }
            set { ignoreDuplicatesCheckBox.Checked = value; }
        }
        public AdvancedSettings AdvancedSettings
        {
            get { return advancedSettings1; }
        }

        public bool IsComPort()
        {
            return true;
        }
        public bool IsEthernet()
        {
            return false;
        }

        /// <summary>
        /// All three controls' change events share this handler, and it re-checks each control
        /// against its default: index 0, a comma, and unchecked.
        /// </summary>
        private void EnteredDataChanged(object sender, EventArgs e)
        {
            Tools.MarkControlAsChanged(comboBoxDbgErrorLogType, (comboBoxDbgErrorLogType.SelectedIndex != 0) );
            Tools.MarkControlAsChanged(delimiterTextEdit, (delimiterTextEdit.Text != ",") );
            Tools.MarkControlAsChanged(ignoreDuplicatesCheckBox, ignoreDuplicatesCheckBox.Checked );
        }

        private void delimiterTextEdit_Validating(object sender, CancelEventArgs e)
        {
            Common.Validate.Text(delimiterTextEdit.Text, true, 1, 1, null, sender, e, errorProvider);
        }
    }
}
