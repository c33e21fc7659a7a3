/*
 * Hosts seven keyboard layouts stacked at the same spot and shows one at a time, tracking it in
 * currentKeyboard. Every layout's events go to the same handlers, which use the sender to choose
 * the next layout or to type into CurrentControl. Keys are typed by posting WM_CHAR to the
 * target's window handle. The close and return-to-POS keys both raise Returning. Settings are
 * copied to all seven layouts, so a value set once still applies after the visible layout changes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
	public partial class KeyboardControl800x600 : UserControl
	{
		/// <summary>
		/// Standard Win32 keyboard message identifiers; only WM_CHAR is sent by this class.
		/// </summary>
		private const int WM_KEYDOWN = 256;
		
		private const int WM_KEYUP = 257;

		private const int WM_CHAR = 258;
		
		/// <summary>
		/// Target of typed keys, set from outside; only a TextBox, DateTimePicker or NumericTextBox
		/// receives anything, and any other object is ignored.
		/// </summary>
		public object CurrentControl;

		private EventHandler returning;

		/// <summary>
		/// The visible layout, assigned in ShowKeyboard; the property getters read from it and
		/// depend on the constructor having called ShowKeyboard.
		/// </summary>
		private IKeyboardControl currentKeyboard;

		/// <summary>
		/// Picks which extra layout the uppercase QWERTY extra key opens; a value other than LV or
		/// LT makes that key do nothing.
		/// </summary>
		private KeyboardExtraLayout extraLayout;

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		[Browsable(true)]
		[DefaultValue(true)]
		public bool CloseCurrentPageButtonVisible
		{
			get
			{
				return currentKeyboard.CloseCurrentPageButtonVisible;
			}
			set
			{
				// Written to the current layout and to all seven, so switching layouts keeps the
				// setting.
				currentKeyboard.CloseCurrentPageButtonVisible = value;
				keyboardControl800x600_ABC_Lowercase.CloseCurrentPageButtonVisible = value;
				keyboardControl800x600_ABC_Uppercase.CloseCurrentPageButtonVisible = value;
				keyboardControl800x600_QWERTY_Lowercase.CloseCurrentPageButtonVisible = value;
				keyboardControl800x600_QWERTY_Lowercase_Extra.CloseCurrentPageButtonVisible = value;
				keyboardControl800x600_QWERTY_Uppercase.CloseCurrentPageButtonVisible = value;
				keyboardControl800x600_QWERTY_Uppercase_Extra.CloseCurrentPageButtonVisible = value;
				keyboardControl800x600_QWERTY_Uppercase_ExtraLT.CloseCurrentPageButtonVisible = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(true)]
		public bool NewLineButtonVisible
		{
			get
			{
				return currentKeyboard.NewLineButtonVisible;
			}
			set
			{
				currentKeyboard.NewLineButtonVisible = value;
				keyboardControl800x600_ABC_Lowercase.NewLineButtonVisible = value;
				keyboardControl800x600_ABC_Uppercase.NewLineButtonVisible = value;
				keyboardControl800x600_QWERTY_Lowercase.NewLineButtonVisible = value;
				keyboardControl800x600_QWERTY_Lowercase_Extra.NewLineButtonVisible = value;
				keyboardControl800x600_QWERTY_Uppercase.NewLineButtonVisible = value;
				keyboardControl800x600_QWERTY_Uppercase_Extra.NewLineButtonVisible = value;
				keyboardControl800x600_QWERTY_Uppercase_ExtraLT.NewLineButtonVisible = value;
			}
		}

		public string ReturnToPosMsg
		{
			get
			{
				return currentKeyboard.ReturnToPosMsg;
			}
			set
			{
				currentKeyboard.ReturnToPosMsg = value;
				keyboardControl800x600_ABC_Lowercase.ReturnToPosMsg = value;
				keyboardControl800x600_ABC_Uppercase.ReturnToPosMsg = value;
				keyboardControl800x600_QWERTY_Lowercase.ReturnToPosMsg = value;
				keyboardControl800x600_QWERTY_Lowercase_Extra.ReturnToPosMsg = value;
				keyboardControl800x600_QWERTY_Uppercase.ReturnToPosMsg = value;
				keyboardControl800x600_QWERTY_Uppercase_Extra.ReturnToPosMsg = value;
				keyboardControl800x600_QWERTY_Uppercase_ExtraLT.ReturnToPosMsg = value;
			}
		}

		public KeyboardExtraLayout KeyboardExtra
		{
			get
			{
				return extraLayout;
			}
			set
			{
				extraLayout = value;
			}
		}

		/// <summary>
		/// Synchronized accessors lock on this instance while subscribers are added or removed.
		/// </summary>
		public event EventHandler Returning
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				returning += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				returning -= value;
			}
		}

		public KeyboardControl800x600()
		{
			InitializeComponent();
			// Opens on uppercase QWERTY, which also makes currentKeyboard non-null before any
			// getter runs.
			ShowKeyboard(keyboardControl800x600_QWERTY_Uppercase);
		}

		private void keyboardControl800x600_PrintableCharacterButtonPressed(object sender, PrintableCharacterButtonPressedEventArgs args)
		{
			if (CurrentControl != null)
			{
				// Tries each supported type in turn; if none match, control is null and the key is
				// dropped.
				Control control = CurrentControl as TextBox ?? (CurrentControl as DateTimePicker) ?? (Control)(CurrentControl as NumericTextBox);
				
				if (control != null)
				{
					// The character goes in wParam of WM_CHAR, so the control handles it as typed
					// text.
					SendMessage(control.Handle, WM_CHAR, new IntPtr(args.Character), IntPtr.Zero);
					// Extra layouts are one-shot: after a single character, QWERTY_Uppercase_Extra
					// or ExtraLT returns to QWERTY_Uppercase and QWERTY_Lowercase_Extra returns to
					// QWERTY_Lowercase.
					UserControl userControl = (UserControl)sender;
					if (userControl == keyboardControl800x600_QWERTY_Lowercase_Extra)
						ShowKeyboard(keyboardControl800x600_QWERTY_Lowercase);
					else if (userControl == keyboardControl800x600_QWERTY_Uppercase_Extra)
						ShowKeyboard(keyboardControl800x600_QWERTY_Uppercase);
					else if (userControl == keyboardControl800x600_QWERTY_Uppercase_ExtraLT)
						ShowKeyboard(keyboardControl800x600_QWERTY_Uppercase);
				}
			}
		}

		/// <summary>
		/// Toggles between a QWERTY layout and its extra variant; a press from either ABC layout
		/// changes nothing.
		/// </summary>
		private void keyboardControl800x600_SwitchExtraButtonPressed(object sender, EventArgs e)
		{
			UserControl userControl = (UserControl)sender;
			if (userControl == keyboardControl800x600_QWERTY_Lowercase)
				ShowKeyboard(keyboardControl800x600_QWERTY_Lowercase_Extra);
			else if (userControl == keyboardControl800x600_QWERTY_Lowercase_Extra)
				ShowKeyboard(keyboardControl800x600_QWERTY_Lowercase);
			else if (userControl == keyboardControl800x600_QWERTY_Uppercase)
			{
				switch (extraLayout)
				{
					case KeyboardExtraLayout.LV: ShowKeyboard(keyboardControl800x600_QWERTY_Uppercase_Extra); break;
					case KeyboardExtraLayout.LT: ShowKeyboard(keyboardControl800x600_QWERTY_Uppercase_ExtraLT); break;
				}
			}
			else if (userControl == keyboardControl800x600_QWERTY_Uppercase_Extra)
				ShowKeyboard(keyboardControl800x600_QWERTY_Uppercase);
			else if (userControl == keyboardControl800x600_QWERTY_Uppercase_ExtraLT)
				ShowKeyboard(keyboardControl800x600_QWERTY_Uppercase);
		}

		/// <summary>
		/// Flips case within the same family, e.g. QWERTY_Lowercase_Extra to
		/// QWERTY_Uppercase_Extra; a press from ExtraLT has no branch and changes nothing.
		/// </summary>
		private void keyboardControl800x600_SwitchCaseButtonPressed(object sender, EventArgs e)
		{
			UserControl userControl = (UserControl)sender;
			if (userControl == keyboardControl800x600_ABC_Lowercase)
				ShowKeyboard(keyboardControl800x600_ABC_Uppercase);
			else if (userControl == keyboardControl800x600_ABC_Uppercase)
				ShowKeyboard(keyboardControl800x600_ABC_Lowercase);
			else if (userControl == keyboardControl800x600_QWERTY_Lowercase)
				ShowKeyboard(keyboardControl800x600_QWERTY_Uppercase);
			else if (userControl == keyboardControl800x600_QWERTY_Uppercase)
				ShowKeyboard(keyboardControl800x600_QWERTY_Lowercase);
			else if (userControl == keyboardControl800x600_QWERTY_Lowercase_Extra)
				ShowKeyboard(keyboardControl800x600_QWERTY_Uppercase_Extra);
			else if (userControl == keyboardControl800x600_QWERTY_Uppercase_Extra)
				ShowKeyboard(keyboardControl800x600_QWERTY_Lowercase_Extra);
		}

		private void keyboardControl800x600_BackspaceButtonPressed(object sender, EventArgs e)
		{
			if (CurrentControl != null)
			{
				Control control = CurrentControl as TextBox ?? (CurrentControl as DateTimePicker) ?? (Control)(CurrentControl as NumericTextBox);
				
				if (control != null)
				{
					// Character code 8 is backspace, so sending it as WM_CHAR makes the text
					// control delete the character before the caret.
					SendMessage(control.Handle, WM_CHAR, new IntPtr(8), IntPtr.Zero);
				}
			}
		}

		private void keyboardControl800x600_NewLineButtonPressed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Raises Returning with this control as the sender, not the layout that was pressed.
		/// </summary>
		private void keyboardControl800x600_CloseCurrentPageButtonPressed(object sender, EventArgs e)
		{
			if (returning != null)
				returning(this, EventArgs.Empty);
		}

		private void keyboardControl800x600_ReturnToPosButtonPressed(object sender, EventArgs e)
		{
			if (returning != null)
				returning(this, EventArgs.Empty);
		}

		/// <summary>
		/// Hides every layout before showing the chosen one, so only one is ever visible; the
		/// argument must be a Control that implements IKeyboardControl, or a cast throws.
		/// </summary>
		private void ShowKeyboard(object keyboardControl)
		{
			keyboardControl800x600_ABC_Lowercase.Visible = false;
			keyboardControl800x600_ABC_Uppercase.Visible = false;
			keyboardControl800x600_QWERTY_Lowercase.Visible = false;
			keyboardControl800x600_QWERTY_Lowercase_Extra.Visible = false;
			keyboardControl800x600_QWERTY_Uppercase.Visible = false;
			keyboardControl800x600_QWERTY_Uppercase_Extra.Visible = false;
			keyboardControl800x600_QWERTY_Uppercase_ExtraLT.Visible = false;
			((Control)keyboardControl).Visible = true;
			currentKeyboard = (IKeyboardControl)keyboardControl;
		}

		/// <summary>
		/// Centres each layout horizontally: a width of 1024 with an 800-wide layout gives Left =
		/// (1024 - 800) / 2 = 112, and a host narrower than the layout clamps Left to 0.
		/// </summary>
		private void KeyboardControl800x600_SizeChanged(object sender, EventArgs e)
		{
			foreach (Control control in Controls)
			{
				control.Left = Math.Max(0, (Width - control.Width) / 2);
			}
		}
	}
}
