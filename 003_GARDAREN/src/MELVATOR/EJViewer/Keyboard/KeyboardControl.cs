/*
 * Hosts six on-screen keyboard pages stacked at the same spot, shows one at a time, and turns
 * their button events into input for whatever control the caller places in CurrentControl. All
 * pages share the same handlers, which tell pages apart by the sender and pick the next page
 * through ShowKeyboard. Typed characters and backspace reach the target as WM_CHAR messages, while
 * the close and return buttons raise Returning. Page-wide settings are written to every page at
 * once and read back from the first.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
    public partial class KeyboardControl : UserControl
    {
		/// <summary>
		/// Set by the caller to the control that should receive typed input; only a TextBox,
		/// DateTimePicker or NumericTextBox gets anything, and any other value or null makes key
		/// presses do nothing.
		/// </summary>
		public Object CurrentControl;

        /// <summary>
        /// Win32 message codes; WM_CHAR carries a character code in wParam, which the target
        /// control treats as typed text.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_CHAR = 0x102;

        #region PInvoke declarations
        /// <summary>
        /// Synchronous Win32 send: the call returns only after the target control has handled the
        /// message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true,
        CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);
        #endregion

        public event EventHandler Returning;

        /// <summary>
        /// Every page gets the same value, so the setting survives switching pages.
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        public bool CloseCurrentPageButtonVisible
        {
            // Reads from Controls[0], the first page added in InitializeComponent; every child of
            // Controls must implement IKeyboardControl, or the cast in the getter or setter
            // throws.
            get { return ((IKeyboardControl)this.Controls[0]).CloseCurrentPageButtonVisible; }
            set { foreach (IKeyboardControl page in this.Controls) page.CloseCurrentPageButtonVisible = value; }
        }

        [Browsable(true), DefaultValue(true)]
        public bool NewLineButtonVisible
        {
            get { return ((IKeyboardControl)this.Controls[0]).NewLineButtonVisible; }
            set { foreach (IKeyboardControl page in this.Controls) page.NewLineButtonVisible = value; }
        }

        public string ReturnToPosMsg
        {
            get { return ((IKeyboardControl)this.Controls[0]).ReturnToPosMsg; }
            set { foreach (IKeyboardControl page in this.Controls) page.ReturnToPosMsg = value; }
        }

        public KeyboardExtraLayout KeyboardExtra { get; set; }

        public KeyboardControl()
        {
            this.InitializeComponent();

            // All pages start hidden, so one must be shown here or the control appears empty.
            this.ShowKeyboard(this.keyboardControl_QWERTY_Uppercase_Extra);
        }

        private void Returning_Invoke()
		{
			// The null check covers the case where no handler has subscribed.
			if( this.Returning != null )
				this.Returning( this, EventArgs.Empty );
		}

        #region TouchScreenForm events handler
        private void keyboardControl_PrintableCharacterButtonPressed(object sender, PrintableCharacterButtonPressedEventArgs args)
        {
            // the character with the corresponding ASCII code is typed 
            // into the currently focused control
            if (this.CurrentControl != null)
            {
                // The first type that matches wins; a CurrentControl of another type yields null
                // and the key press is dropped.
                Control c = (this.CurrentControl as TextBox)
                         ?? (this.CurrentControl as DateTimePicker)
                         ?? (Control)(this.CurrentControl as NumericTextBox);
                if (c != null)
                {
                    // Reading Handle creates the window handle if it does not exist yet; for
                    // example 'a' is sent with wParam 97 and lParam zero.
                    SendMessage(c.Handle, WM_CHAR, new IntPtr((int)args.Character), IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Toggles a QWERTY page with its extra counterpart of the same case; the ABC pages have no
        /// extra page, so the button does nothing there.
        /// </summary>
        private void keyboardControl_SwitchExtraButtonPressed(object sender, EventArgs e)
        {
            // switch between keyboards
            Control keyboardControl = (Control)sender;
            if (keyboardControl == this.keyboardControl_QWERTY_Lowercase)
            {
                this.ShowKeyboard(this.keyboardControl_QWERTY_Lowercase_Extra);
            }
            else if (keyboardControl == this.keyboardControl_QWERTY_Lowercase_Extra)
            {
                this.ShowKeyboard(this.keyboardControl_QWERTY_Lowercase);
            }
            else if (keyboardControl == this.keyboardControl_QWERTY_Uppercase)
            {
                this.ShowKeyboard(this.keyboardControl_QWERTY_Uppercase_Extra);
            }
            else if (keyboardControl == this.keyboardControl_QWERTY_Uppercase_Extra)
            {
                this.ShowKeyboard(this.keyboardControl_QWERTY_Uppercase);
            }
        }

        /// <summary>
        /// Toggles case while keeping layout and extra state, for example QWERTY_Lowercase_Extra
        /// goes to QWERTY_Uppercase_Extra.
        /// </summary>
        private void keyboardControl_SwitchCaseButtonPressed(object sender, EventArgs e)
        {
            // switch between keyboards
            Control keyboardControl = (Control)sender;
            if (keyboardControl == this.keyboardControl_ABC_Lowercase)
            {
                this.ShowKeyboard(this.keyboardControl_ABC_Uppercase);
            }
            else if (keyboardControl == this.keyboardControl_ABC_Uppercase)
            {
                this.ShowKeyboard(this.keyboardControl_ABC_Lowercase);
            }
            else if (keyboardControl == this.keyboardControl_QWERTY_Lowercase)
            {
                this.ShowKeyboard(this.keyboardControl_QWERTY_Uppercase);
            }
            else if (keyboardControl == this.keyboardControl_QWERTY_Uppercase)
            {
                this.ShowKeyboard(this.keyboardControl_QWERTY_Lowercase);
            }
            else if (keyboardControl == this.keyboardControl_QWERTY_Lowercase_Extra)
            {
                this.ShowKeyboard(this.keyboardControl_QWERTY_Uppercase_Extra);
            }
            else if (keyboardControl == this.keyboardControl_QWERTY_Uppercase_Extra)
            {
                this.ShowKeyboard(this.keyboardControl_QWERTY_Lowercase_Extra);
            }
        }

        private void keyboardControl_BackspaceButtonPressed(object sender, EventArgs e)
        {
            // backspace pressed
            if (this.CurrentControl != null)
            {
                Control c = (this.CurrentControl as TextBox)
                         ?? (this.CurrentControl as DateTimePicker)
                         ?? (Control)(this.CurrentControl as NumericTextBox);
                if (c != null)
                {
                    // Character code 8 is backspace, so the target deletes as if the key had been
                    // typed.
                    SendMessage(c.Handle, WM_CHAR, new IntPtr(8), IntPtr.Zero);
                }
            }
        }

        private void keyboardControl_NewLineButtonPressed(object sender, EventArgs e)
        {
            // new line pressed
        }

        private void keyboardControl_CloseCurrentPageButtonPressed(object sender, EventArgs e)
        {
            // close current page button pressed
			this.Returning_Invoke();
		}

        private void keyboardControl_ReturnToPosButtonPressed(object sender, EventArgs e)
        {
            // return to POS pressed
            this.Returning_Invoke();
        }
        
        /// <summary>
        /// Pages share location (0,0), so hiding all six before showing the chosen one leaves a
        /// single page visible.
        /// </summary>
        private void ShowKeyboard(Control keyboardControl)
        {
            this.keyboardControl_ABC_Lowercase.Visible = false;
            this.keyboardControl_ABC_Uppercase.Visible = false;
            this.keyboardControl_QWERTY_Lowercase.Visible = false;
            this.keyboardControl_QWERTY_Lowercase_Extra.Visible = false;
            this.keyboardControl_QWERTY_Uppercase.Visible = false;
            this.keyboardControl_QWERTY_Uppercase_Extra.Visible = false;

            keyboardControl.Visible = true;
        }
        private void KeyboardControl_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control c in this.Controls)
            {
                // Centers each page horizontally: width 1280 with a 1024-wide page gives Left 128,
                // while width 800 would give -112 and is clamped to 0 so the page stays
                // left-aligned.
                c.Left = Math.Max(0, (this.Width - c.Width)/2);
            }
        }
        #endregion
    }
}
