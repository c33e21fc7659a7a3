using GARDAREN.MELVATOR.EJViewer.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARDAREN.MELVATOR.EJViewer;

namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
	public partial class KeyboardControl800x600 : UserControl
	{
		private IContainer components;

		private KeyboardControl800x600_ABC_Lowercase keyboardControl800x600_ABC_Lowercase;
		private KeyboardControl800x600_ABC_Uppercase keyboardControl800x600_ABC_Uppercase;
		private KeyboardControl800x600_QWERTY_Lowercase keyboardControl800x600_QWERTY_Lowercase;
		private KeyboardControl800x600_QWERTY_Lowercase_Extra keyboardControl800x600_QWERTY_Lowercase_Extra;
		private KeyboardControl800x600_QWERTY_Uppercase keyboardControl800x600_QWERTY_Uppercase;
		private KeyboardControl800x600_QWERTY_Uppercase_Extra keyboardControl800x600_QWERTY_Uppercase_Extra;
		private KeyboardControl800x600_QWERTY_Uppercase_ExtraLT keyboardControl800x600_QWERTY_Uppercase_ExtraLT;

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
			keyboardControl800x600_ABC_Lowercase = new KeyboardControl800x600_ABC_Lowercase();
			keyboardControl800x600_ABC_Uppercase = new KeyboardControl800x600_ABC_Uppercase();
			keyboardControl800x600_QWERTY_Lowercase = new KeyboardControl800x600_QWERTY_Lowercase();
			keyboardControl800x600_QWERTY_Lowercase_Extra = new KeyboardControl800x600_QWERTY_Lowercase_Extra();
			keyboardControl800x600_QWERTY_Uppercase = new KeyboardControl800x600_QWERTY_Uppercase();
			keyboardControl800x600_QWERTY_Uppercase_Extra = new KeyboardControl800x600_QWERTY_Uppercase_Extra();
			keyboardControl800x600_QWERTY_Uppercase_ExtraLT = new KeyboardControl800x600_QWERTY_Uppercase_ExtraLT();
			SuspendLayout();
			
			//
			// keyboardControl800x600_ABC_Lowercase
			//
			this.keyboardControl800x600_ABC_Lowercase.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl800x600_ABC_Lowercase.MaximumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_ABC_Lowercase.MinimumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_ABC_Lowercase.Name = "keyboardControl800x600_ABC_Lowercase";
			this.keyboardControl800x600_ABC_Lowercase.Padding = new Padding(10);
			this.keyboardControl800x600_ABC_Lowercase.Size = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_ABC_Lowercase.TabIndex = 0;
			this.keyboardControl800x600_ABC_Lowercase.Visible = false;
			this.keyboardControl800x600_ABC_Lowercase.BackspaceButtonPressed += new System.EventHandler(this.keyboardControl800x600_BackspaceButtonPressed);
			this.keyboardControl800x600_ABC_Lowercase.SwitchCaseButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchCaseButtonPressed);
			this.keyboardControl800x600_ABC_Lowercase.NewLineButtonPressed += new System.EventHandler(this.keyboardControl800x600_NewLineButtonPressed);
			this.keyboardControl800x600_ABC_Lowercase.CloseCurrentPageButtonPressed += new System.EventHandler(this.keyboardControl800x600_CloseCurrentPageButtonPressed);
			this.keyboardControl800x600_ABC_Lowercase.ReturnToPosButtonPressed += new System.EventHandler(this.keyboardControl800x600_ReturnToPosButtonPressed);
			this.keyboardControl800x600_ABC_Lowercase.SwitchExtraButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchExtraButtonPressed);
			this.keyboardControl800x600_ABC_Lowercase.PrintableCharacterButtonPressed += new PrintableCharacterButtonPressedEventHandler(this.keyboardControl800x600_PrintableCharacterButtonPressed);
			
			//
			// keyboardControl800x600_ABC_Uppercase
			//
			this.keyboardControl800x600_ABC_Uppercase.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl800x600_ABC_Uppercase.MaximumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_ABC_Uppercase.MinimumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_ABC_Uppercase.Name = "keyboardControl800x600_ABC_Uppercase";
			this.keyboardControl800x600_ABC_Uppercase.Padding = new Padding(10);
			this.keyboardControl800x600_ABC_Uppercase.Size = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_ABC_Uppercase.TabIndex = 0;
			this.keyboardControl800x600_ABC_Uppercase.Visible = false;
			this.keyboardControl800x600_ABC_Uppercase.BackspaceButtonPressed += new System.EventHandler(this.keyboardControl800x600_BackspaceButtonPressed);
			this.keyboardControl800x600_ABC_Uppercase.SwitchCaseButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchCaseButtonPressed);
			this.keyboardControl800x600_ABC_Uppercase.NewLineButtonPressed += new System.EventHandler(this.keyboardControl800x600_NewLineButtonPressed);
			this.keyboardControl800x600_ABC_Uppercase.CloseCurrentPageButtonPressed += new System.EventHandler(this.keyboardControl800x600_CloseCurrentPageButtonPressed);
			this.keyboardControl800x600_ABC_Uppercase.ReturnToPosButtonPressed += new System.EventHandler(this.keyboardControl800x600_ReturnToPosButtonPressed);
			this.keyboardControl800x600_ABC_Uppercase.SwitchExtraButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchExtraButtonPressed);
			this.keyboardControl800x600_ABC_Uppercase.PrintableCharacterButtonPressed += new PrintableCharacterButtonPressedEventHandler(this.keyboardControl800x600_PrintableCharacterButtonPressed);
			
			//
			// keyboardControl800x600_QWERTY_Lowercase
			//
			this.keyboardControl800x600_QWERTY_Lowercase.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl800x600_QWERTY_Lowercase.MaximumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Lowercase.MinimumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Lowercase.Name = "keyboardControl800x600_QWERTY_Lowercase";
			this.keyboardControl800x600_QWERTY_Lowercase.Padding = new Padding(10);
			this.keyboardControl800x600_QWERTY_Lowercase.Size = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Lowercase.TabIndex = 0;
			this.keyboardControl800x600_QWERTY_Lowercase.Visible = false;
			this.keyboardControl800x600_QWERTY_Lowercase.BackspaceButtonPressed += new System.EventHandler(this.keyboardControl800x600_BackspaceButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase.SwitchCaseButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchCaseButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase.NewLineButtonPressed += new System.EventHandler(this.keyboardControl800x600_NewLineButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase.CloseCurrentPageButtonPressed += new System.EventHandler(this.keyboardControl800x600_CloseCurrentPageButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase.ReturnToPosButtonPressed += new System.EventHandler(this.keyboardControl800x600_ReturnToPosButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase.SwitchExtraButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchExtraButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase.PrintableCharacterButtonPressed += new PrintableCharacterButtonPressedEventHandler(this.keyboardControl800x600_PrintableCharacterButtonPressed);
			
			//
			// keyboardControl800x600_QWERTY_Lowercase_Extra
			//
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.MaximumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.MinimumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.Name = "keyboardControl800x600_QWERTY_Lowercase_Extra";
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.Padding = new Padding(10);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.Size = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.TabIndex = 0;
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.Visible = false;
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.BackspaceButtonPressed += new System.EventHandler(this.keyboardControl800x600_BackspaceButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.SwitchCaseButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchCaseButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.NewLineButtonPressed += new System.EventHandler(this.keyboardControl800x600_NewLineButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.CloseCurrentPageButtonPressed += new System.EventHandler(this.keyboardControl800x600_CloseCurrentPageButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.ReturnToPosButtonPressed += new System.EventHandler(this.keyboardControl800x600_ReturnToPosButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.SwitchExtraButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchExtraButtonPressed);
			this.keyboardControl800x600_QWERTY_Lowercase_Extra.PrintableCharacterButtonPressed += new PrintableCharacterButtonPressedEventHandler(this.keyboardControl800x600_PrintableCharacterButtonPressed);
			
			//
			// keyboardControl800x600_QWERTY_Uppercase
			//
			this.keyboardControl800x600_QWERTY_Uppercase.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl800x600_QWERTY_Uppercase.MaximumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Uppercase.MinimumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Uppercase.Name = "keyboardControl800x600_QWERTY_Uppercase";
			this.keyboardControl800x600_QWERTY_Uppercase.Padding = new Padding(10);
			this.keyboardControl800x600_QWERTY_Uppercase.Size = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Uppercase.TabIndex = 0;
			this.keyboardControl800x600_QWERTY_Uppercase.Visible = false;
			this.keyboardControl800x600_QWERTY_Uppercase.BackspaceButtonPressed += new System.EventHandler(this.keyboardControl800x600_BackspaceButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase.SwitchCaseButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchCaseButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase.NewLineButtonPressed += new System.EventHandler(this.keyboardControl800x600_NewLineButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase.CloseCurrentPageButtonPressed += new System.EventHandler(this.keyboardControl800x600_CloseCurrentPageButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase.ReturnToPosButtonPressed += new System.EventHandler(this.keyboardControl800x600_ReturnToPosButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase.SwitchExtraButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchExtraButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase.PrintableCharacterButtonPressed += new PrintableCharacterButtonPressedEventHandler(this.keyboardControl800x600_PrintableCharacterButtonPressed);
			
			//
			// keyboardControl800x600_QWERTY_Uppercase_Extra
			//
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.MaximumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.MinimumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.Name = "keyboardControl800x600_QWERTY_Uppercase_Extra";
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.Padding = new Padding(10);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.Size = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.TabIndex = 0;
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.Visible = false;
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.BackspaceButtonPressed += new System.EventHandler(this.keyboardControl800x600_BackspaceButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.SwitchCaseButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchCaseButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.NewLineButtonPressed += new System.EventHandler(this.keyboardControl800x600_NewLineButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.CloseCurrentPageButtonPressed += new System.EventHandler(this.keyboardControl800x600_CloseCurrentPageButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.ReturnToPosButtonPressed += new System.EventHandler(this.keyboardControl800x600_ReturnToPosButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.SwitchExtraButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchExtraButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_Extra.PrintableCharacterButtonPressed += new PrintableCharacterButtonPressedEventHandler(this.keyboardControl800x600_PrintableCharacterButtonPressed);
			
			//
			// keyboardControl800x600_QWERTY_Uppercase_ExtraLT
			//
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.MaximumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.MinimumSize = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.Name = "keyboardControl800x600_QWERTY_Uppercase_ExtraLT";
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.Padding = new Padding(10);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.Size = new System.Drawing.Size(800, 220);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.TabIndex = 0;
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.Visible = false;
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.BackspaceButtonPressed += new System.EventHandler(this.keyboardControl800x600_BackspaceButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.SwitchCaseButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchCaseButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.NewLineButtonPressed += new System.EventHandler(this.keyboardControl800x600_NewLineButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.CloseCurrentPageButtonPressed += new System.EventHandler(this.keyboardControl800x600_CloseCurrentPageButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.ReturnToPosButtonPressed += new System.EventHandler(this.keyboardControl800x600_ReturnToPosButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.SwitchExtraButtonPressed += new System.EventHandler(this.keyboardControl800x600_SwitchExtraButtonPressed);
			this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT.PrintableCharacterButtonPressed += new PrintableCharacterButtonPressedEventHandler(this.keyboardControl800x600_PrintableCharacterButtonPressed);
			
			//
			// KeyboardControl800x600
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(this.keyboardControl800x600_ABC_Lowercase);
			Controls.Add(this.keyboardControl800x600_ABC_Uppercase);
			Controls.Add(this.keyboardControl800x600_QWERTY_Lowercase);
			Controls.Add(this.keyboardControl800x600_QWERTY_Lowercase_Extra);
			Controls.Add(this.keyboardControl800x600_QWERTY_Uppercase);
			Controls.Add(this.keyboardControl800x600_QWERTY_Uppercase_Extra);
			Controls.Add(this.keyboardControl800x600_QWERTY_Uppercase_ExtraLT);
			Name = "KeyboardControl800x600";
			Size = new System.Drawing.Size(800, 220);
			SizeChanged += new System.EventHandler(this.KeyboardControl800x600_SizeChanged);
			ResumeLayout(false);
		}

	}
}
