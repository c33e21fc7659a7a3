/*
 * Searches electronic journal files one at a time: each method reads the whole file named by an
 * EjFileName with Configuration.Encoding and returns rows for a file list, one four-column row
 * from ForList per matching file. The static Text list is shared by every instance and every call.
 * ByReceiptNum adds matched receipt strings to it, and ByText searches for its first entry.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GARDAREN.MELVATOR.EJViewer
{
    class Search
    {
        public static SearchType Type;
        /// <summary>
        /// ByReceiptNum appends each matched receipt text here only if it is not already present,
        /// so entries build up across calls.
        /// </summary>
        public static List<string> Text;
        public static RichTextBoxFinds Options;

        public List<string[]> ByText(EjFileName ejFileName, string text, bool matchCase)
        {
            // An empty search text returns an empty list before the file is opened.
            if (text == "")
                return new List<string[]>();
            string line;
            foreach (string l in File.ReadAllLines(ejFileName.Name, Configuration.Encoding))
            {
                // Without matchCase each line is lowercased before the Contains test, while the
                // search string is used as stored.
                line = (matchCase ? l : l.ToLower());
                if (line.Contains(Text[0]))
                {
                    // The first matching line ends the scan, so a file yields at most one row.
                    return new List<string[]>() { ForList(ejFileName) };
                }
            }
            return new List<string[]>();
        }

        /// <summary>
        /// レシート番号で、ファイル単位で検索
        /// </summary>
        public virtual List<string[]> ByReceiptNum(EjFileName ejFileName, int minNumber, int maxNumber, bool isZReport)
        {
            var list = new List<string[]>();
            var regex = new Regex(Configuration.SearchRegExReceiptPattern, RegexOptions.CultureInvariant);
            Match m;
            int i;
            bool listed;
            string[] arr;

            foreach (string line in File.ReadAllLines(ejFileName.Name, Configuration.Encoding))
            {
                m = regex.Match(line);
                if (m.Success)
                {
                    // If the captured number does not parse, i is left at 0, so the line matches
                    // only when the range includes 0.
                    int.TryParse(m.Groups[1].Value, out i);
                    // Both bounds are inclusive; if minNumber is greater than maxNumber, nothing
                    // matches.
                    if (i >= minNumber && i <= maxNumber)
                    {
                        if (!Text.Contains(m.Groups[0].Value))
                        {
                            Text.Add(m.Groups[0].Value);
                        }

                        // 同じファイル名があったら、2つめ以降は追加しない
                        listed = false;
                        // Every row here comes from the same ejFileName, so arr is the same each
                        // time and the list ends with at most one entry.
                        arr = ForList(ejFileName);
                        foreach (var al in list)
                        {
                            if (al[0] == arr[0])
                            {
                                listed = true;
                            }
                        }

                        if (!listed)
                        {
                            list.Add(arr);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 追加検索条件の2nd用
        /// </summary>
        public virtual List<string[]> ByTax(EjFileName name, string text)
        {
            // The base class always throws; tax search works only through an override.
            throw new Exception("This search method is not allowed");
        }

        /// <summary>
        /// 追加検索条件の2nd用
        /// </summary>
        public virtual List<string[]> ByPLU(EjFileName name, string text)
        {
            throw new Exception("This search method is not allowed");
        }

        public virtual bool CheckDateTime(EjFileName ejFileName, DateTime fromDate, DateTime tillDate)
        {
            Regex regex;
            Match match;
            DateTime lineTime;

            // Any exception, such as an unreadable file or a timestamp that ParseExact rejects, is
            // caught, and the method returns false.
            try
            {
                // Whole days are checked first so that files outside the range are never read. For
                // example, a range starting 3 May 10:00 still admits a file dated 3 May.
                if (ejFileName.Date >= fromDate.Date && ejFileName.Date <= tillDate.Date)
                {
                    // 正規表現はループの外で一度だけ作る
                    regex = new Regex(Configuration.SearchRegExDatePattern);
                    foreach (string line in File.ReadAllLines(ejFileName.Name, Configuration.Encoding))
                    {
                        match = regex.Match(line);
                        if (match.Groups.Count > 1)
                        {
                            // The date and time groups are joined with a space and parsed against
                            // the date and time patterns joined the same way.
                            lineTime = DateTime.ParseExact(match.Groups[1].Value + " " + match.Groups[2].Value,
                                Configuration.DatePattern + " " + Configuration.TimePattern, null);
                            // Both bounds are inclusive and compare full times, so a file passes
                            // once any single line falls in range.
                            if (lineTime >= fromDate && lineTime <= tillDate)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// リストに出すデータを作る
        /// </summary>
        public virtual List<string[]> GetAllList(EjFileName ejFileName, bool isZReport)
        {
            // Lists the file as one row without checking its content.
            return new List<string[]>() { ForList(ejFileName) };
        }

        private static string[] ForList(EjFileName ejFileName)
        {
            // Column 0 is the file name without its directory (C:\ej\a.txt gives a.txt), then the
            // last write time, the length and the CRC32 status text.
            string[] s = new string[4];
            s[0] = Path.GetFileName(ejFileName.Name);
            s[1] = ejFileName.LastWriteTime.ToString();
            s[2] = ejFileName.Length.ToString();
            s[3] = ejFileName.CRC32Status;
            return s;
        }
    }
}
