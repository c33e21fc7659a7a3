/*
 * Builds a plain-text periodic fiscal summary in a read-only text box from daily report files
 * under the configured local directory. On load, a header is printed first: a tax-id line from the
 * first file that has one, which also sets the line width, then the date, title and selected
 * range. Next, each daily report's body is copied in while its SP., KW. and SUMA rows are summed
 * per label into a sorted list. Finally the totals are printed grouped by label prefix. Every line
 * goes through the Print overloads, which pad to receiptWidth, so the header must run before the
 * bodies and the summary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using GARDAREN.MELVATOR.EJViewer;
using Common;


namespace GARDAREN.MELVATOR.EJViewer
{
    public class PL_SummaryReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps a row label to its running total: an empty string when first added, then a float
        /// for values containing a dot or an int otherwise. Because the list is sorted, totals
        /// print in label order within each block.
        /// </summary>
        SortedList accumulator;

        /// <summary>
        /// File names relative to Configuration.LocalDirectory, read once for the header and once
        /// for the bodies.
        /// </summary>
        readonly string[] files;

        /// <summary>
        /// Two-element start/end pairs for the selected range; arrays of any other length are
        /// ignored by CreateHeader.
        /// </summary>
        string[] dates;
        string[] numbers;

        string fiscal;

        /// <summary>
        /// Last row containing WALUTA seen in any parsed file, printed near the end of the summary.
        /// </summary>
        string waluta;
        /// <summary>
        /// Column count used for padding and separator lines; 32 unless ParseNip finds a "NIP:"
        /// row, in which case it becomes that row's remaining length plus 4.
        /// </summary>
        int receiptWidth = 32;

        /// <summary>
        /// Range lines shown in the header and replayed by PrintSummary: either one number-range
        /// line or up to two date lines.
        /// </summary>
        ArrayList printedRange = new ArrayList();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox1;

        public PL_SummaryReport(string[] files, string[] dates, string[] numbers)
        {
            InitializeComponent();
            this.files = files;
            this.dates = dates;
            this.numbers = numbers;

        }

        /// <summary>
        /// Win32 vertical-scroll message and its scroll-to-bottom code, used by ScrollToBottom.
        /// </summary>
        const int WM_VSCROLL = 277;
        const int SB_BOTTOM = 7;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);
        public static void ScrollToBottom(TextBox tb)
        {
            // The message goes straight to the text box's window handle, so the view jumps to the
            // last line.
            SendMessage(tb.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
        }

        /// <summary>
        /// Builds the whole report, then moves the caret to the end and scrolls so the summary
        /// totals are in view.
        /// </summary>
        private void PL_SummaryReport_Load(object sender, EventArgs e)
        {
            ParseFiles(files);
            textBox1.Select(textBox1.Text.Length - 1, 0);
            ScrollToBottom(textBox1);            
        }


        /// <summary>
        /// Clearing the text and totals lets a second call start fresh; the order header, bodies,
        /// summary matters because the header sets the width and the summary consumes the totals.
        /// </summary>
        void ParseFiles(string[] files)
        {
            textBox1.Text = "";
            accumulator = new SortedList();
            CreateHeader();
            foreach (string file in files)
            {
                string path = Path.Combine(Configuration.LocalDirectory, file);
                ParseFile(path);
            }
            PrintSummary();
        }

        private void CreateHeader()
        {            
            foreach (string file in files)
            {
                string path = Path.Combine(Configuration.LocalDirectory, file);
                // A missing file logs an error and returns, so the date, title and range below are
                // not printed by this call.
                if (!File.Exists(path)) { Logger.Default.Error("PL_SummaryReport: Unknown linked file " + path); return; }
                // The loop stops at the first file whose NIP row is non-blank, so only one NIP
                // line is printed.
                if (ParseNip(path)) break;
            }
            Print(DateTime.Now.Date.ToString("dd.MM.yyyy"));

            Print("Z1");

            Print(true, "RAPORT FISKALNY OKRESOWY");
            string range_from="", range_to="";
            if (numbers != null && numbers.Length == 2)
            {
                if (numbers[0].Length > 0)
                {
                    // Pads the number to four digits: "27" becomes "0027".
                    range_from = new string('0', 4 - numbers[0].Length) + numbers[0];
                }
                if (numbers[1].Length > 0)
                {
                    range_to = new string('0', 4 - numbers[1].Length) + numbers[1];
                }
                // The range prints when either end is given; only a start of "12" gives "0012 - ".
                if (range_from!="" || range_to!="")
                {
                    Print("ZAKRES");
                    Print("", range_from + " - " + range_to);
                    printedRange.Add(range_from + " - " + range_to);
                }
            }

            // Example: dates {"D1","D2"} with numbers {"1","9"} give "D1 (0001) ->" on the left
            // and "D2 (0009)" on the right; with no start date the only row is "-> D2".
            if (dates != null && dates.Length == 2)
            {
                string begin_row = "";
                string end_row = "";
                if (dates[0] != "")
                {
                    begin_row += dates[0];
                    if (range_from != "")
                    {
                        begin_row += " (" + range_from + ")";
                    }
                }
                if (begin_row.Trim() == "")
                {
                    end_row += "-> ";
                }
                else
                {
                    begin_row += " ->";
                }
                if (dates[1] != "")
                {
                    end_row += dates[1];
                    if (range_to != "")
                    {
                        end_row += " (" + range_to + ")";
                    }
                }
                if (begin_row.Trim() != "" || end_row.Trim() != "")
                {
                    Print(new string('^', receiptWidth));
                    // The date rows already carry the numbers, so they replace the number-range
                    // line recorded above.
                    printedRange.Clear();

                    if (begin_row.Trim() != "")
                    {
                        Print(begin_row);
                        printedRange.Add(begin_row);
                    }
                    if (end_row.Trim() != "")
                    {
                        Print("", end_row);
                        printedRange.Add(end_row);
                    }
                }
            }
        }

        private void Print(string beginText)
        {
            Print(beginText, "", "");
        }

        private void Print(string beginText, string endText)
        {
            Print(beginText, "", endText);
        }

        private void Print(bool centered, string centerText)
        {
            Print("", centerText, "");
        }

        /// <summary>
        /// Writes one line. Non-empty center text is centered. Otherwise begin text is left-aligned
        /// and padded, end text is right-aligned, or both are placed with spaces between them.
        /// Every line ends with a newline.
        /// </summary>
        private void Print(string beginText, string centerText, string endText)
        {
            if (centerText != "")
            {
                // Text as wide as the line or wider is written unchanged.
                if (centerText.Length < this.receiptWidth)
                {
                    // Example: width 32 and 7 characters give 12 spaces on each side, 31
                    // characters in all; an odd remainder comes out one short.
                    centerText = new string(' ', (this.receiptWidth - centerText.Length) / 2) + centerText + new string(' ', (this.receiptWidth - centerText.Length) / 2);
                }
                textBox1.Text += centerText;
            }
            else if (endText == "")
            {
                textBox1.Text += beginText;
                if (this.receiptWidth > 0)
                {
                    textBox1.Text += new string(' ', this.receiptWidth - beginText.Length);
                }
            }
            else if (beginText == "")
            {
                if (this.receiptWidth > 0)
                {
                    textBox1.Text += new string(' ', this.receiptWidth - endText.Length);
                }
                textBox1.Text += endText;
            }
            else
            {
                textBox1.Text += beginText;
                // When both texts together exceed the width, they are written with no gap.
                if (this.receiptWidth > 0 && this.receiptWidth >= beginText.Length + endText.Length)
                {
                    textBox1.Text += new string(' ', this.receiptWidth - beginText.Length - endText.Length);
                }
                textBox1.Text += endText;
            }
            textBox1.Text += Environment.NewLine;
        }

        /// <summary>
        /// Finds the first "NIP:" after position 0 and treats the rest of that line as the tax id.
        /// Returns true only when a non-blank id was printed.
        /// </summary>
        private bool ParseNip(string path)
        {
            ArrayList goodRows;
            string fileContentRaw = Tools.ReadTextFromFile(path, out goodRows);
            int index = fileContentRaw.IndexOf("NIP:");
            if (index > 0)
            {
                fileContentRaw = fileContentRaw.Substring(index + 4);
                string[] fileContentRows = fileContentRaw.Replace("\r", "").Split('\n');
                // The width is set from the raw rest of the line even when the id turns out blank.
                this.receiptWidth = fileContentRows[0].Length + 4;
                string nip = fileContentRows[0].Trim();
                if (nip != "")
                {
                    Print(true, "NIP " + nip);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the body of one daily report after its title into the text box and adds its total
        /// rows to the accumulator.
        /// </summary>
        private void ParseFile(string path)
        {
            ArrayList goodRows;
            string fileContentRaw = Tools.ReadTextFromFile(path, out goodRows);

            // Because of the index > 0 check, a file whose text begins with the title is skipped
            // like one without it.
            int index = fileContentRaw.IndexOf("RAPORT FISKALNY DOBOWY");
            bool inTotals = false;
            bool inNarasta = false;
            int footerRow = 0;
            if (index > 0)
            {
                Print(new string('^', receiptWidth));
                
                bool skipToLogo = false; string receiptContent = "";
                // 22 is the length of the searched title, so rows start right after it.
                fileContentRaw = fileContentRaw.Substring(index + 22);
                string[] fileContentRows = fileContentRaw.Replace("\r", "").Split('\n');
                foreach (string row in fileContentRows)
                {
                    // On the fiscal logo row, its last word is kept as the fiscal id, skipping
                    // ends and the three-row footer count starts; the logo row itself is not
                    // copied.
                    if (row.Trim().StartsWith(Configuration.FiscalLogo))
                    {
                        string[] words = row.Trim().Split(' ');
                        fiscal = words[words.Length - 1];
                        skipToLogo = false;
                        footerRow = 1;
                    }
                    else if (skipToLogo == false)
                    {
                        if (row.StartsWith("^"))
                        {
                            // Separator rows are never copied; once any total is stored, a
                            // separator also ends a NARASTA section.
                            if (accumulator.Count > 0)
                            {
                                inNarasta = false;
                            }
                            continue;
                        }
                        // Rows in a NARASTA section are copied but not summed.
                        if (row.Contains("       NARASTA"))
                        {
                            inNarasta = true;
                        }
                        else if (row.Contains("POZYCJI"))
                        {
                            // The POZYCJI row and every row up to the next logo row are neither
                            // copied nor summed.
                            skipToLogo = true;
                            continue;
                        }
                        else if (row.Contains("WALUTA"))
                        {
                            this.waluta = row;
                        }
                        else if (footerRow == 1)
                        {
                            // The two rows after the logo fall through and are copied.
                            footerRow = 2;
                        }
                        else if (footerRow == 2)
                        {
                            footerRow = 3;
                        }
                        else if (footerRow == 3)
                        {
                            // The third row after the logo flushes the collected body and ends the
                            // file; that row itself is not copied. The body reaches the text box
                            // only here.
                            textBox1.Text += receiptContent;
                            break;
                        }
                        // A blank or one-word row holds no label and value, and is not summed.
                        else if (!inNarasta && row.Trim().Contains(" ") && (row.StartsWith("SP.") || row.StartsWith("KW.") || row.StartsWith("SUMA") || inTotals))
                        {
                            // A run starts at an SP., KW. or SUMA row, and inTotals keeps the
                            // following rows summed until one ends in PLN or EUR.
                            inTotals = true;
                            // Splitting on single spaces leaves the value as the last column.
                            // "SP.OP.A     12.50" gives the label "SP.OP.A" and the value 12.50.
                            string[] columns = row.Split(' ');
                            string lastElement = columns[columns.Length - 1];
                            string label = row.Substring(0, row.Length - columns[columns.Length - 1].Length).Trim();
                            if (lastElement != "PLN" && lastElement != "EUR")
                            {
                                // When a currency stands before the value, the label is the first
                                // word plus the currency: "SUMA PTU PLN 10.00" becomes "SUMA PLN".
                                if (columns[columns.Length - 2] == "PLN" || columns[columns.Length - 2] == "EUR")
                                {
                                    label = columns[0] + " " + columns[columns.Length - 2];
                                }
                                if (!accumulator.ContainsKey(label))
                                {
                                    accumulator.Add(label, "");
                                }
                                if (lastElement.Contains("."))
                                {
                                    float result;
                                    // Values containing a dot are read as floats with the dot as
                                    // decimal separator, whatever the current culture. A failed
                                    // parse adds 0.
                                    float.TryParse(columns[columns.Length - 1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result);
                                    // The first value replaces the empty-string placeholder, and
                                    // later values add to the stored total.
                                    if (!((accumulator[label] is String)))
                                    {
                                        result += (float)accumulator[label];
                                    }
                                    accumulator[label] = result;
                                }
                                else
                                {
                                    int result;
                                    // Parsed with the current culture; a failed parse adds 0.
                                    int.TryParse(columns[columns.Length - 1], out result);
                                    if (!((accumulator[label] is String)))
                                    {
                                        result += (int)accumulator[label];
                                    }
                                    accumulator[label] = result;
                                }
                            }
                            else
                            {
                                // A row ending in a currency closes the run and is not summed.
                                inTotals = false;
                            }
                        }
                        // Non-blank rows outside skipped sections are collected for copying.
                        if (row.Trim() != "")
                        {
                            receiptContent += row + Environment.NewLine;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the title and range, then the totals in a fixed block order. Each block removes
        /// the keys it printed, so "SUMA PTU" labels are gone before the "SUMA" block and the final
        /// empty prefix prints whatever is left. Then come the currency row, the current time and
        /// the fiscal id from the last file parsed.
        /// </summary>
        private void PrintSummary()
        {
            Print(new string('^', receiptWidth));
            Print(true, Strings.PL_SummaryReportHeader);
            if (this.printedRange.Count > 0)
            {
                Print("ZAKRES");
                // With two range lines, the first is left-aligned and the second right-aligned; a
                // single line is right-aligned.
                if (this.printedRange.Count > 1)
                {
                    Print((string)this.printedRange[0]);
                    Print("",(string)this.printedRange[1]);
                }
                else
                {
                    Print("", (string)this.printedRange[0]);
                }
            }

            Print(new string('^', receiptWidth));

            PrintBlock("SP.");
            PrintBlock("KW.");
            PrintBlock("SUMA PTU");
            PrintBlock("SUMA");
            PrintBlock("IL.");
            PrintBlock("");
            if (this.waluta != null)
            {
                Print(this.waluta);
            }
            Print("", DateTime.Now.ToString("HH:mm"));
            if (this.fiscal != null)
            {
                Print(true, this.fiscal);
            }
        }

        /// <summary>
        /// Prints every label that starts with the prefix, floats with two decimals in the current
        /// culture and ints as they are, and then removes those labels. Keys are removed after the
        /// loop because a SortedList cannot change while it is being enumerated.
        /// </summary>
        private void PrintBlock(string prefix)
        {
            List<string> removeKeys = new List<string>();
            foreach (DictionaryEntry kvp in accumulator)
            {
                if (prefix == "" || kvp.Key.ToString().StartsWith(prefix))
                {
                    string text = "";
                    if (kvp.Value is float)
                    {
                        text = String.Format("{0:0.00}", (float)kvp.Value);
                    }
                    else
                    {
                        text = kvp.Value.ToString();
                    }
                    // SUMA labels are split into word and currency, and the currency is moved next
                    // to the amount. A SUMA label with no space makes labelParts[1] throw.
                    if (prefix == "SUMA")
                    {
                        // Example: "SUMA PLN" with 12.5 prints "SUMA" on the left and "PLN 12.50"
                        // on the right.
                        string[] labelParts = kvp.Key.ToString().Split(' ');
                        Print(labelParts[0], labelParts[1] + ' ' + text);
                    }
                    else
                    {
                        Print(kvp.Key.ToString(), text);
                    }
                    removeKeys.Add(kvp.Key.ToString());
                }
            }
            foreach (string key in removeKeys)
            {
                accumulator.Remove(key);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box is read-only and keeps its selection visible when unfocused, so the caret
        /// placed at the end on load still shows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PL_SummaryReport));
            textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.HideSelection = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // PL_SummaryReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Name = "PL_SummaryReport";
            this.Load += new System.EventHandler(this.PL_SummaryReport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
