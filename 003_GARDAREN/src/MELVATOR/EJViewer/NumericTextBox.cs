using System;
using System.Windows.Forms;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// TextBox which allows to enter only digits and dots.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.TextBox.KeyPress"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.KeyPressEventArgs"/> that contains the event data.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="e"/> parameter is null. </exception>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Calling the base first lets subscribers see every key, including ones that are
            // rejected below.
            base.OnKeyPress(e);

            if (Char.IsDigit(e.KeyChar))
            {
                return;
            }
            else if (e.KeyChar == (char) Keys.Back)
            {
                return;
            }
            else if (e.KeyChar == '.')
            {
                return;
            }
            else
            {
                // Marking the key as handled drops the character. Pasted text never passes through
                // here, so Text can still hold other characters.
                e.Handled = true;
            }
        }

        public int IntValue
        {
            get
            {
                // This throws if Text is empty or contains the dots this box accepts, for example
                // "1.2".
                return Int32.Parse(Text);
            }
        }
    }
}
