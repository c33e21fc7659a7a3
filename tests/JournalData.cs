using System;
using System.IO;
using System.Text;
using GARDAREN;

namespace Tests
{
    /// <summary>
    /// Journal folders as a register writes them.
    /// </summary>
    internal static class JournalData
    {
        public static string Day(int daysBack, string pattern = "dd.MM.yyyy")
        {
            return DateTime.Today.AddDays(-daysBack).ToString(pattern, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes a closed day's journal under its name, with the CRC32 of its content.
        /// </summary>
        public static string WriteDay(string folder, int daysBack, int z, string text, Encoding encoding)
        {
            byte[] bytes = encoding.GetBytes(text.Replace("\n", "\r\n"));
            CRC32.Start();
            CRC32.Append(bytes);
            string path = Path.Combine(folder, string.Format("{0}_Z{1:0000}_{2:X8}.txt", Day(daysBack, "yyyy-MM-dd"), z, CRC32.Finish()));
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Default-country journals: ten days ago (Z 32), yesterday (Z 41) and today's current.txt.
        /// </summary>
        public static string DefaultCountry()
        {
            string folder = TestEnvironment.NewFolder();
            Encoding encoding = Encoding.GetEncoding(1252);
            WriteDay(folder, 10, 32, "SHOP LTD\n" + Day(10) + " 17:00\nRECEIPT #0090\nTEA 1.10\n", encoding);
            WriteDay(folder, 1, 41, "SHOP LTD\n" + Day(1) + " 09:15\nRECEIPT #0101\nMILK 1.20\n" + Day(1) + " 10:30\nRECEIPT #0102\nBREAD 2.10\nBread roll 0.40\n", encoding);
            File.WriteAllText(Path.Combine(folder, "current.txt"), "SHOP LTD\n" + Day(0) + " 08:00\nRECEIPT #0200\nCOFFEE 3.00\n", encoding);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a journal");
            return folder;
        }

        /// <summary>
        /// A Polish day: two receipts and the daily fiscal report Z 12.
        /// </summary>
        public static string PolishDay(int daysBack)
        {
            string d = Day(daysBack, "yyyy-MM-dd");
            return "FIRMA SP. Z O.O.\nNIP: 123-456-78-90\n"
                + d + "                nr:000101\n       PARAGON FISKALNY\nMLEKO 1 x 2.50          2.50A\nCHLEB 1 x 3.10          3.10B\nSP.OP. A                 2.50\nSP.OP. B                 3.10\n  PL ABC 12345678\n10:15\n"
                + d + "                nr:000102\n       PARAGON FISKALNY\nWODA 12 x 1.50         18.00A\nSP.ZW. C                18.00\n  PL ABC 12345678\n11:20\n"
                + "     RAPORT FISKALNY DOBOWY\n" + d + "                0012\n  PL ABC 12345678\n";
        }
    }
}
