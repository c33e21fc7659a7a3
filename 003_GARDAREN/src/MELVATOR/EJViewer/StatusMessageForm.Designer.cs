using System.Resources;
using GARDAREN.MELVATOR.EJViewer.Properties;

namespace GARDAREN.MELVATOR.EJViewer
{
	partial class StatusMessageForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label message;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusMessageForm));
			message = new System.Windows.Forms.Label();
			SuspendLayout();

			//
			// message
			//
			resources.ApplyResources(message, "message");
			message.Name = "message";

			//
			// StatusMessageForm
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ControlBox = false;
			Controls.Add(message);
			Name = "StatusMessageForm";
			ResumeLayout(false);
		}

	}
}
