/*
 * Marks a settings control as differing from its default by making its font bold, and a check box
 * also by giving it a gray background. Both marks are undone when the value returns to its
 * default.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EcrDriverConfig
{
    class Tools
    {
        public static void MarkControlAsChanged(Control control, bool hasChanged)
        {
            Font font = control.Font;
            FontStyle fontstyle = font.Style;

            if (hasChanged)
                fontstyle |= FontStyle.Bold;
            else
                fontstyle &= ~FontStyle.Bold;

            // A new Font is built only when the bold bit actually flips, so repeated calls in the
            // same state leave the control's font as it is.
            if (font.Style != fontstyle)
            {
                control.Font = new Font(font.FontFamily, font.Size, fontstyle, font.Unit, font.GdiCharSet, font.GdiVerticalFont);

                if (control is ComboBox)
                    (control as ComboBox).Select(0, 0);
            }

            if (control is CheckBox)
            {
                if (hasChanged)
                    control.BackColor = Color.Gray;
                else
                    control.ResetBackColor();
            }
        }
    }
}
