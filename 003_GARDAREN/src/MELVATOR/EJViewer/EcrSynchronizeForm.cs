/*
 * A fixed dialog with a from and a till date picker. Synchronize hands their day range to
 * EcrSynchronizer, which copies the files in its own constructor, then writes the count of copied
 * files or the error message into the result label. A status message stays up for the whole run
 * and is hidden again however it ends.
 */
using System;
using System.Windows.Forms;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// Runs the synchronisation with the register for a chosen range of days and shows its progress.
    /// </summary>
    internal class EcrSynchronizeForm : Form
    {
        private readonly DateTimePicker dateFrom = new DateTimePicker { Left = 12, Top = 12, Width = 130, Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(-7) };
        private readonly DateTimePicker dateTill = new DateTimePicker { Left = 152, Top = 12, Width = 130, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
        private readonly Label labelResult = new Label { Left = 12, Top = 80, Width = 270, Height = 40 };

        public EcrSynchronizeForm()
        {
            Text = Strings.Program_EJViewer;
            ClientSize = new System.Drawing.Size(294, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Button buttonSync = new Button { Text = "Synchronize", Left = 12, Top = 44, Width = 130 };
            buttonSync.Click += buttonSync_Click;
            Controls.AddRange(new Control[] { dateFrom, dateTill, buttonSync, labelResult });
        }

        private void buttonSync_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessageForm.ShowStatus(Strings.MainForm_PleaseWait);
                // The till is passed as the last tick of its day, such as 23:59:59.9999999 on the
                // 10th. EcrSynchronizer compares only the dates, so files of the 10th are
                // included, and current.txt is included only when the till is today or later.
                EcrSynchronizer synchronizer = new EcrSynchronizer(dateFrom.Value.Date, dateTill.Value.Date.AddDays(1).AddTicks(-1));
                labelResult.Text = String.Format("{0} files copied", synchronizer.Copied);
            }
            catch (Exception ex)
            {
                // If the constructor throws, including when no driver path is found, no
                // synchronizer is assigned, so no count is shown for files copied before the
                // failure.
                labelResult.Text = "Error: " + ex.Message;
            }
            finally
            {
                StatusMessageForm.HideStatus();
            }
        }
    }
}
