/*
 * Tests configuration and journal searching. UseCountry sets the country in a new current
 * directory and rebuilds the search patterns. The other tests check the country defaults,
 * EJViewer.ini overrides, journal and slip file-name parsing, and Search and Search_PL queries
 * over journals from JournalData. Configuration is static and looks for EJViewer.ini in the
 * current directory, so tests that initialise it start from a new folder. The static Search.Text
 * list is shared across queries: tests set it before a query and read the matched text from it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GARDAREN.MELVATOR.EJViewer;
using Xunit;

namespace Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Sets the country and builds its patterns as the main window does when it loads.
        /// </summary>
        internal static void UseCountry(string country)
        {
            // A new empty folder holds no EJViewer.ini, so only the country's defaults apply.
            Environment.CurrentDirectory = TestEnvironment.NewFolder();
            Configuration.Country = country;
            Configuration.InitializeViewer();
        }

        [Theory]
        [InlineData("", 1252, @"RECEIPT #(\d{4})", @"\A(\d\d\.\d\d\.\d\d\d\d).*(\d\d:\d\d)")]
        [InlineData("MALTA", 1252, @"\ARECEIPT #(\d{4})", @"\A(\d\d/\d\d/\d\d\d\d).*(\d\d:\d\d)")]
        [InlineData("POLAND", 1250, @"\A(\d\d\d\d-\d\d-\d\d)\s*nr:(\d{6})", @"\s*(\d\d:\d\d)")]
        public void CountryDefaultsBuildTheSearchPatterns(string country, int codePage, string receipt, string date)
        {
            UseCountry(country);
            Assert.Equal(codePage, Configuration.Encoding.CodePage);
            Assert.Equal(receipt, Configuration.SearchRegExReceiptPattern);
            Assert.Equal(date, Configuration.SearchRegExDatePattern);
        }

        [Fact]
        public void WithoutEJViewerIniTheSettingsAndDefaultsApply()
        {
            Environment.CurrentDirectory = TestEnvironment.NewFolder();
            // With no ini file, LocalDirectory comes from the saved application setting and a null
            // Country becomes an empty string.
            GARDAREN.MELVATOR.EJViewer.Properties.Settings.Default.LocalDirectory = "/saved/journals";
            Configuration.Country = null;
            Configuration.Initialize();
            Assert.Equal("", Configuration.Country);
            Assert.Equal("/saved/journals", Configuration.LocalDirectory);
        }

        [Fact]
        public void EJViewerIniOverridesTheCountryDefaults()
        {
            Environment.CurrentDirectory = TestEnvironment.NewFolder();
            // The country is upper-cased to POLAND. Encoding, TimePattern and ReceiptNumberCount
            // replace the Polish defaults, so the receipt and Z patterns take \d{4} and the time
            // pattern gains a seconds group. The empty ReceiptPattern leaves the default receipt
            // pattern in place.
            File.WriteAllText("EJViewer.ini", "[EJViewer]\r\nCountry = Poland\r\nEncoding = 1257\r\nTimePattern = HH:mm:ss\r\nReceiptNumberCount = 4\r\nReceiptPattern =\r\n");
            Configuration.Initialize();
            Configuration.InitializeViewer();
            Assert.Equal("POLAND", Configuration.Country);
            Assert.Equal(1257, Configuration.Encoding.CodePage);
            Assert.Equal(@"\A(\d\d\d\d-\d\d-\d\d)\s*nr:(\d{4})", Configuration.SearchRegExReceiptPattern);
            Assert.Equal(@"\s*(\d\d:\d\d:\d\d)", Configuration.SearchRegExDatePattern);
            Assert.Equal(@"\A(\d\d\d\d-\d\d-\d\d)\s*(\d{4})", Configuration.SearchRegExZReportPattern);
        }

        [Fact]
        public void JournalFileNames()
        {
            string folder = JournalData.DefaultCountry();
            EjFileName name;
            string day = Directory.GetFiles(folder, "*_Z0041_*").Single();
            // With CRC checking on, yesterday's Z0041 file reports OK until text is appended to
            // it, and then Error.
            Assert.True(EjFileName.TryParse(day, out name, true));
            Assert.Equal(DateTime.Today.AddDays(-1), name.Date);
            Assert.Equal("OK", name.CRC32Status);
            File.AppendAllText(day, "changed");
            Assert.True(EjFileName.TryParse(day, out name, true));
            Assert.Equal("Error", name.CRC32Status);

            // current.txt is recognised as the current file and dated today.
            Assert.True(EjFileName.TryParse(Path.Combine(folder, "current.txt"), out name, false));
            Assert.True(EjFileName.IsCurrent(name.Name));
            Assert.Equal(DateTime.Today, name.Date);
            // A name without the date and Z parts, or one with an impossible month and day,
            // doesn't parse.
            Assert.False(EjFileName.TryParse(Path.Combine(folder, "notes.txt"), out name, false));
            Assert.False(EjFileName.TryParse(Path.Combine(folder, "2024-13-40_Z0001_0.txt"), out name, false));

            SlipFileName slip;
            // A slip name carries its timestamp after SLIP as year, month, day, hours, minutes and
            // seconds.
            Assert.True(SlipFileName.TryParse(Path.Combine(folder, "SLIP20240105103000.txt"), out slip));
            Assert.Equal(new DateTime(2024, 1, 5, 10, 30, 0), slip.Date);
            Assert.False(SlipFileName.TryParse(Path.Combine(folder, "a.txt"), out slip));
        }

        private static EjFileName Parse(string path)
        {
            EjFileName name;
            // Parses without CRC checking and fails the test if the name is not recognised.
            Assert.True(EjFileName.TryParse(path, out name, false));
            return name;
        }

        [Fact]
        public void SearchByReceiptNumberTextAndDate()
        {
            UseCountry("");
            string folder = JournalData.DefaultCountry();
            EjFileName yesterday = Parse(Directory.GetFiles(folder, "*_Z0041_*").Single());
            Search search = new Search();
            Search.Text = new List<string>();

            // Receipts 100 to 102 in yesterday's file give one result row, and the matched receipt
            // headers 0101 and 0102 are collected into Search.Text. The range 103 to 200 finds
            // nothing.
            Assert.Single(search.ByReceiptNum(yesterday, 100, 102, false));
            Assert.Equal(new[] { "RECEIPT #0101", "RECEIPT #0102" }, Search.Text);
            Assert.Empty(search.ByReceiptNum(yesterday, 103, 200, false));

            Search.Text = new List<string> { "bread" };
            // ByText returns one row per matching file, with the file name as its first element.
            Assert.Equal(Path.GetFileName(yesterday.Name), search.ByText(yesterday, "bread", false).Single()[0]);
            Search.Text = new List<string> { "coffee" };
            Assert.Empty(search.ByText(yesterday, "coffee", false));

            DateTime day = DateTime.Today.AddDays(-1);
            // Yesterday's file matches 10:00 to 11:00 but not 11:00 to 12:00, and it does not
            // match today.
            Assert.True(search.CheckDateTime(yesterday, day.AddHours(10), day.AddHours(11)));
            Assert.False(search.CheckDateTime(yesterday, day.AddHours(11), day.AddHours(12)));
            Assert.False(search.CheckDateTime(yesterday, DateTime.Today, DateTime.Today.AddDays(1)));
        }

        [Fact]
        public void PolishSearchFindsReceiptsReportsTaxesAndItems()
        {
            UseCountry("POLAND");
            // Writes a journal for yesterday with Z number 12, in code page 1250.
            string path = JournalData.WriteDay(TestEnvironment.NewFolder(), 1, 12, JournalData.PolishDay(1), Encoding.GetEncoding(1250));
            EjFileName file = Parse(path);
            string day = JournalData.Day(1, "yyyy-MM-dd");
            Search search = new Search_PL();

            Search.Text = new List<string>();
            // A receipt row holds the day and the six-digit number, and Search.Text receives
            // "nr:000102".
            Assert.Equal(new[] { day, "000102" }, search.ByReceiptNum(file, 102, 102, false).Single());
            Assert.Equal(new[] { "nr:000102" }, Search.Text);
            // With true the search is by Z report: the range 1 to 20 finds Z 12, returned as "
            // 0012" with its leading space.
            Assert.Equal(new[] { day, " 0012" }, search.ByReceiptNum(file, 1, 20, true).Single());
            Assert.Equal(2, search.GetAllList(file, false).Count);

            // Tax B appears only on receipt 101 and tax C only on 102. Likewise MLEKO is on 101,
            // WODA is on 102 and KAWA is on neither.
            Assert.Equal("000101", search.ByTax(file, "B").Single()[1]);
            Assert.Equal(new[] { "SP.OP. B" }, Search.Text);
            Assert.Equal("000102", search.ByTax(file, "C").Single()[1]);
            Search.Text = new List<string>();
            Assert.Equal("000101", search.ByPLU(file, "MLEKO").Single()[1]);
            Assert.Empty(search.ByPLU(file, "KAWA"));
            Assert.Equal("000102", search.ByPLU(file, "WODA").Single()[1]);

            DateTime date = DateTime.Today.AddDays(-1);
            // The file matches from yesterday's midnight but not from noon, so its receipt times
            // all fall before 12:00.
            Assert.True(search.CheckDateTime(file, date, date.AddDays(1)));
            Assert.False(search.CheckDateTime(file, date.AddHours(12), date.AddDays(1)));
        }
    }
}
