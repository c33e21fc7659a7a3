/*
 * A button that works as a toggle: setting Checked to true paints it with CheckedColor and
 * unchecks sibling buttons of the same exact type that share its group number, which gives
 * radio-button behaviour. Unchecking restores the back colour it had before it was checked.
 */
#region Using

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
	public class ButtonEx : Button
	{
		#region Variables (4)

		/// <summary>
		/// -1 means no group; a button left at -1 is never unchecked by its siblings.
		/// </summary>
		private int groupNumber = -1;
		private Color initialBackColor;
		private Color checkedColor;
		private bool isChecked;

		#endregion

		#region Constructor

		public ButtonEx()
		{
			// Clicking the button does not move input focus to it.
			SetStyle(ControlStyles.Selectable, false);
		}
		#endregion

		#region Properties (3)

		[DefaultValue(-1)]
		[Browsable(true)]
		public int GroupNumber
		{
			get { return groupNumber; }
			set { groupNumber = value; }
		}

		[Browsable(true)]
		public Color CheckedColor
		{
			get { return checkedColor; }
			set { checkedColor = value; }
		}

		[DefaultValue(false)]
		[Browsable(true)]
		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;

				isChecked = value;

				if (isChecked)
				{
					// when pressed, search for other controls
					// with the same type and the same group
					// and disactivate them

					if (Parent != null)
					{
						foreach (Control control in Parent.Controls)
						{
							if (!control.Equals(this) && control.GetType() == GetType())
							{
								ButtonEx buttonEx = (ButtonEx)control;
								// Only checked siblings with a real group equal to this one are
								// released, and their own setter restores their colour.
								if (buttonEx.GroupNumber != -1 && buttonEx.GroupNumber == GroupNumber && buttonEx.Checked)
								{
									buttonEx.Checked = false;
								}
							}
						}
					}

					// Saved only on the false-to-true change, so unchecking brings back the colour
					// shown just before checking.
					initialBackColor = BackColor;
				}

				BackColor = (isChecked) ? CheckedColor : initialBackColor;
			}
		}

		#endregion
	}
}
