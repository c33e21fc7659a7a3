/*
 * Scales the 1024x300 keyboard pages of GARDAREN.POS.RetalixHandler down to 800x220 for an 800x600
 * screen. Each variant calls Fit after its base constructor has built and relabelled the keys. The
 * Lithuanian page is built here from the lowercase QWERTY page, with its letters mapped before
 * scaling.
 */
using System.Drawing;
using System.Windows.Forms;
using GARDAREN.POS.RetalixHandler;

namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
    /// <summary>
    /// Pages of KeyboardControl800x600: the 1024x300 pages scaled down to 800x220.
    /// </summary>
    internal static class KeyboardPage800x600
    {
        public static void Fit(UserControl page)
        {
            page.MinimumSize = page.MaximumSize = Size.Empty;
            // Widths are multiplied by 800/1024 = 0.78125 and heights by 220/300, about 0.733, so
            // a 64 by 60 key becomes 50 by 44.
            page.Scale(new SizeF(800f / 1024f, 220f / 300f));
            // The page is set to exactly 800 by 220 and held there by equal minimum and maximum
            // sizes, whatever rounding Scale gave.
            page.MinimumSize = page.MaximumSize = page.Size = new Size(800, 220);
        }
    }

    public class KeyboardControl800x600_QWERTY_Lowercase : KeyboardControl_QWERTY_Lowercase
    {
        public KeyboardControl800x600_QWERTY_Lowercase() { KeyboardPage800x600.Fit(this); }
    }

    public class KeyboardControl800x600_QWERTY_Uppercase : KeyboardControl_QWERTY_Uppercase
    {
        public KeyboardControl800x600_QWERTY_Uppercase() { KeyboardPage800x600.Fit(this); }
    }

    public class KeyboardControl800x600_QWERTY_Lowercase_Extra : KeyboardControl_QWERTY_Lowercase_Extra
    {
        public KeyboardControl800x600_QWERTY_Lowercase_Extra() { KeyboardPage800x600.Fit(this); }
    }

    public class KeyboardControl800x600_QWERTY_Uppercase_Extra : KeyboardControl_QWERTY_Uppercase_Extra
    {
        public KeyboardControl800x600_QWERTY_Uppercase_Extra() { KeyboardPage800x600.Fit(this); }
    }

    public class KeyboardControl800x600_QWERTY_Uppercase_ExtraLT : KeyboardControl_QWERTY_Lowercase
    {
        public KeyboardControl800x600_QWERTY_Uppercase_ExtraLT()
        {
            // Extra accepts a letter only at a multiple of three in the pairs and returns the
            // character after it, so 'e' at 6 becomes 'ę' and then 'Ę'. A letter with no variant,
            // like 'q', is only uppercased.
            KeyboardLetters.Map(this, letter => KeyboardLetters.Extra(letter, KeyboardLetters.Lithuanian).ToUpper());
            KeyboardPage800x600.Fit(this);
        }
    }

    public class KeyboardControl800x600_ABC_Lowercase : KeyboardControl_ABC_Lowercase
    {
        public KeyboardControl800x600_ABC_Lowercase() { KeyboardPage800x600.Fit(this); }
    }

    public class KeyboardControl800x600_ABC_Uppercase : KeyboardControl_ABC_Uppercase
    {
        public KeyboardControl800x600_ABC_Uppercase() { KeyboardPage800x600.Fit(this); }
    }
}
