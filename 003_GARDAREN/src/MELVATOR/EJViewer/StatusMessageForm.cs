/*
 * Keeps one shared status window. ShowStatus creates it when first needed, shows it if hidden,
 * sets the text and then pumps pending messages so it repaints. HideStatus only hides it, so later
 * calls reuse the same form.
 */
using System.Windows.Forms;

namespace GARDAREN.MELVATOR.EJViewer
{
	public partial class StatusMessageForm : Form
	{
		private static StatusMessageForm statusMessageForm;

		public StatusMessageForm()
		{
			InitializeComponent();
		}

		public string Message
		{
			get { return message.Text; }
			set { message.Text = value; }
		}

		public static void ShowStatus(string message)
		{
			if (statusMessageForm == null)
			{
				statusMessageForm = new StatusMessageForm();
			}

			if (!statusMessageForm.Visible)
			{
				statusMessageForm.Show();
			}

			statusMessageForm.Message = message;
			// Without this, the new text may not paint while the caller keeps the UI thread busy.
			Application.DoEvents();
		}

		public static void HideStatus()
		{
			if (statusMessageForm != null)
			{
				statusMessageForm.Hide();
			}
		}
	}
}
