/*
 * Drives the viewer's forms directly. Each test writes input files or sets configuration, opens a
 * form, and reads its private controls through TestEnvironment.Field. Tests backed by a register
 * also read the journal the driver writes. ReceiptHash reproduces the bytes that PL_Verification
 * hashes, so the verification test can supply a matching, a changed and an empty hash.
 * DailyReport, WriteCardFile and CardRow build the report, journal and index files that the
 * summary and SD card screens read. Each form lives in a using block, so it is disposed before the
 * test ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GARDAREN.MELVATOR.EJViewer;
using GARDAREN.MELVATOR.EJViewer.Keyboard;
using Xunit;

namespace Tests
{
    public class ScreensTests
    {
        /// <summary>
        /// These are the lines typed into the verification form. The second carries today's date
        /// and receipt number 000101, and the PL in the last line is where ReceiptHash puts the
        /// logo bytes.
        /// </summary>
        private static readonly string[] Receipt =
        {
            "FIRMA SP. Z O.O.", JournalData.Day(0, "yyyy-MM-dd") + "                nr:000101", "       PARAGON FISKALNY",
            "MLEKO 1 x 2.50          2.50A", "SUMA PLN                 2.50", "  PL ABC 12345678"
        };

        /// <summary>
        /// SHA-1 of the receipt as the register prints it: lines joined, the fiscal logo as bytes 129 130 131.
        /// </summary>
        private static string ReceiptHash()
        {
            // The lines are joined with no separators and encoded in code page 1250. The PL
            // between the spaces becomes a single byte 1 so the loop can widen it into the three
            // logo bytes.
            byte[] bytes = Encoding.GetEncoding(1250).GetBytes(string.Concat(Receipt).Replace("  PL ", "  \u0001 "));
            List<byte> fixedBytes = new List<byte>();
            foreach (byte b in bytes)
                fixedBytes.AddRange(b == 1 ? new byte[] { 129, 130, 131 } : new[] { b });
            // The hash becomes upper-case hex pairs separated by spaces, which is how the test
            // types it into the hash box.
            return BitConverter.ToString(new SHA1Managed().ComputeHash(fixedBytes.ToArray())).Replace("-", " ");
        }

        [Fact]
        public void VerificationComparesTheHashAndPrintsTheReport()
        {
            // A register is needed because a verify click with a hash prints a report through the
            // driver.
            string register = RegisterTests.Register();
            using (PL_Verification form = new PL_Verification())
            {
                form.Show();
                TestEnvironment.Field<TextBox>(form, "textBox1").Lines = Receipt;
                TextBox hash = TestEnvironment.Field<TextBox>(form, "textBox3");
                Label result = TestEnvironment.Field<Label>(form, "label2");
                Button verify = TestEnvironment.Field<Button>(form, "button1");

                // A matching hash shows Positive, a hash whose first byte is changed to 00 shows
                // Negative, and an empty hash shows Nonverifie.
                hash.Text = ReceiptHash();
                verify.PerformClick();
                Assert.Equal(Strings.Verification_Positive, result.Text);
                hash.Text = "00" + ReceiptHash().Substring(2);
                verify.PerformClick();
                Assert.Equal(Strings.Verification_Negative, result.Text);
                hash.Text = "";
                verify.PerformClick();
                Assert.Equal(Strings.Verification_Nonverifie, result.Text);
            }
            // Only the first two clicks print, since the empty hash produces no report. The
            // receipt number 101 is taken from the receipt text, the only input the form receives.
            Assert.Equal("RAPORT WERYFIKACJI ABC 12345678|PARAGON 101 POZYTYWNY|RAPORT WERYFIKACJI ABC 12345678|PARAGON 101 NEGATYWNY|",
                File.ReadAllText(Path.Combine(register, "EJ", "current.txt")).Replace(Environment.NewLine, "|"));
        }

        [Fact]
        public void FixBytesMarksTheLogoAndDropsByte255()
        {
            // FixBytes is private and static, so it is called through reflection.
            MethodInfo fix = typeof(PL_Verification).GetMethod("FixBytes", BindingFlags.NonPublic | BindingFlags.Static);
            // From these eight bytes the method returns seven. The leading 65 and the trailing 66
            // 95 39 pass through unchanged, while the 95 39 95 255 between them come out as 129
            // 130 131.
            Assert.Equal(new byte[] { 65, 129, 130, 131, 66, 95, 39 }, (byte[])fix.Invoke(null, new object[] { new byte[] { 65, 95, 39, 95, 255, 66, 95, 39 } }));
        }

        private static string DailyReport(int daysBack, int z, string taxA, int receipts)
        {
            // The date line carries the day and the four-digit Z number. The tax A line and the
            // total line both carry taxA, and the count line carries receipts. The logo line and
            // three short lines close the report.
            return "FIRMA SP. Z O.O.\r\nNIP: 123-456-78-90\r\n     RAPORT FISKALNY DOBOWY\r\n" + JournalData.Day(daysBack, "yyyy-MM-dd") + "   " + z.ToString("0000")
                + "\r\nSP.OP. A           " + taxA + "\r\nSUMA PLN           " + taxA + "\r\n\r\n^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^\r\nIL. PARAGONOW          " + receipts
                + "\r\n  PL ABC 12345678\r\n1\r\n2\r\n3\r\n";
        }

        [Fact]
        public void SummaryReportAddsUpTheDailyReports()
        {
            ViewerTests.UseCountry("POLAND");
            // With en-US the amounts use a decimal point, so 10.50 and 2.25 are read and summed as
            // 12.75. The finally block resets the culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Configuration.LocalDirectory = TestEnvironment.NewFolder();
            File.WriteAllText(Path.Combine(Configuration.LocalDirectory, "z11.txt"), DailyReport(2, 11, "10.50", 4));
            File.WriteAllText(Path.Combine(Configuration.LocalDirectory, "z12.txt"), DailyReport(1, 12, "2.25", 3));
            try
            {
                // The files are given by name relative to LocalDirectory, and the third array
                // holds their Z numbers.
                using (PL_SummaryReport form = new PL_SummaryReport(new[] { "z11.txt", "z12.txt" }, new[] { "", "" }, new[] { "11", "12" }))
                {
                    form.Show();
                    string[] lines = TestEnvironment.Field<TextBox>(form, "textBox1").Lines;
                    string[] summary = lines.SkipWhile(l => !l.Contains("PODSUMOWANIE")).ToArray();
                    // The header shows the Z range 0011 - 0012 taken from the two reports.
                    Assert.Contains(lines, l => l.EndsWith("0011 - 0012"));
                    // Below the summary heading, tax A and the total add up as 10.50 + 2.25 =
                    // 12.75, and the receipt counts as 4 + 3 = 7. The last line that isn't blank
                    // is the number from the tax identifier.
                    Assert.Contains(summary, l => l.StartsWith("SP.OP. A") && l.EndsWith("12.75"));
                    Assert.Contains(summary, l => l.StartsWith("SUMA") && l.EndsWith("PLN 12.75"));
                    Assert.Contains(summary, l => l.StartsWith("IL. PARAGONOW") && l.EndsWith("7"));
                    Assert.Equal("12345678", summary.Last(l => l.Trim() != "").Trim());
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            }
        }

        /// <summary>
        /// A journal file as the register writes it to the SD card: the text, its SHA-1 in two lines,
        /// the inverted SHA-1 in two lines and a closing line.
        /// </summary>
        private static void WriteCardFile(string path, string text, bool damaged)
        {
            // The hash covers the text with its CRLFs removed, so line breaks do not count.
            byte[] hash = new SHA1Managed().ComputeHash(Encoding.ASCII.GetBytes(text.Replace("\r\n", "")));
            // For 20 hash bytes, BitConverter.ToString gives 59 characters, which are split at 30
            // into two lines. The backward form inverts every byte first.
            string forward = BitConverter.ToString(hash), backward = BitConverter.ToString(hash.Select(b => (byte)~b).ToArray());
            // A damaged file has each 1 turned into 7 after hashing, so its stored checksums no
            // longer match its text.
            File.WriteAllText(path, (damaged ? text.Replace("1", "7") : text) + forward.Substring(0, 30) + "\r\n" + forward.Substring(30) + "\r\n" + backward.Substring(0, 30) + "\r\n" + backward.Substring(30) + "\r\nEND\r\n");
        }

        private static byte[] CardRow(int card, byte[] open, byte[] close, int lastZ, int lastReceipt)
        {
            // A row is a 2-byte card number, six open bytes, six close bytes, a 2-byte last Z and
            // a 4-byte last receipt: 20 bytes in all.
            return BitConverter.GetBytes((ushort)card).Concat(open).Concat(close).Concat(BitConverter.GetBytes((ushort)lastZ)).Concat(BitConverter.GetBytes(lastReceipt)).ToArray();
        }

        [Fact]
        public void SdCardVerificationAndLabelInfo()
        {
            string card = TestEnvironment.NewFolder();
            Directory.CreateDirectory(Path.Combine(card, "EJ"));
            WriteCardFile(Path.Combine(card, "EJ", "0001.txt"), "RECEIPT 1\r\nTOTAL 1.00\r\n", false);
            WriteCardFile(Path.Combine(card, "EJ", "0002.txt"), "RECEIPT 2\r\nTOTAL 2.10\r\n", true);
            // Too short to hold the checksum lines: not verified, and the others are still checked.
            File.WriteAllText(Path.Combine(card, "EJ", "0003.txt"), "RECEIPT 3\r\n");
            File.WriteAllText(Path.Combine(card, "Label.tmp"), "label");
            File.WriteAllBytes(Path.Combine(card, "receipts.idx"), CardRow(1, new byte[] { 24, 1, 5, 8, 0, 0 }, new byte[] { 24, 6, 30, 20, 0, 0 }, 150, 9000)
                .Concat(CardRow(2, new byte[] { 24, 7, 1, 8, 0, 0 }, new byte[6], 190, 9800)).ToArray());
            File.WriteAllText(Path.Combine(card, "fismem.idx"), "ABC12345678", Encoding.ASCII);
            // The checksum is the sum of the character codes in all seven names, its own name
            // included, stored as a 4-byte integer.
            int checksum = new[] { "0001.txt", "0002.txt", "0003.txt", "Label.tmp", "receipts.idx", "fismem.idx", "filescs.idx" }.Sum(name => name.Sum(c => (int)c));
            File.WriteAllBytes(Path.Combine(card, "filescs.idx"), BitConverter.GetBytes(checksum));

            // Run returns false because two journal files fail. It keeps the result for each file
            // in the static Files list, which the label form uses.
            bool completed = PL_SDCardVerification.Run(card);
            Assert.False(completed);
            Assert.Equal(new[] { "0002.txt", "0003.txt" }, PL_SDCardVerification.Files.Where(f => !f.Verified).Select(f => f.fileName).OrderBy(n => n));

            using (PL_SDLabelInfoForm form = new PL_SDLabelInfoForm(completed, PL_SDCardVerification.Files,
                new SdCardReceiptsIndexFile(Path.Combine(card, "receipts.idx")), new FisMemIdIndexFile(Path.Combine(card, "fismem.idx"))))
            {
                form.Show();
                ListView files = TestEnvironment.Field<ListView>(form, "listView1");
                // Group 0 holds the full paths of the two unverified files, and group 1 holds the
                // other five of the seven.
                Assert.Equal(new[] { Path.Combine(card, "EJ", "0002.txt"), Path.Combine(card, "EJ", "0003.txt") }, files.Groups[0].Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
                Assert.Equal(5, files.Groups[1].Items.Count);
                TreeView cards = TestEnvironment.Field<TreeView>(form, "treeView1");
                Assert.Equal(TestEnvironment.Field<GroupBox>(form, "groupBox2").DisplayRectangle, cards.Bounds);
                TreeNode first = cards.Nodes.Cast<TreeNode>().Single();
                // The closed first card shows the digits from fismem.idx followed by the card
                // number padded to three digits. Its Z range runs from 1 to its last Z of 150.
                Assert.Equal("12345678001", first.Text);
                Assert.Contains(first.Nodes.Cast<TreeNode>(), n => n.Text.EndsWith("Closed"));
                Assert.Contains(first.Nodes.Cast<TreeNode>(), n => n.Text.EndsWith("1 - 150"));
                // The second row has all-zero close bytes and is shown as the open card. Its Z
                // range starts one after the first card's 150, and its receipt range starts one
                // after 9000.
                Assert.Equal("12345678002", TestEnvironment.Field<Label>(form, "labelSDLabel").Text);
                Assert.Equal("Open", TestEnvironment.Field<Label>(form, "labelSDstatus").Text);
                Assert.Equal("151 - 190", TestEnvironment.Field<Label>(form, "labelZreportRange").Text);
                Assert.Equal("9001 - 9800", TestEnvironment.Field<Label>(form, "labelSaleReceiptRange").Text);
                Assert.Equal(new DateTime(2024, 7, 1, 8, 0, 0).ToString(), TestEnvironment.Field<Label>(form, "labelDateRange").Text);
            }
        }

        [Fact]
        public void SmallScreenMainWindowListsAndTypesLithuanianLetters()
        {
            ViewerTests.UseCountry("LITHUANIA");
            // LocalDirectory points at JournalData's default journal folder, which the file list
            // is filled from.
            Configuration.LocalDirectory = JournalData.DefaultCountry();
            using (TouchMainForm800x600 form = new TouchMainForm800x600())
            {
                form.Show();
                ListView list = TestEnvironment.Field<ListView>(form, "listViewFiles");
                // The list is loaded on a worker thread, so the message loop runs until items
                // exist and that thread has finished.
                TestEnvironment.WaitFor(() => list.Items.Count > 0 && !TestEnvironment.Field<Thread>(form, "workerThread").IsAlive);
                Assert.Equal("Current day", list.Items[0].Text);

                KeyboardControl800x600 keyboard = TestEnvironment.Field<KeyboardControl800x600>(form, "keyboardControl");
                Func<Control> page = () => keyboard.Controls.Cast<Control>().Single(c => c.Visible);
                // Only one keyboard page is visible at a time, and on this screen it measures 800
                // by 220.
                Assert.Equal(new System.Drawing.Size(800, 220), page().Size);
                // The extra page holds the Lithuanian letters. Keys are found by their Tag.
                TestEnvironment.Click(page().Controls["buttonCommandSwitchExtra"]);
                TestEnvironment.Click(page().Controls.Cast<Control>().First(c => (c.Tag as string) == "Ą"));
                TestEnvironment.Click(page().Controls.Cast<Control>().First(c => (c.Tag as string) == "B"));
                // Each key press appends its Tag to the search box, giving ĄB.
                Assert.Equal("ĄB", TestEnvironment.Field<TextBox>(form, "textBoxSearchText").Text);
            }
        }

        [Fact]
        public void StatusMessageShowsAndHides()
        {
            // ShowStatus opens exactly one StatusMessageForm carrying the message, and HideStatus
            // leaves that form not visible.
            StatusMessageForm.ShowStatus("Copying");
            Form form = Application.OpenForms.Cast<Form>().Single(f => f is StatusMessageForm);
            Assert.True(form.Visible);
            Assert.Equal("Copying", ((StatusMessageForm)form).Message);
            StatusMessageForm.HideStatus();
            Assert.False(form.Visible);
        }
    }
}
