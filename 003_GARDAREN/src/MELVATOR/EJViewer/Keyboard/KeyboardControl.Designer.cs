using System;
using System.Windows.Forms;
namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
	public partial
	class KeyboardControl
		: UserControl
	{
		protected
		override void
		Dispose( Boolean disposing )
		{
			if( disposing && ( this.components != null ) ) {
				this.components.Dispose( );
			}
			base.Dispose( disposing );
		}

		private
		void
		InitializeComponent( )
		{
			this.keyboardControl_ABC_Lowercase = new GARDAREN.POS.RetalixHandler.KeyboardControl_ABC_Lowercase();
			this.keyboardControl_ABC_Uppercase = new GARDAREN.POS.RetalixHandler.KeyboardControl_ABC_Uppercase();
			this.keyboardControl_QWERTY_Lowercase = new GARDAREN.POS.RetalixHandler.KeyboardControl_QWERTY_Lowercase();
			this.keyboardControl_QWERTY_Lowercase_Extra = new GARDAREN.POS.RetalixHandler.KeyboardControl_QWERTY_Lowercase_Extra();
			this.keyboardControl_QWERTY_Uppercase = new GARDAREN.POS.RetalixHandler.KeyboardControl_QWERTY_Uppercase();
			this.keyboardControl_QWERTY_Uppercase_Extra = new GARDAREN.POS.RetalixHandler.KeyboardControl_QWERTY_Uppercase_Extra();
			this.SuspendLayout();
			// 
			// keyboardControl_ABC_Lowercase
			// 
			this.keyboardControl_ABC_Lowercase.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl_ABC_Lowercase.MaximumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_ABC_Lowercase.MinimumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_ABC_Lowercase.Name = "keyboardControl_ABC_Lowercase";
			this.keyboardControl_ABC_Lowercase.Padding = new System.Windows.Forms.Padding(10);
			this.keyboardControl_ABC_Lowercase.Size = new System.Drawing.Size(1024, 300);
			this.keyboardControl_ABC_Lowercase.TabIndex = 0;
			this.keyboardControl_ABC_Lowercase.Visible = false;
			this.keyboardControl_ABC_Lowercase.BackspaceButtonPressed += this.keyboardControl_BackspaceButtonPressed;
			this.keyboardControl_ABC_Lowercase.SwitchCaseButtonPressed += this.keyboardControl_SwitchCaseButtonPressed;
			this.keyboardControl_ABC_Lowercase.NewLineButtonPressed += this.keyboardControl_NewLineButtonPressed;
			this.keyboardControl_ABC_Lowercase.CloseCurrentPageButtonPressed += this.keyboardControl_CloseCurrentPageButtonPressed;
			this.keyboardControl_ABC_Lowercase.ReturnToPosButtonPressed += this.keyboardControl_ReturnToPosButtonPressed;
			this.keyboardControl_ABC_Lowercase.SwitchExtraButtonPressed += this.keyboardControl_SwitchExtraButtonPressed;
			this.keyboardControl_ABC_Lowercase.PrintableCharacterButtonPressed += this.keyboardControl_PrintableCharacterButtonPressed;
			// 
			// keyboardControl_ABC_Uppercase
			// 
			this.keyboardControl_ABC_Uppercase.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl_ABC_Uppercase.MaximumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_ABC_Uppercase.MinimumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_ABC_Uppercase.Name = "keyboardControl_ABC_Uppercase";
			this.keyboardControl_ABC_Uppercase.Padding = new System.Windows.Forms.Padding(10);
			this.keyboardControl_ABC_Uppercase.Size = new System.Drawing.Size(1024, 300);
			this.keyboardControl_ABC_Uppercase.TabIndex = 0;
			this.keyboardControl_ABC_Uppercase.Visible = false;
			this.keyboardControl_ABC_Uppercase.BackspaceButtonPressed += this.keyboardControl_BackspaceButtonPressed;
			this.keyboardControl_ABC_Uppercase.SwitchCaseButtonPressed += this.keyboardControl_SwitchCaseButtonPressed;
			this.keyboardControl_ABC_Uppercase.NewLineButtonPressed += this.keyboardControl_NewLineButtonPressed;
			this.keyboardControl_ABC_Uppercase.CloseCurrentPageButtonPressed += this.keyboardControl_CloseCurrentPageButtonPressed;
			this.keyboardControl_ABC_Uppercase.ReturnToPosButtonPressed += this.keyboardControl_ReturnToPosButtonPressed;
			this.keyboardControl_ABC_Uppercase.SwitchExtraButtonPressed += this.keyboardControl_SwitchExtraButtonPressed;
			this.keyboardControl_ABC_Uppercase.PrintableCharacterButtonPressed += this.keyboardControl_PrintableCharacterButtonPressed;
			// 
			// keyboardControl_QWERTY_Lowercase
			// 
			this.keyboardControl_QWERTY_Lowercase.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl_QWERTY_Lowercase.MaximumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Lowercase.MinimumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Lowercase.Name = "keyboardControl_QWERTY_Lowercase";
			this.keyboardControl_QWERTY_Lowercase.Padding = new System.Windows.Forms.Padding(10);
			this.keyboardControl_QWERTY_Lowercase.Size = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Lowercase.TabIndex = 0;
			this.keyboardControl_QWERTY_Lowercase.Visible = false;
			this.keyboardControl_QWERTY_Lowercase.BackspaceButtonPressed += this.keyboardControl_BackspaceButtonPressed;
			this.keyboardControl_QWERTY_Lowercase.SwitchCaseButtonPressed += this.keyboardControl_SwitchCaseButtonPressed;
			this.keyboardControl_QWERTY_Lowercase.NewLineButtonPressed += this.keyboardControl_NewLineButtonPressed;
			this.keyboardControl_QWERTY_Lowercase.CloseCurrentPageButtonPressed += this.keyboardControl_CloseCurrentPageButtonPressed;
			this.keyboardControl_QWERTY_Lowercase.ReturnToPosButtonPressed += this.keyboardControl_ReturnToPosButtonPressed;
			this.keyboardControl_QWERTY_Lowercase.SwitchExtraButtonPressed += this.keyboardControl_SwitchExtraButtonPressed;
			this.keyboardControl_QWERTY_Lowercase.PrintableCharacterButtonPressed += this.keyboardControl_PrintableCharacterButtonPressed;
			// 
			// keyboardControl_QWERTY_Lowercase_Extra
			// 
			this.keyboardControl_QWERTY_Lowercase_Extra.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl_QWERTY_Lowercase_Extra.MaximumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Lowercase_Extra.MinimumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Lowercase_Extra.Name = "keyboardControl_QWERTY_Lowercase_Extra";
			this.keyboardControl_QWERTY_Lowercase_Extra.Padding = new System.Windows.Forms.Padding(10);
			this.keyboardControl_QWERTY_Lowercase_Extra.Size = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Lowercase_Extra.TabIndex = 0;
			this.keyboardControl_QWERTY_Lowercase_Extra.Visible = false;
			this.keyboardControl_QWERTY_Lowercase_Extra.BackspaceButtonPressed += this.keyboardControl_BackspaceButtonPressed;
			this.keyboardControl_QWERTY_Lowercase_Extra.SwitchCaseButtonPressed += this.keyboardControl_SwitchCaseButtonPressed;
			this.keyboardControl_QWERTY_Lowercase_Extra.NewLineButtonPressed += this.keyboardControl_NewLineButtonPressed;
			this.keyboardControl_QWERTY_Lowercase_Extra.CloseCurrentPageButtonPressed += this.keyboardControl_CloseCurrentPageButtonPressed;
			this.keyboardControl_QWERTY_Lowercase_Extra.ReturnToPosButtonPressed += this.keyboardControl_ReturnToPosButtonPressed;
			this.keyboardControl_QWERTY_Lowercase_Extra.SwitchExtraButtonPressed += this.keyboardControl_SwitchExtraButtonPressed;
			this.keyboardControl_QWERTY_Lowercase_Extra.PrintableCharacterButtonPressed += this.keyboardControl_PrintableCharacterButtonPressed;
			// 
			// keyboardControl_QWERTY_Uppercase
			// 
			this.keyboardControl_QWERTY_Uppercase.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl_QWERTY_Uppercase.MaximumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Uppercase.MinimumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Uppercase.Name = "keyboardControl_QWERTY_Uppercase";
			this.keyboardControl_QWERTY_Uppercase.Padding = new System.Windows.Forms.Padding(10);
			this.keyboardControl_QWERTY_Uppercase.Size = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Uppercase.TabIndex = 0;
			this.keyboardControl_QWERTY_Uppercase.Visible = false;
			this.keyboardControl_QWERTY_Uppercase.BackspaceButtonPressed += this.keyboardControl_BackspaceButtonPressed;
			this.keyboardControl_QWERTY_Uppercase.SwitchCaseButtonPressed += this.keyboardControl_SwitchCaseButtonPressed;
			this.keyboardControl_QWERTY_Uppercase.NewLineButtonPressed += this.keyboardControl_NewLineButtonPressed;
			this.keyboardControl_QWERTY_Uppercase.CloseCurrentPageButtonPressed += this.keyboardControl_CloseCurrentPageButtonPressed;
			this.keyboardControl_QWERTY_Uppercase.ReturnToPosButtonPressed += this.keyboardControl_ReturnToPosButtonPressed;
			this.keyboardControl_QWERTY_Uppercase.SwitchExtraButtonPressed += this.keyboardControl_SwitchExtraButtonPressed;
			this.keyboardControl_QWERTY_Uppercase.PrintableCharacterButtonPressed += this.keyboardControl_PrintableCharacterButtonPressed;
			// 
			// keyboardControl_QWERTY_Uppercase_Extra
			// 
			this.keyboardControl_QWERTY_Uppercase_Extra.Location = new System.Drawing.Point(0, 0);
			this.keyboardControl_QWERTY_Uppercase_Extra.MaximumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Uppercase_Extra.MinimumSize = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Uppercase_Extra.Name = "keyboardControl_QWERTY_Uppercase_Extra";
			this.keyboardControl_QWERTY_Uppercase_Extra.Padding = new System.Windows.Forms.Padding(10);
			this.keyboardControl_QWERTY_Uppercase_Extra.Size = new System.Drawing.Size(1024, 300);
			this.keyboardControl_QWERTY_Uppercase_Extra.TabIndex = 0;
			this.keyboardControl_QWERTY_Uppercase_Extra.Visible = false;
			this.keyboardControl_QWERTY_Uppercase_Extra.BackspaceButtonPressed += this.keyboardControl_BackspaceButtonPressed;
			this.keyboardControl_QWERTY_Uppercase_Extra.SwitchCaseButtonPressed += this.keyboardControl_SwitchCaseButtonPressed;
			this.keyboardControl_QWERTY_Uppercase_Extra.NewLineButtonPressed += this.keyboardControl_NewLineButtonPressed;
			this.keyboardControl_QWERTY_Uppercase_Extra.CloseCurrentPageButtonPressed += this.keyboardControl_CloseCurrentPageButtonPressed;
			this.keyboardControl_QWERTY_Uppercase_Extra.ReturnToPosButtonPressed += this.keyboardControl_ReturnToPosButtonPressed;
			this.keyboardControl_QWERTY_Uppercase_Extra.SwitchExtraButtonPressed += this.keyboardControl_SwitchExtraButtonPressed;
			this.keyboardControl_QWERTY_Uppercase_Extra.PrintableCharacterButtonPressed += this.keyboardControl_PrintableCharacterButtonPressed;
			// 
			// KeyboardControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.keyboardControl_ABC_Lowercase);
			this.Controls.Add(this.keyboardControl_ABC_Uppercase);
			this.Controls.Add(this.keyboardControl_QWERTY_Lowercase);
			this.Controls.Add(this.keyboardControl_QWERTY_Lowercase_Extra);
			this.Controls.Add(this.keyboardControl_QWERTY_Uppercase);
			this.Controls.Add(this.keyboardControl_QWERTY_Uppercase_Extra);
			this.Name = "KeyboardControl";
			this.Size = new System.Drawing.Size(1024, 300);
			this.SizeChanged += this.KeyboardControl_SizeChanged;
			this.ResumeLayout(false);
		}

		private
		System.ComponentModel.IContainer
			components = null;

		private
		GARDAREN.POS.RetalixHandler.KeyboardControl_ABC_Lowercase
			keyboardControl_ABC_Lowercase;
		private
		GARDAREN.POS.RetalixHandler.KeyboardControl_ABC_Uppercase
			keyboardControl_ABC_Uppercase;
		private
		GARDAREN.POS.RetalixHandler.KeyboardControl_QWERTY_Lowercase
			keyboardControl_QWERTY_Lowercase;
		private
		GARDAREN.POS.RetalixHandler.KeyboardControl_QWERTY_Lowercase_Extra
			keyboardControl_QWERTY_Lowercase_Extra;
		private
		GARDAREN.POS.RetalixHandler.KeyboardControl_QWERTY_Uppercase
			keyboardControl_QWERTY_Uppercase;
		private
		GARDAREN.POS.RetalixHandler.KeyboardControl_QWERTY_Uppercase_Extra
			keyboardControl_QWERTY_Uppercase_Extra;
	}
}
