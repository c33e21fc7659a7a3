/*
 * Lists journal files found under Configuration.LocalDirectory, filtered by a date range and a
 * search mode, and shows the picked file's text in a read-only rich text box on a touch screen.
 * Searches run on a background thread (FillListView) that posts every list change back to the UI
 * thread with BeginInvoke. workerThread is the single shared handle, and each new search, file
 * load or form close first aborts and joins the thread it holds. Picking a list item loads the
 * file through ShowTextFromFile, which may start a highlight thread that finds matches through
 * blocking UI-thread calls and stores their offsets in SearchArray for the Prev/Next buttons. Drag
 * scrolling with momentum uses raw Win32 scroll calls driven by autoScrollTimer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Common;

using GARDAREN.MELVATOR.EJViewer.Keyboard;
using GARDAREN.MELVATOR.EJViewer.Properties;

namespace GARDAREN.MELVATOR.EJViewer
{

    public partial class TouchMainForm800x600 : Form
    {
        /// <summary>
        /// Sequential point layout for GetCursorPos; the implicit conversions let it be used
        /// wherever a System.Drawing.Point is expected, and the reverse.
        /// </summary>
        public struct POINT
        {
            public int X;
            public int Y;

            public POINT(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }

            public static implicit operator Point(POINT p)
            {
                return new Point(p.X, p.Y);
            }

            public static implicit operator POINT(Point p)
            {
                return new POINT(p.X, p.Y);
            }
        }

        /// <summary>
        /// Immutable pair passed as the single object argument of a ParameterizedThreadStart. Data
        /// is the trimmed search text, or null for the first load started from the Load handler.
        /// </summary>
        private struct SearchParameters
        {
            public readonly SearchType Type;
            public readonly object Data;

            public SearchParameters(SearchType Type, object Data)
            {
                this.Type = Type;
                this.Data = Data;
            }
        }

        /// <summary>
        /// Signature of FindNextRichText, so the highlight thread can run it on the UI thread
        /// through BeginInvoke and read the match position back with EndInvoke.
        /// </summary>
        public delegate int FindNextRichTextHandler(string text, int startPos, Thread callingThread);

        /// <summary>
        /// Name given to the list item of the current-day file, so FileListViewFinalize can find
        /// and preselect it by key.
        /// </summary>
        private const string currentTxtKey = "Current";
        /// <summary>
        /// Matches in the displayed text, each an int[] of {start, length}; filled by
        /// FindNextRichText, sorted after a highlight pass and indexed by FindPosition.
        /// </summary>
        private ArrayList SearchArray = new ArrayList();
        private ListViewColumnSorter ColumnSorter;
        /// <summary>
        /// Index in SearchArray of the match currently painted magenta.
        /// </summary>
        private int FindPosition;
        ArrayList textStyleTable = new ArrayList();
        /// <summary>
        /// Win32 scroll request codes, sent as the low word of the WM_VSCROLL wParam.
        /// </summary>
        const int SB_LINEUP = 0;
        const int SB_LINEDOWN = 1;
        const int SB_THUMBPOSITION = 4;
        const int SB_THUMBTRACK = 5;
        const int SB_TOP = 6;
        const int SB_BOTTOM = 7;
        const int SB_ENDSCROLL = 8;

        const int SB_HORZ = 0;
        const int SB_VERT = 1;

        const uint ESB_DISABLE_BOTH = 0x3;
        const uint ESB_ENABLE_BOTH = 0x0;

        const int WM_VSCROLL = 0x115;

        /// <summary>
        /// SIF_ALL combines range, page, position and track position, so GetScrollInfo fills every
        /// field of SCROLLINFO; SIF_DISABLENOSCROLL is not part of it.
        /// </summary>
        private enum ScrollInfoMask
        {
            SIF_RANGE = 0x1,
            SIF_PAGE = 0x2,
            SIF_POS = 0x4,
            SIF_DISABLENOSCROLL = 0x8,
            SIF_TRACKPOS = 0x10,
            SIF_ALL = SIF_RANGE + SIF_PAGE + SIF_POS + SIF_TRACKPOS
        }

        private enum ScrollBarDirection
        {
            SB_HORZ = 0,
            SB_VERT = 1,
            SB_CTL = 2,
            SB_BOTH = 3
        }

        public enum ScrollBarType : uint
        {
            SbHorz = 0,
            SbVert = 1,
            SbCtl = 2,
            SbBoth = 3
        }

        /// <summary>
        /// LVM_GETHEADER returns the handle of the list view's header control;
        /// listViewFiles_MouseMove uses it to measure the header height.
        /// </summary>
        const uint LVM_FIRST = 0x1000;
        const uint LVM_GETHEADER = LVM_FIRST + 31;

        /// <summary>
        /// Row of the current press, counted from the top visible row; -1 until a press lands on an
        /// item.
        /// </summary>
        private int itemDragged = -1;

        private bool posEj = false;
        /// <summary>
        /// The one background thread the form tracks, either a list fill or a highlight pass. It is
        /// replaced on every new search, and FindNextRichText compares callers against it.
        /// </summary>
        private Thread workerThread = null;
        /// <summary>
        /// Day shown by the single-day button. The previous-day button moves it back without limit;
        /// the next-day button moves it forward only while it is before today.
        /// </summary>
        private DateTime oneDayDate;
        private SearchType activeSearchType;
        /// <summary>
        /// Date filter as a half-open range [fromDate, tillDate); both null means any time. For
        /// example, the Today button on day D sets D 00:00 to D+1 00:00.
        /// </summary>
        private DateTime? fromDate;
        private DateTime? tillDate;

        public TouchMainForm800x600()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Changes the static Configuration.LocalDirectory, so the prefix applies to every later
        /// use of it, not only this form; Path.Combine keeps LocalDirectory as it is when it is
        /// already rooted.
        /// </summary>
        public TouchMainForm800x600(string path) : this()
        {
            Configuration.LocalDirectory = Path.Combine(path, Configuration.LocalDirectory);
        }
        public TouchMainForm800x600(bool posEj) : this()
        {
            this.posEj = posEj;
        }

        #region === Form events ===

        /// <summary>
        /// Sequential layout matching the Win32 SCROLLINFO structure; cbSize must hold its
        /// marshalled size before GetScrollInfo or SetScrollInfo is called.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        struct SCROLLINFO
        {
            public int cbSize;
            public int fMask;
            public int nMin;
            public int nMax;
            public int nPage;
            public int nPos;
            public int nTrackPos;
        }

        [DllImport("user32.dll")]
        static extern bool GetScrollRange(IntPtr hWnd, uint nBar, out int lpMinPos, out int lpMaxPos);


        [DllImport("user32.dll")]
        static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        [DllImport("user32.dll")]
        static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        static extern bool EnableScrollBar(IntPtr hWnd, uint wSBflags, uint wArrows);

        [DllImport("user32.dll")]
        static extern bool GetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi);

        [DllImport("user32.dll")]
        static extern int SetScrollInfo(IntPtr hwnd, int fnBar, [In] ref SCROLLINFO lpsi, bool fRedraw);

        /// <summary>
        /// Used both for WM_VSCROLL to scroll controls and for LVM_GETHEADER.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;                        // x position of upper-left corner
            public int Top;                         // y position of upper-left corner
            public int Right;                       // x position of lower-right corner
            public int Bottom;                      // y position of lower-right corner
        }

        [DllImport("user32.dll")]
        static extern bool GetWindowRect(HandleRef hwnd, out RECT lpRect);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool GetCursorPos(out POINT lpPoint);
        
        /// <summary>
        /// Sets the start state, which is all receipts over today's range, and then queues the
        /// first list fill; any exception goes to AppController.HandleException and the form stays
        /// open.
        /// </summary>
        private void TouchMainForm800x600_Load(object sender, EventArgs e)
        {
            Logger.Default.Info("TouchMainForm800x600_Load()");

            // Appends the first three parts of the assembly version, e.g. major.minor.build, to
            // the title.
            Text += " v" + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            try
            {
                Configuration.InitializeViewer(); // Reinit due of broken localization

                richTextBox.Clear();
                // The saved size is used only within 8..32; any other value, such as 0 or 40,
                // gives 10.
                richTextBox.Font = new Font(richTextBox.Font.FontFamily, (Settings.Default.Touch_ReceiptFontSize >= 8 && Settings.Default.Touch_ReceiptFontSize <= 32 ? Settings.Default.Touch_ReceiptFontSize : 10));

                richTextBoxScrollBar.Enabled = false;
                activeSearchType = SearchType.Receipts;
                buttonFindAllReceipts.Checked = true;

                buttonTimeToday.Checked = true;
                oneDayDate = DateTime.Today;
                fromDate = oneDayDate; tillDate = oneDayDate.AddDays(1);

                keyboardControl.CurrentControl = textBoxSearchText;
                keyboardControl.ReturnToPosMsg = Strings.Keyboard_ReturnToPos;
                // Extra key layout: LT when Country is exactly "LITHUANIA", LV for every other
                // value.
                keyboardControl.KeyboardExtra = Configuration.Country == "LITHUANIA" ? KeyboardExtraLayout.LT : KeyboardExtraLayout.LV;

                // create columns
                listViewFiles.Columns.Clear();
                listViewFiles.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
                // Sorts by each item's Tag, which holds the file path, newest-looking names first
                // under descending order. The sorter is attached only in FileListViewFinalize,
                // after a fill has ended.
                ColumnSorter = new ListViewColumnSorter() { 
                    Order = System.Windows.Forms.SortOrder.Descending, 
                    SortByTagObject = true 
                };

                UpdateRichTextBoxScrollBar();

                // Kept in workerThread so a later search or the form close can abort it.
                Thread worker = workerThread = new Thread(new ParameterizedThreadStart(FillListView));
                // Started once the form is up: under Mono, other threads see InvokeRequired as
                // false while the form is still loading.
                BeginInvoke(new MethodInvoker(() => worker.Start(new SearchParameters(activeSearchType, null))));
            }
            catch (Exception ex)
            {
                AppController.HandleException(ex.GetType(), ex);
            }
        }

        /// <summary>
        /// Aborts and joins any running search before saving, so no worker keeps posting to
        /// controls that are being destroyed; Join blocks the UI thread until the worker has ended.
        /// </summary>
        private void TouchMainForm800x600_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (workerThread != null && workerThread.IsAlive)
            {
                workerThread.Abort();
                workerThread.Join();
                workerThread = null;
            }

            // save font size
            Settings.Default.Touch_ReceiptFontSize = (int)richTextBox.Font.Size;

            // save all settings
            Settings.Default.Save();
        }

        #endregion
        #region === Search and data loading ===

        /// <summary>
        /// Thread entry for every list fill: sets the thread culture, shows the cancellable wait
        /// panel, runs the search, and always hides the panel in finally, also after Abort. An
        /// abort is only logged; other errors go to AppController without ending the program.
        /// </summary>
        private void FillListView(object searchParameters)
        {
            try
            {
                Tools.SetCurrentThreadCulture();

                Logger.Default.Info("FillListView()");
                ShowWaitMsg(true, true);
                // Dates are applied only when both bounds are set, so after the Any button (both
                // null) files of every date are listed.
                FillListView((SearchParameters)searchParameters, false, this.fromDate.HasValue && this.tillDate.HasValue);
            }
            catch (ThreadAbortException)
            {
                Logger.Default.Error("FillListView() error: Thread aborted");
            }
            catch (Exception ex)
            {
                AppController.HandleException(ex, false, false);
            }
            finally
            {
                HideWaitMsg();
            }
        }

        /// <summary>
        /// Runs on the worker thread. When the directory doesn't exist the list isn't cleared, and
        /// the empty-message item is added only if the list has no items.
        /// </summary>
        private void FillListView(SearchParameters parameters, bool isZReport, bool useDate)
        {
            if (Directory.Exists(Configuration.LocalDirectory))
            {
                // Clearing is posted like every item added later; BeginInvoke calls run in order
                // on the UI thread, so the clear happens before the first new item appears.
                if (InvokeRequired) BeginInvoke(new MethodInvoker(FileListViewPrepare));
                else FileListViewPrepare();
                try
                {
                    // local dir files
                    int number = 0;
                    if (useDate)
                    {
                        if (!fromDate.HasValue || !tillDate.HasValue) throw new Exception("Dates should be selected");
                    }

                    // Type, Text and Options are set through the type name, so they are static
                    // state; ShowTextFromFile later reads Search.Text to decide what to highlight
                    // in the file the user picks.
                    Search search = Configuration.isPoland ? new Search_PL() : new Search();
                    Search.Type = parameters.Type;
                    Search.Text = new List<string>();
                    // Default flags mean RichTextBox.Find matches without regard to case.
                    Search.Options = new RichTextBoxFinds();
                    switch (parameters.Type)
                    {
                        case SearchType.Number:
                            // Number mode needs an int. ValidateSearchParams accepts any long, so
                            // a value such as 3000000000 passes validation but gets here and shows
                            // only the empty message; finally still posts FileListViewFinalize.
                            if (!int.TryParse((string)parameters.Data, out number))
                            {
                                listView_AddEmptyMsg(listViewFiles);
                                return;
                            }
                            break;
                        case SearchType.Text:
                            List<string> searchTexts = new List<string>();
                            // The lowercased text is kept for highlighting, while ByText receives
                            // the text as typed. Search.Text is left empty for the other modes, so
                            // they highlight nothing.
                            searchTexts.Add(((string)parameters.Data).ToLower());
                              Search.Text = searchTexts;
                            break;
                    }

                    // Tries every file in every subdirectory; names that EjFileName.TryParse
                    // rejects are skipped.
                    foreach (string file in Directory.GetFiles(Configuration.LocalDirectory, "*.*", SearchOption.AllDirectories))
                    {
                        EjFileName fileName;
                        if (EjFileName.TryParse(file, out fileName, false))
                        {
                            // The current-day file is kept only when the present moment is inside
                            // [fromDate, tillDate). A single null bound sets no limit, because a
                            // lifted comparison with null is false; both null skip the check.
                            if (EjFileName.IsCurrent(file))
                            {
                                if (this.fromDate != null || this.tillDate != null)
                                {
                                    if (DateTime.Now < this.fromDate) continue;
                                    if (DateTime.Now >= this.tillDate) continue;
                                }
                            }
                            else if (useDate)
                            {
                                if (!search.CheckDateTime(fileName, this.fromDate ?? DateTime.Today, 
                                    this.tillDate ?? DateTime.Today))
                                    continue;
                            }

                            Logger.Default.Debug("FillListView: Parse EJ data file: {0}", file);
                            List<string[]> list;
                            switch (parameters.Type)
                            {
                                case SearchType.Number:
                                    // by num
                                    list = search.ByReceiptNum(fileName, number, number, false);
                                    break;
                                case SearchType.Text:
                                    // by text
                                    list = search.ByText(fileName, (string)parameters.Data, false);
                                    break;
                                case SearchType.Receipts:
                                    // show all
                                    list = search.GetAllList(fileName, isZReport);
                                    break;
                                default:
                                    throw new Exception("Unknown search type");
                            }

                            // A file is listed only if its search gave at least one entry;
                            // ListView_Add adds one row per entry, each tagged with this same file
                            // path.
                            if (list.Count > 0)
                            {
                                ListView_Add(listViewFiles, file, list);
                            }
                        }
                    }
                }
                finally
                {
                    // Posted even after an exception or abort, so the sorter is reattached and a
                    // row selected.
                    if (InvokeRequired) BeginInvoke(new MethodInvoker(FileListViewFinalize));
                    else FileListViewFinalize();
                }
            }

            // Reached only when no exception escaped. Being posted after FileListViewFinalize, it
            // runs once the selection step has already seen an empty list, and it adds the message
            // row only if nothing was listed.
            listView_AddEmptyMsg(listViewFiles);
        }

        /// <summary>
        /// The sorter is removed while filling, so each Add doesn't re-sort the whole list.
        /// </summary>
        private void FileListViewPrepare()
        {
            listViewFiles.Items.Clear();
            listViewFiles.ListViewItemSorter = null;
        }

        /// <summary>
        /// Reattaching the sorter sorts the rows. Then the current-day row is selected if there is
        /// one, otherwise the first row; the selection raises SelectedIndexChanged, which loads
        /// that file unless a press is in progress.
        /// </summary>
        private void FileListViewFinalize()
        {
            Logger.Default.Info("FileListViewFinalize()");
            listViewFiles.ListViewItemSorter = ColumnSorter;
            if (listViewFiles.Items.Count > 0)
                if (listViewFiles.Items.ContainsKey(currentTxtKey))
                {
                    listViewFiles.Items[currentTxtKey].Selected = true;
                    listViewFiles.Items[currentTxtKey].EnsureVisible();
                }
                else
                    listViewFiles.Items[0].Selected = true;
        }

        /// <summary>
        /// Called from the worker, it reposts itself to the UI thread. The message row's Tag is the
        /// message text itself, which SelectItem compares against to avoid loading it as a file.
        /// </summary>
        private void listView_AddEmptyMsg(ListView listView)
        {
            ListViewItem item;

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ElectronicJournalControl.ListViewAddEmptyMsgEventHandler(listView_AddEmptyMsg),
                    new object[] { listView });
                return;
            }

            if (listView.Items.Count == 0)
            {
                item = listView.Items.Add(Strings.ListView_IsEmpty);
                item.Font = new Font(listView.Font, FontStyle.Italic);
                item.Tag = Strings.ListView_IsEmpty;
            }
        }

        // adds to list [dd.mm.yyyy (Z #No)]
        private void ListView_Add(ListView listView, string file, List<string[]> list)
        {
            // Called from the worker, it reposts itself with the same arguments and returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ElectronicJournalControl.ListViewAddEventHandler(ListView_Add),
                    new object[] { listView, file, list });
                return;
            }

            // Labels: a name containing "current.txt" becomes Strings.CurrentDay. Other names are
            // read by position: year from chars 0-3, month 5-6, day 8-9, and the number between
            // "_z" and the next underscore, so a name of the form "YYYY_MM_DD_z15_..." shows as
            // "DD.MM.YYYY (Z #15)". When parsing throws, the raw name stays as the label.
            foreach (string[] obj in list)
            {
                string filename = obj[0].ToString(); // file name "yyyy_mm_dd"
                try
                {
                    if (filename.ToLower().IndexOf("current.txt") != -1) // if current
                    {
                        filename = currentTxtKey;
                        filename = Strings.CurrentDay;
                    } else
                    {
                        int year = int.Parse(filename.Substring(0, 4));
                        int month = int.Parse(filename.Substring(5, 2));
                        int day = int.Parse(filename.Substring(8, 2));
                        int start = filename.ToLower().IndexOf("_z") + 2;
                        int zReportNumber = int.Parse(filename.Substring(start, filename.IndexOf('_', start) - start));
                        filename = String.Format("{0:D2}.{1:D2}.{2:D4} (Z #{3})", day, month, year, zReportNumber);
                    }
                }
                catch { };

                // The current day's item is named currentTxtKey, for the lookup in FileListViewFinalize.
                ListViewItem item = new ListViewItem(filename) { Name = EjFileName.IsCurrent(file) ? currentTxtKey : "" };
                // The full file path is kept in Tag; SelectItem hands it to ShowTextFromFile.
                item.Tag = file;

                listView.Items.Add(item);
            }
        }

        /// <summary>
        /// Clicking the column already sorted flips the order; clicking another column sorts it
        /// ascending.
        /// </summary>
        private void listViewFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == ColumnSorter.SortColumn)
            {
                ColumnSorter.Order = (ColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending
                    ? System.Windows.Forms.SortOrder.Descending
                    : System.Windows.Forms.SortOrder.Ascending);
            }
            else
            {
                ColumnSorter.SortColumn = e.Column;
                ColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            listViewFiles.Sort();
        }

        /// <summary>
        /// While a press is held, selection changes are not loaded; listViewFiles_MouseUp calls
        /// SelectItem once the press ends, so dragging across rows loads only the final one.
        /// </summary>
        private void listViewFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mouseDown)
            {
                SelectItem();
            }
        }

        #endregion
        #region === Wait msg ===

        /// <summary>
        /// An empty message makes the panel show Strings.MainForm_PleaseWait.
        /// </summary>
        private void ShowWaitMsg(bool disable, bool canCancel)
        {
            ShowWaitMsg(disable, "", canCancel);
        }

        /// <summary>
        /// Controls are disabled at once, but the panel appears only on the first
        /// progressPanelTimer tick after 1000 ms, so a search that ends sooner never shows it;
        /// HideWaitMsg stops the timer. Prev and Next stay enabled only when not disabling and more
        /// than one match exists.
        /// </summary>
        private void ShowWaitMsg(bool disable, string message, bool canCancel)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MainForm.ShowWaitMsgEventHandler(ShowWaitMsg),
                    new object[] { disable, message, canCancel });
                return;
            }

            panelSearchControls.Enabled = !disable;
            listViewFiles.Enabled = !disable;

            labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = (!disable && SearchArray.Count > 1);
            labelFoundCount.Text = "";
            buttonFontDec.Enabled = buttonFontInc.Enabled = !disable;

            buttonCancel.Enabled = canCancel;
            labelProgress.Text = message == "" ? Strings.MainForm_PleaseWait : message;
            panelProgress.Top = (Height - panelProgress.Height) / 2;
            panelProgress.Left = (Width - panelProgress.Width) / 2;
            progressPanelTimer.Start();
        }

        /// <summary>
        /// One shot: shows and repaints the panel, then disables the timer so it doesn't tick
        /// again.
        /// </summary>
        private void progressPanelTimer_Tick(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) delegate()
                                                {
                                                    panelProgress.Visible = true;
                                                    panelProgress.Refresh();
                                                }
                    );

            } else
            {
                panelProgress.Visible = true;
                panelProgress.Refresh();
            }
            progressPanelTimer.Enabled = false;
        }

        /// <summary>
        /// Called from the worker's finally, it reposts itself to the UI thread; it restores the
        /// controls that ShowWaitMsg disabled and hides the panel.
        /// </summary>
        private void HideWaitMsg()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MainForm.HideWaitMsgEventHandler(HideWaitMsg));
                return;
            }

            // unfreez buttons
            progressPanelTimer.Stop();
            panelSearchControls.Enabled = true;
            listViewFiles.Enabled = true;

            labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = (SearchArray.Count > 1);
            buttonFontDec.Enabled = buttonFontInc.Enabled = true;
            panelProgress.Visible = false;
        }

        #endregion
        #region === Buttons ===

        /// <summary>
        /// Each search button first validates the text box for its own mode; when validation fails
        /// the mode and the check state stay unchanged.
        /// </summary>
        private void buttonFindAllReceipts_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(SearchType.Receipts))
            {
                this.buttonFindAllReceipts.Checked = true;
                this.activeSearchType = SearchType.Receipts;

                // All-receipts mode ignores the text box and passes an empty string.
                SearchFunc(activeSearchType, "");
            }
        }
        
        private void buttonFindRecieptNo_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(SearchType.Number))
            {
                this.buttonFindRecieptNo.Checked = true;
                this.activeSearchType = SearchType.Number;

                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        private void buttonFindText_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(SearchType.Text))
            {
                this.buttonFindText.Checked = true;
                this.activeSearchType = SearchType.Text;

                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        /// <summary>
        /// Clears both dates, so the next fill runs without a date filter; the date buttons re-run
        /// the active mode with the text box's current text.
        /// </summary>
        private void buttonTimeAny_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(activeSearchType))
            {
                this.buttonTimeAny.Checked = true;
                this.fromDate = null;
                this.tillDate = null;

                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        /// <summary>
        /// Uses oneDayDate, which the day buttons may have moved away from today.
        /// </summary>
        private void buttonTimeToday_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(activeSearchType))
            {
                this.buttonTimeToday.Checked = true;
                this.fromDate = oneDayDate;
                this.tillDate = oneDayDate.AddDays(1);
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        /// <summary>
        /// From seven days before today up to the start of tomorrow: eight calendar days including
        /// today.
        /// </summary>
        private void buttonTimeWeek_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(activeSearchType))
            {
                this.buttonTimeWeek.Checked = true;
                this.tillDate = DateTime.Today.AddDays(1);
                this.fromDate = DateTime.Today.AddDays(-7);

                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        /// <summary>
        /// AddMonths clamps the day, e.g. from the 31st the range starts on the last day of a
        /// shorter previous month.
        /// </summary>
        private void buttonTimeMonth_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(activeSearchType))
            {
                this.buttonTimeMonth.Checked = true;
                this.tillDate = DateTime.Today.AddDays(1);
                this.fromDate = DateTime.Today.AddMonths(-1);

                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        /// <summary>
        /// Advances only while oneDayDate is before today, so it stops at today; the label is
        /// refreshed even when the guard fails.
        /// </summary>
        private void buttonNextDay_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(activeSearchType) && oneDayDate < DateTime.Today)
            {
                this.buttonTimeToday.Checked = true;

                oneDayDate = oneDayDate.AddDays(1);
                this.tillDate = oneDayDate.AddDays(1);
                this.fromDate = oneDayDate;

                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
            ShowOneSelectedDay();
        }

        private void buttonPreviusDay_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(activeSearchType))
            {
                this.buttonTimeToday.Checked = true;

                oneDayDate = oneDayDate.AddDays(-1);
                this.tillDate = oneDayDate.AddDays(1);
                this.fromDate = oneDayDate;

                ShowOneSelectedDay();
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());

            }
        }

        /// <summary>
        /// Button text: Strings.ButtonOneDayToday, then Strings.ButtonOneDayYesterday, otherwise
        /// the date formatted with Configuration.DatePattern.
        /// </summary>
        private void ShowOneSelectedDay()
        {
            if (oneDayDate == DateTime.Today) 
            {
                buttonTimeToday.Text = Strings.ButtonOneDayToday;
            } else
            if (oneDayDate == DateTime.Today.AddDays(-1))
            {
                buttonTimeToday.Text = Strings.ButtonOneDayYesterday;
            }
            else 
            {
                buttonTimeToday.Text = String.Format(Strings.ButtonOneDayDateFormat, oneDayDate.ToString(Configuration.DatePattern));
            }
        }

        /// <summary>
        /// Wraps around: at the first match it moves to the last, e.g. with 3 matches, position 0
        /// goes to 2.
        /// </summary>
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (SearchArray.Count == 0) return;

            if (FindPosition > 0)
            {
                ShowSearchResult(FindPosition, FindPosition - 1);
            }
            else
            {
                ShowSearchResult(0, SearchArray.Count - 1);
            }
        }

        /// <summary>
        /// Wraps around: at the last match it moves back to index 0.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (SearchArray.Count == 0) return;

            if (FindPosition < SearchArray.Count - 1)
            {
                ShowSearchResult(FindPosition, FindPosition + 1);
            }
            else
            {
                ShowSearchResult(SearchArray.Count - 1, 0);
            }
        }

        /// <summary>
        /// The limits are carried by the button states, not checked on the font: from 31 one click
        /// gives 32 and disables the increase button.
        /// </summary>
        private void buttonFontInc_Click(object sender, EventArgs e)
        {
            richTextBox.Font = new Font(richTextBox.Font.FontFamily, richTextBox.Font.Size + 1);

            buttonFontInc.Enabled = (richTextBox.Font.Size < 32);
            buttonFontDec.Enabled = true;
            UpdateTextStyle();
        }

        private void buttonFontDec_Click(object sender, EventArgs e)
        {
            richTextBox.Font = new Font(richTextBox.Font.FontFamily, richTextBox.Font.Size - 1);

            // From 9 one click gives 8 and disables the decrease button.
            buttonFontDec.Enabled = (richTextBox.Font.Size > 8);
            buttonFontInc.Enabled = true;
            UpdateTextStyle();
        }

        /// <summary>
        /// Join waits until the worker's finally has posted its own HideWaitMsg; the direct call
        /// restores the controls right away.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (workerThread != null && workerThread.IsAlive)
            {
                workerThread.Abort();
                workerThread.Join();
                workerThread = null;
                HideWaitMsg();
            }
        }

        /// <summary>
        /// Removes the red tint that ValidateSearchParams sets once the user edits the text.
        /// </summary>
        private void textBoxSearchText_TextChanged(object sender, EventArgs e)
        {
            textBoxSearchText.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Text mode needs a non-empty text, Number mode needs one that parses as long, and
        /// Receipts mode always passes. An invalid value tints the box (255,192,192) and returns
        /// false. The date buttons validate against the active mode, so in Text mode with an empty
        /// box a date change does nothing.
        /// </summary>
        private bool ValidateSearchParams(SearchType searchType)
        {
            var searchText = textBoxSearchText.Text.Trim();
            bool valueValid;
            long number;

            switch (searchType)
            {
                case SearchType.Text:
                    valueValid = !string.IsNullOrEmpty(searchText);
                    break;
                case SearchType.Number:
                    valueValid = !string.IsNullOrEmpty(searchText) && long.TryParse(searchText, out number);
                    break;
                case SearchType.Receipts:
                    valueValid = true;
                    break;
                default:
                    valueValid = false;
                    break;
            }
            textBoxSearchText.BackColor = (valueValid ? SystemColors.Window : Color.FromArgb(255, 192, 192));

            return valueValid;
        }

        /// <summary>
        /// Aborts any running worker, clears the text, its style table and all matches, disables
        /// navigation and font buttons, then starts a new list fill; HideWaitMsg re-enables them
        /// when the fill ends.
        /// </summary>
        private void SearchFunc(SearchType searchType, string searchText)
        {
            try
            {
                if (workerThread != null && workerThread.IsAlive)
                {
                    workerThread.Abort();
                    workerThread.Join();
                    workerThread = null;
                }

                textStyleTable = new ArrayList();
                richTextBox.Clear();
                SearchArray.Clear();
                
                richTextBoxScrollBar.Enabled = false;
                labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = buttonFontDec.Enabled = buttonFontInc.Enabled = false;
                labelFoundCount.Text = "";
                Logger.Default.Debug("Search: [{0}], Text: [{1}]", searchType, searchText);
                workerThread = new Thread(new ParameterizedThreadStart(FillListView));
                workerThread.Start(new SearchParameters(searchType, searchText));
            }
            catch (Exception ex)
            {
                AppController.HandleException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Loads a listed file into the viewer. A missing path returns with nothing changed;
        /// otherwise the running worker is aborted and the match list reset before the text is
        /// read.
        /// </summary>
        public void ShowTextFromFile(string file, bool highlight)
        {
            try
            {
                string path = Path.Combine(Configuration.LocalDirectory, file);
                if (!File.Exists(path))
                {
                    return;
                }
                if (workerThread != null && workerThread.IsAlive)
                {
                    labelFoundCount.Text = Strings.StatusSearchingAborted;
                    workerThread.Abort();
                    workerThread.Join();
                    workerThread = null;
                }

                labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = buttonFontDec.Enabled = buttonFontInc.Enabled = false;
                labelFoundCount.Text = "";
                SearchArray.Clear();

                // Also fills textStyleTable through the out parameter.
                richTextBox.Text = Tools.ReadTextFromFile(path, out textStyleTable); 

                richTextBox.Font = new Font(richTextBox.Font.FontFamily, richTextBox.Font.Size);

                // set to nice
                DateTime startTime = DateTime.Now;
                // Toggling ScrollBars makes the control recalculate its scroll bar for the new
                // text; the time it takes is logged.
                richTextBox.ScrollBars = RichTextBoxScrollBars.None; // just for update
                richTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
                Logger.Default.Debug("Scrollbar fix time: {0}", DateTime.Now - startTime);

                richTextBox.ScrollToCaret();  // just by default

                // Search.Text holds the texts of the last search, which is non-empty only after a
                // Text search; each entry starts its own highlight thread in HighLightText, and
                // FillListView puts exactly one entry there.
                if (highlight && Search.Text.Count > 0)
                {
                    for (int i = 0; i < Search.Text.Count; i++)
                    {
                        HighLightText(Search.Text[i]);
                    }
                }
                else if (EjFileName.IsCurrent(file))
                {
                    ScrollReceiptToEnd();
                }

                // Both font buttons are enabled whatever the current size is.
                buttonFontDec.Enabled = buttonFontInc.Enabled = true;
            }
            catch (Exception ex)
            {
                AppController.HandleException(ex.GetType(), ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke from a highlight thread. It searches only for
        /// the thread currently stored in workerThread; for any other thread it returns 0 and
        /// changes nothing.
        /// </summary>
        private int FindNextRichText(string text, int startPos, Thread callingThread)
        {
            if (!callingThread.Equals(workerThread))
            {
                return 0;
            }

            // Finds the next match from startPos, paints it yellow, records {pos, length} and
            // shows the running count; -1 means no further match.
            int pos = richTextBox.Find(text, startPos, Search.Options);
            if (pos != -1)
            {
                richTextBox.Select(pos, text.Length);
                richTextBox.SelectionBackColor = Color.Yellow;
                SearchArray.Add(new int[] { pos, text.Length });
                labelFoundCount.Text = String.Format(Strings.StatusSearchingWithCount, SearchArray.Count);
            }
            return pos;
        }

        /// <summary>
        /// Starts the highlight pass on a new thread stored in workerThread, so a later search or
        /// file load can abort it, and shows the highlighting progress picture.
        /// </summary>
        private void HighLightText(string text)
        {
            workerThread = null;
            workerThread = new Thread(new ParameterizedThreadStart(HighLightText));
            workerThread.Start(text);
            pictureBoxProgressHighligting.Visible = true;
        }


        /// <summary>
        /// Each loop step asks the UI thread for the next match and resumes after its end: "ab"
        /// found at 10 gives a next start of 12, so overlapping matches, such as "aa" in "aaa",
        /// count once. The loop ends when Find returns -1.
        /// </summary>
        private void HighLightText(object param)
        {
            try
            {
                string text = (string)param;
                int startPos = 0;
                int textLength = text.Length;
                int pos;
                do
                {
                    IAsyncResult asyncRes =
                        BeginInvoke(new FindNextRichTextHandler(FindNextRichText),
                        text, startPos, Thread.CurrentThread);
                    // Blocks until the UI thread has run the search, so only one Find is in flight
                    // and EndInvoke can read the position.
                    asyncRes.AsyncWaitHandle.WaitOne();
                    if ((pos = (int)EndInvoke(asyncRes)) != -1)
                    {
                        startPos = pos + textLength;
                    }
                } while (pos != -1);
                // Sorts the matches and selects the first, when anything was found.
                this.BeginInvoke(new MethodInvoker(delegate()
                    {
                        Tools.SortArrayList(ref SearchArray);
                        FindPosition = 0;
                        if (SearchArray.Count > 0)
                            ShowSearchResult(0, 0);
                    }));
            }
            catch (ThreadAbortException)
            {
                
            }
            finally
            {
                // Runs after an abort as well, so the progress picture is always hidden.
                this.BeginInvoke(new MethodInvoker(delegate()
                {
                    pictureBoxProgressHighligting.Visible = false;
                })); 
            }
        }

        /// <summary>
        /// Repaints the previous match yellow and the next one magenta, and leaves the selection on
        /// the next one so ScrollToCaret brings it into view. The label is 1-based: next 2 of 5
        /// shows "3/5". Both indices must exist in SearchArray; the callers check Count first.
        /// </summary>
        private void ShowSearchResult(int prev, int next)
        {
            int[] data = SearchArray[prev] as int[];
            if (data != null)
            {
                richTextBox.Select(data[0], data[1]);
                richTextBox.SelectionBackColor = Color.Yellow;
            }

            data = SearchArray[next] as int[];
            if (data != null)
            {
                richTextBox.Select(data[0], data[1]);
                richTextBox.SelectionBackColor = Color.Magenta;
            }

            FindPosition = next;

            labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = (SearchArray.Count > 1);
            labelFoundCount.Text = (next + 1) + "/" + SearchArray.Count;

            richTextBox.ScrollToCaret();
        }

        #region ListView events

        /// <summary>
        /// Loads the selected row's file with highlighting. The message row is skipped by its Tag,
        /// and a row without a Tag shows an error box.
        /// </summary>
        private void SelectItem()
        {
            // load searched file
            if (listViewFiles.SelectedItems.Count > 0 && listViewFiles.Items[0].Text != "")
            {
                ListViewItem item = listViewFiles.SelectedItems[0];

                if (item.Tag != null)
                {
                    if ((string)item.Tag != Strings.ListView_IsEmpty)
                    {
                        // highlight text from file
                        ShowTextFromFile((string)item.Tag, true);
                    }
                }
                else
                {
                    Logger.Default.Error("Unknown linked file");
                    MessageBox.Show("Unknown linked file.",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        #endregion
        private void UpdateTextStyle()
        {
        }

        /// <summary>
        /// The on-screen keyboard's return key closes the form, which runs the FormClosing cleanup.
        /// </summary>
        private void keyboardControl_Returning(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Points the on-screen keyboard at the control that received focus.
        /// </summary>
        private void textBoxSearchText_Enter(object sender, EventArgs e)
        {
            // redirect keyboard to text box
            keyboardControl.CurrentControl = sender;
        }

        /// <summary>
        /// Set between a press and a release on the list; listViewFiles_SelectedIndexChanged skips
        /// loading while it is true.
        /// </summary>
        bool mouseDown = false; // false - mouse up, true - mouse down
        /// <summary>
        /// Records how many rows the pressed row is below the top visible row, which
        /// listViewFiles_MouseMove uses to decide when to scroll.
        /// </summary>
        private void listViewFiles_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            ListViewHitTestInfo hit = listViewFiles.HitTest(e.X, e.Y);
            if (hit.Item != null)
            {
                itemDragged = listViewFiles.HitTest(e.X, e.Y).Item.Index -
                                listViewFiles.TopItem.Index;
            }
        }

        /// <summary>
        /// Ends the press and loads whatever row is now selected.
        /// </summary>
        private void listViewFiles_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            SelectItem();
        }


        // next method works incorrectly because HitTest is a segment search on window
        // but we need to find an item by visible pos not window pos
        private void listViewFiles_MouseMove(object sender, MouseEventArgs e)
        {
            // Rows are taken as imageList1.ImageSize.Height tall below a header that is 24 px when
            // its rectangle can't be read. With 16 px rows and itemDragged 2, moving above y 56
            // scrolls one line down and decrements itemDragged, and moving below y 72 scrolls one
            // line up, but only when the list isn't at its top.
            if (e.Button == MouseButtons.Left && mouseDown)
            {
                int offset = 24;
                RECT rct;
                IntPtr hHeader = SendMessage(listViewFiles.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
                if (GetWindowRect(new HandleRef(null, hHeader), out rct))
                {
                    offset = rct.Bottom - rct.Top;
                }
                if (e.Y - offset < itemDragged * imageList1.ImageSize.Height)
                {
                    SendMessage(listViewFiles.Handle, WM_VSCROLL, (IntPtr)SB_LINEDOWN, IntPtr.Zero);
                    itemDragged--;
                }
                else if (e.Y - offset > (itemDragged + 1) * imageList1.ImageSize.Height && listViewFiles.TopItem.Index > 0)
                {
                    SendMessage(listViewFiles.Handle, WM_VSCROLL, (IntPtr)SB_LINEUP, IntPtr.Zero);
                    itemDragged++;
                }
            }

        }

        #region richTextBox events
        private void UpdateRichTextBoxScrollBar()
        {
            // do nothing
        }

        /// <summary>
        /// The thumb position goes in the high word and SB_THUMBPOSITION in the low word: value 3
        /// gives wParam 0x30004. Negative values are not sent.
        /// </summary>
        private void richTextBoxScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue >= 0)
            {
                int position = e.NewValue;
                position = position << 16;
                UInt32 scrollPosition = (SB_THUMBPOSITION | (uint)position);
                SendMessage(richTextBox.Handle, WM_VSCROLL, (IntPtr)scrollPosition, new IntPtr(0));
            }
        }

        /// <summary>
        /// Focus is moved to the search box, so typing from the on-screen keyboard always goes
        /// there.
        /// </summary>
        private void richTextBox_Enter(object sender, EventArgs e)
        {
            textBoxSearchText.Focus();
        }

        #endregion

        #region Mouse scroll support

        /// <summary>
        /// drag is the last pointer position during a press on the text, otherwise null; point is
        /// the cursor position from the previous timer tick; delta is the pixels moved per tick
        /// while dragging and then the decaying fling speed; decay is its divisor.
        /// </summary>
        Point? drag = null;
        Point? point = null;
        int delta = 0;
        const int decay = 10;

        /// <summary>
        /// The timer starts on press so it can sample the pointer's speed while dragging.
        /// </summary>
        private void richTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            drag = new Point(e.X, e.Y);
            autoScrollTimer.Start();
        }

        /// <summary>
        /// A slow release (less than 5 pixels per 50 ms tick) stops at once; a faster one leaves
        /// the timer running to continue the movement as a fling.
        /// </summary>
        private void richTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            drag = null;
            if (Math.Abs(delta) < 5)
            {
                StopAutoScroll();
            }
        }

        /// <summary>
        /// Scrolls by the pointer movement since the last event: moving up gives a positive amount
        /// and scrolls toward the end of the text. The selection length is zeroed so dragging
        /// doesn't select text.
        /// </summary>
        private void richTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && drag != null)
            {
                var rtb = sender as RichTextBox;
                rtb.SelectionLength = 0;
                ScrollV(rtb.Handle, drag.Value.Y - e.Y);
                drag = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Any selection change stops the momentum scroll.
        /// </summary>
        private void richTextBox_SelectionChanged(object sender, EventArgs e)
        {
            StopAutoScroll();
        }

        void StopAutoScroll()
        {
            autoScrollTimer.Stop();
            point = null;
            delta = 0;
        }

        /// <summary>
        /// When the content exceeds a page by more than 120 units, it jumps to 120 before the last
        /// page and lets the timer animate the rest. delta 15 then decays 15, 14, 13 and so on down
        /// to 1, which adds up to exactly 120.
        /// </summary>
        private void ScrollReceiptToEnd()
        {
            var handle = richTextBox.Handle;

            // Get and init vert
            SCROLLINFO vert = new SCROLLINFO();
            vert.cbSize = Marshal.SizeOf(vert);
            vert.fMask = (int)ScrollInfoMask.SIF_ALL;
            GetScrollInfo(handle, SB_VERT, ref vert);

            // correct automatically
            if (vert.nMax - vert.nPage > 120)
            {
                vert.nPos = vert.nMax - vert.nPage - 120;
                SetScrollInfo(handle, SB_VERT, ref vert, false);

                delta = 15;
                autoScrollTimer.Start();
            }
        }

        /// <summary>
        /// While pressed, each 50 ms tick samples the cursor and sets delta to the previous Y minus
        /// the current Y. After release it scrolls by delta and decays it: above 10 it loses a
        /// tenth (integer division), otherwise 1 toward zero, e.g. 25, 23, 21, 19, 18, until it
        /// reaches 0 and stops.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (drag != null)
            {
                POINT mousePos;
                GetCursorPos(out mousePos);
                Point cursor = richTextBox.PointToClient(new Point(mousePos.X, mousePos.Y));
                if (point != null)
                {
                    delta = point.Value.Y - cursor.Y;
                }
                point = cursor;
            }
            else // AutoScroll or AutoScrollReceipt
            {
                if (delta != 0)
                {
                    ScrollV(richTextBox.Handle, delta);
                    delta -= Math.Abs(delta) > decay ? delta / decay : ((delta > 0) ? 1 : -1);
                }
                else
                {
                    StopAutoScroll();
                }
            }
        }

        /// <summary>
        /// Moves the vertical scroll position by the given number of scroll units. A range with
        /// nMin and nMax both 0 counts as nothing to scroll. At either end it snaps to the top or
        /// the bottom and stops the momentum.
        /// </summary>
        private void ScrollV(IntPtr handle, int pixels)
        {

            if (pixels == 0) return;
            IntPtr param = new IntPtr(0);

            // Get and init vert
            SCROLLINFO vert = new SCROLLINFO();
            vert.cbSize = Marshal.SizeOf(vert);
            vert.fMask = (int)ScrollInfoMask.SIF_ALL;
            GetScrollInfo(handle, SB_VERT, ref vert);

            // check if control not bigger than window
            if (vert.nMin == 0 && vert.nMax == 0)
            {
                StopAutoScroll();
                return;
            }

            // check bounds
            if (pixels < 0 && vert.nPos <= 0)
            {
                SendMessage(handle, WM_VSCROLL, (IntPtr)SB_TOP, param);
                StopAutoScroll();
            }
            else if (pixels > 0 && vert.nPos >= vert.nMax - vert.nPage + 1)
            {
                SendMessage(handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, param);
                StopAutoScroll();
            }
            else // scroll
            {
                vert.nPos = vert.nPos + pixels;
                // SetScrollInfo moves only the scroll bar; the SB_THUMBTRACK message below makes
                // the control move its content to match.
                SetScrollInfo(handle, SB_VERT, ref vert, true);
            }

            // update scroll
            if (vert.nPos >= 0)
            {
                // The position goes in the high word, as 65536 * nPos, with SB_THUMBTRACK in the
                // low word.
                var wparam = new IntPtr(SB_THUMBTRACK + 65536 * vert.nPos);
                SendMessage(handle, WM_VSCROLL, wparam, param);
            }
        }
        #endregion
    }
}
