/*
 * Immutable event data that carries the one character a printable-character button produced; the
 * constructor sets it and Character reads it.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
    public class PrintableCharacterButtonPressedEventArgs
    {
        private readonly char c;

        public PrintableCharacterButtonPressedEventArgs(char c)
        {
            this.c = c;
        }

        public char Character
        {
            get { return c; }
        }
    }
}
