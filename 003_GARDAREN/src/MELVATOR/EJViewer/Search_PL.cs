/*
 * Scans electronic-journal text files line by line for receipts or daily Z reports, filtered by
 * number range, tax line, item text or date and time. Every search reads the whole file and
 * matches a header regex from Configuration whose group 1 is a date and group 2 a number. A header
 * starts a candidate [date, padded number] via ForList, and for receipts the candidate is only
 * added once a later line confirms it. Matched lines or receipt labels are recorded in the shared
 * Search.Text list, while the found candidates are returned.
 */
namespace GARDAREN.MELVATOR.EJViewer
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;
  using System.Text.RegularExpressions;

  internal class Search_PL : Search
  {
    /// <summary>
    /// A receipt header in [minNumber, maxNumber] becomes the candidate and is added at the next
    /// fiscal-receipt marker line; a newer header replaces an unconfirmed one. Z report headers in
    /// range are added at once, together with their line.
    /// </summary>
    public override List<string[]> ByReceiptNum(EjFileName ejFileName, int minNumber, int maxNumber, bool isZReport)
    {
      const RegexOptions regexOptions = RegexOptions.CultureInvariant;

      string[] candidate = null;
      List<string[]> found = new List<string[]>();
      Regex reg = new Regex(isZReport ? Configuration.SearchRegExZReportPattern : Configuration.SearchRegExReceiptPattern, regexOptions);
      Match m;

      var lines = File.ReadAllLines(ejFileName.Name, Configuration.Encoding);

      foreach (var line in lines)
      {
        m = reg.Match(line);
        if (m.Success)
        {
          int receipt;
          // A number that fails to parse stays 0, so it is in range only when minNumber is 0 or
          // less.
          int.TryParse(m.Groups[2].ToString(), out receipt);
          if (receipt >= minNumber && receipt <= maxNumber)
          {
            candidate = ForList(m.Groups[1].ToString(), receipt, isZReport);

            if (isZReport)
            {
              // Each Z report line is stored once, even if the same line is seen again.
              if (!Search.Text.Contains(line))
              {
                Search.Text.Add(line);
              }

              found.Add(candidate);
              candidate = null;
            }
          }
        }
        else if (!isZReport && candidate != null && new Regex("[^A-Z]").Replace(line, String.Empty) == "PARAGONFISKALNY")
        {
          // This branch runs when the line, stripped of every character outside A–Z, equals the
          // marker, so "PARAGON FISKALNY" with extra spaces or stars still counts; the stored
          // label is the receipt pattern plus the padded number.
          if (!Search.Text.Contains(Configuration.ReceiptPattern + candidate[1]))
          {
            Search.Text.Add(Configuration.ReceiptPattern + candidate[1]);
          }

          found.Add(candidate);
          candidate = null;
        }
        else if (isZReport && candidate == null && line.Contains("RAPORT FISKALNY DOBOWY"))
        {
            candidate = new string[0];
        }
      }

      return found;
    }

    /// <summary>
    /// Tracks receipts whose header number is positive; after the marker line, the first line
    /// starting with "SP.OP. " or "SP.ZW. " plus the tax text adds the receipt. A new header resets
    /// afterHeader, so tax lines before the marker are ignored.
    /// </summary>
    public override List<string[]> ByTax(EjFileName ejFileName, string tax)
    {
      string[] candidate = null;
      bool afterHeader = false;
      List<string[]> found = new List<string[]>();
      Regex reg = new Regex(Configuration.SearchRegExReceiptPattern, RegexOptions.CultureInvariant);
      Match m;

      var lines = File.ReadAllLines(ejFileName.Name, Configuration.Encoding);

      foreach (var line in lines)
      {
        m = reg.Match(line);
        if (m.Success)
        {
          int receipt;
          int.TryParse(m.Groups[2].ToString(), out receipt);
          if (receipt > 0)
          {
            candidate = ForList(m.Groups[1].ToString(), receipt);
            afterHeader = false;
          }
        }
        else if (candidate != null && new Regex("[^A-Z]").Replace(line, String.Empty) == "PARAGONFISKALNY")
        {
          afterHeader = true;
        }
        else if (candidate != null)
        {
          if (afterHeader)
          {
            if (line.StartsWith("SP.OP. " + tax))
            {
              // Search.Text is replaced, not appended to, so after this search it holds only the
              // prefix of the last matched tax line.
              Search.Text = new List<string> { "SP.OP. " + tax };
              afterHeader = false;
              found.Add(candidate);
              // Clearing candidate ends the receipt, so each receipt is added at most once even if
              // both tax lines match.
              candidate = null;
            }
            else if (line.StartsWith("SP.ZW. " + tax))
            {
              Search.Text = new List<string> { "SP.ZW. " + tax };
              afterHeader = false;
              found.Add(candidate);
              candidate = null;
            }
          }
        }
      }

      return found;
    }

    /// <summary>
    /// Looks at item lines after the marker and adds the receipt when the item text contains plu,
    /// using a case-sensitive substring test.
    /// </summary>
    public override List<string[]> ByPLU(EjFileName ejFileName, string plu)
    {
      string[] candidate = null;
      bool afterHeader = false;
      List<string[]> found = new List<string[]>();
      Regex reg = new Regex(Configuration.SearchRegExReceiptPattern, RegexOptions.CultureInvariant);
      // Group 1 is the text before the last " quantity x price" part, e.g. "MILK 2L 2 x 3.50"
      // gives "MILK 2L"; lines without a decimal price don't match.
      Regex itemRegex = new Regex(@"(.*) \d+ x \d+\.\d");
      Match m;

      var lines = File.ReadAllLines(ejFileName.Name, Configuration.Encoding);

      foreach (var line in lines)
      {
        m = reg.Match(line);
        if (m.Success)
        {
          int receipt;
          int.TryParse(m.Groups[2].ToString(), out receipt);
          if (receipt > 0)
          {
            candidate = ForList(m.Groups[1].ToString(), receipt);
            afterHeader = false;
          }
        }
        else if (candidate != null && new Regex("[^A-Z]").Replace(line, String.Empty) == "PARAGONFISKALNY")
        {
          afterHeader = true;
        }
        else if (candidate != null)
        {
          if (afterHeader)
          {
            var itemMatch = itemRegex.Match(line);
            if (itemMatch.Success)
            {
              if (itemMatch.Groups[1].Value.Contains(plu))
              {
                if (!Search.Text.Contains(line))
                {
                  Search.Text.Add(line);
                }

                // candidate stays set after a match, so later item lines of the same receipt can
                // match again; this check keeps one entry per receipt.
                if (!found.Contains(candidate))
                {
                  found.Add(candidate);
                }
              }
            }
          }
        }
      }

      return found;
    }

    /// <summary>
    /// First filters on the file date, compared as whole days. It then reads the first receipt
    /// header's date and, if that day overlaps the range, switches to the time regex and returns
    /// true at the first time within fromDate to tillDate. Any exception, such as a file or parse
    /// error, ends in false.
    /// </summary>
    public override bool CheckDateTime(EjFileName ejFileName, DateTime fromDate, DateTime tillDate)
    {
      try
      {
        if (ejFileName.Date >= fromDate.Date && ejFileName.Date <= tillDate.Date)
        {
          DateTime receiptTime = new DateTime();

          Regex reg = new Regex(Configuration.SearchRegExReceiptPattern);
          Match m;

          var lines = File.ReadAllLines(ejFileName.Name, Configuration.Encoding);

          foreach (var line in lines)
          {
            m = reg.Match(line);
            if (m.Groups.Count > 1)
            {
              // receiptTime is still default (year 1) until the first receipt date is parsed; after
              // that, lines are parsed as times.
              if (receiptTime.Year < 2000)
              {
                receiptTime = DateTime.ParseExact(m.Groups[1].ToString(), Configuration.DatePattern, null);
                // AddDays(1) lets a date at midnight still match a fromDate later on that same
                // day.
                if ((receiptTime.AddDays(1) >= fromDate) && (receiptTime <= tillDate))
                {
                  reg = new Regex(Configuration.SearchRegExDatePattern);
                }
              }
              else
              {
                // A time line holds no date, so it takes the date of the receipt found before it.
                receiptTime = receiptTime.Date + DateTime.ParseExact(m.Groups[1].ToString(), Configuration.TimePattern, null).TimeOfDay;
                if ((receiptTime >= fromDate) && (receiptTime <= tillDate))
                {
                  return true;
                }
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
    /// Same flow as ByReceiptNum without a number range: any header with a positive number counts,
    /// so one that fails to parse is skipped and leaves the previous candidate in place.
    /// </summary>
    public override List<string[]> GetAllList(EjFileName ejFileName, bool isZReport)
    {
      string[] candidate = null;
      List<string[]> found = new List<string[]>();
      Regex reg = new Regex(isZReport ? Configuration.SearchRegExZReportPattern : Configuration.SearchRegExReceiptPattern, RegexOptions.CultureInvariant);
      Match m;

      var lines = File.ReadAllLines(ejFileName.Name, Configuration.Encoding);

      foreach (var line in lines)
      {
        m = reg.Match(line);
        if (m.Success)
        {
          int receipt;
          int.TryParse(m.Groups[2].ToString(), out receipt);
          if (receipt > 0)
          {
            candidate = ForList(m.Groups[1].ToString(), receipt, isZReport);
            if (isZReport)
            {
              if (!Search.Text.Contains(line))
              {
                Search.Text.Add(line);
              }

              found.Add(candidate);
              candidate = null;
            }
          }
        }
        else if (!isZReport && candidate != null && new Regex("[^A-Z]").Replace(line, String.Empty) == "PARAGONFISKALNY")
        {
          if (!Search.Text.Contains(Configuration.ReceiptPattern + candidate[1]))
          {
            Search.Text.Add(Configuration.ReceiptPattern + candidate[1]);
          }
          
          found.Add(candidate);
          candidate = null;
        }
        else if (isZReport && candidate == null && line.Contains("RAPORT FISKALNY DOBOWY"))
        {
            candidate = new String[0];
        }
      }

      return found;
    }

    private static string[] ForList(string date, int receipt)
    {
      return ForList(date, receipt, false);
    }

    /// <summary>
    /// The inner Format builds the pattern, e.g. ReceiptNumberLength 6 gives "{0}{1:D6}", so
    /// receipt 42 becomes "000042". Z reports use ZReportNumberLength and, when isPoland, a leading
    /// space, e.g. " 0042" for length 4.
    /// </summary>
    private static string[] ForList(string date, int receipt, bool isZReport)
    {
      string[] s = new string[2];
      s[0] = date;
      s[1] = String.Format(String.Format("{{0}}{{1:D{0}}}", isZReport ? Configuration.ZReportNumberLength : Configuration.ReceiptNumberLength), Configuration.isPoland && isZReport ? " " : String.Empty, receipt);
      return s;
    }
  }
}
