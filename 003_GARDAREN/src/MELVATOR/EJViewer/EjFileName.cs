using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// Name of an electronic journal file: yyyy-MM-dd_Z&lt;number&gt;_&lt;CRC32&gt;.txt for a closed day (any
    /// character may separate the date's parts), where the CRC32 is of the file's content in
    /// hexadecimal, or current.txt for the open day.
    /// </summary>
    internal class EjFileName
    {
        private const string CurrentFileName = "current.txt";
        private static readonly Regex NameRegex = new Regex(@"\A(\d{4}).(\d{2}).(\d{2}).*_Z\d+_(\w*)\.txt\z", RegexOptions.IgnoreCase);

        public string Name { get; private set; }
        public DateTime Date { get; private set; }
        public DateTime LastWriteTime { get; private set; }
        public long Length { get; private set; }

        /// <summary>
        /// "OK" or "Error" when the checksum was checked, otherwise empty.
        /// </summary>
        public string CRC32Status { get; private set; }

        public static bool IsCurrent(string path)
        {
            return String.Equals(Path.GetFileName(path), CurrentFileName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gives false for any other name. The file need not exist (a register's file list is parsed
        /// too); with checkCrc its content is compared with the checksum in the name.
        /// </summary>
        public static bool TryParse(string path, out EjFileName ejFileName, bool checkCrc)
        {
            ejFileName = null;
            FileInfo info = new FileInfo(path);
            Match match = NameRegex.Match(info.Name);
            DateTime date;

            if (IsCurrent(path))
                date = info.Exists ? info.LastWriteTime.Date : DateTime.Today;
            else if (!match.Success || !DateTime.TryParseExact(match.Groups[1].Value + match.Groups[2].Value + match.Groups[3].Value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return false;

            ejFileName = new EjFileName { Name = path, Date = date, LastWriteTime = info.LastWriteTime, Length = info.Exists ? info.Length : 0, CRC32Status = "" };
            if (checkCrc && match.Success)
            {
                CRC32.Start();
                CRC32.Append(File.ReadAllBytes(path));
                ejFileName.CRC32Status = CRC32.Finish().ToString("X8") == match.Groups[4].Value.ToUpper() ? "OK" : "Error";
            }
            return true;
        }
    }
}
