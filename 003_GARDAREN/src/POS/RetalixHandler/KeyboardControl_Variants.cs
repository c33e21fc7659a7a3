namespace GARDAREN.POS.RetalixHandler
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The other keyboard pages: the QWERTY_Lowercase page with other letters shown and sent.
    /// </summary>
    internal static class KeyboardLetters
    {
        public const string Latvian = "aā cč eē gģ iī kķ lļ nņ sš uū zž";
        public const string Lithuanian = "aą cč eę iį sš uų zž";

        /// <summary>
        /// Changes the Tag (the character sent) and the Text of every letter key.
        /// </summary>
        public static void Map(Control page, Func<string, string> map)
        {
            foreach (Control key in page.Controls)
            {
                string letter = key.Tag as string;
                if (letter != null && letter.Length == 1 && Char.IsLetter(letter[0]))
                    key.Tag = key.Text = map(letter);
            }
        }

        /// <summary>
        /// Puts the letters in alphabetical order, row by row from the top left key.
        /// </summary>
        public static void Alphabetical(Control page)
        {
            Control[] keys = page.Controls.Cast<Control>().Where(key => key.Tag is string && ((string)key.Tag).Length == 1 && Char.IsLetter(((string)key.Tag)[0]))
                .OrderBy(key => key.Top).ThenBy(key => key.Left).ToArray();
            for (int i = 0; i < keys.Length; i++)
                keys[i].Tag = keys[i].Text = ((char)('a' + i)).ToString();
        }

        /// <summary>
        /// Replaces each letter that has a national variant in pairs ("aā cč ...") by that variant.
        /// </summary>
        public static string Extra(string letter, string pairs)
        {
            int i = pairs.IndexOf(letter, StringComparison.Ordinal);
            return i >= 0 && i % 3 == 0 ? pairs[i + 1].ToString() : letter;
        }
    }

    public class KeyboardControl_QWERTY_Uppercase : KeyboardControl_QWERTY_Lowercase
    {
        public KeyboardControl_QWERTY_Uppercase()
        {
            KeyboardLetters.Map(this, letter => letter.ToUpper());
        }
    }

    public class KeyboardControl_QWERTY_Lowercase_Extra : KeyboardControl_QWERTY_Lowercase
    {
        public KeyboardControl_QWERTY_Lowercase_Extra()
        {
            KeyboardLetters.Map(this, letter => KeyboardLetters.Extra(letter, KeyboardLetters.Latvian));
        }
    }

    public class KeyboardControl_QWERTY_Uppercase_Extra : KeyboardControl_QWERTY_Lowercase
    {
        public KeyboardControl_QWERTY_Uppercase_Extra()
        {
            KeyboardLetters.Map(this, letter => KeyboardLetters.Extra(letter, KeyboardLetters.Latvian).ToUpper());
        }
    }

    public class KeyboardControl_ABC_Lowercase : KeyboardControl_QWERTY_Lowercase
    {
        public KeyboardControl_ABC_Lowercase()
        {
            KeyboardLetters.Alphabetical(this);
        }
    }

    public class KeyboardControl_ABC_Uppercase : KeyboardControl_QWERTY_Lowercase
    {
        public KeyboardControl_ABC_Uppercase()
        {
            KeyboardLetters.Alphabetical(this);
            KeyboardLetters.Map(this, letter => letter.ToUpper());
        }
    }
}
