/*
 * Lets a touch screen browse electronic-journal receipt files. A worker thread scans the files
 * under Configuration.LocalDirectory, filters them by date range and by receipt number or text,
 * and fills the file list through BeginInvoke calls to the UI thread. Selecting a list item loads
 * that file into the read-only rich text box. A second worker thread then finds and paints each
 * match, and Prev and Next step through the matches. workerThread is the one shared thread handle:
 * starting a search, loading a file, cancelling or closing the form aborts and joins whatever it
 * holds before reusing it. The receipt scrolls by finger drag with inertia driven by a 50 ms timer
 * and Win32 scroll messages, and the file list scrolls by dragging its rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace GARDAREN.MELVATOR.EJViewer
{
    using Common = global::Common;

    /// <summary>
    /// Main form of Electronic journal reader.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Win32 safe calls

        /// <summary>
        /// Win32 api.
        /// </summary>
        public enum ScrollBarType : uint
        {
            /// <summary>
            /// Values match the Win32 bar identifiers SB_HORZ, SB_VERT, SB_CTL and SB_BOTH, typed
            /// as uint.
            /// </summary>
            SbHorz = 0,
            SbVert = 1,
            SbCtl = 2,
            SbBoth = 3
        }

        /// <summary>
        /// Win32 api.
        /// </summary>
        private enum ScrollBarDirection
        {
            /// <summary>
            /// Same bar identifiers as int values; ScrollV and ScrollReceiptToEnd cast SB_VERT to
            /// address the rich text box's own vertical bar.
            /// </summary>
            SB_HORZ = 0,
            SB_VERT = 1,
            SB_CTL = 2,
            SB_BOTH = 3
        }

        /// <summary>
        /// Win32 api.
        /// </summary>
        private enum ScrollInfoMask
        {
            /// <summary>
            /// Flags for SCROLLINFO.fMask that tell GetScrollInfo and SetScrollInfo which fields to
            /// read or write; SIF_ALL covers range, page, position and track position, but not
            /// SIF_DISABLENOSCROLL.
            /// </summary>
            SIF_RANGE = 0x1,
            SIF_PAGE = 0x2,
            SIF_POS = 0x4,
            SIF_DISABLENOSCROLL = 0x8,
            SIF_TRACKPOS = 0x10,
            SIF_ALL = (SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS),
        }

        [DllImport("user32.dll")]
        static extern bool GetScrollRange(
            IntPtr hWnd,
            uint nBar,
            out int lpMinPos,
            out int lpMaxPos);

        [DllImport("user32.dll")]
        static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        [DllImport("user32.dll")]
        static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        static extern bool EnableScrollBar(IntPtr hWnd, uint wSBflags, uint wArrows);

        private const uint ESB_DISABLE_BOTH = 0x3;
        private const uint ESB_ENABLE_BOTH = 0x0;

        /// <summary>
        /// LVM_GETHEADER asks a list view for the handle of its header control;
        /// listViewFiles_MouseMove uses it to measure the header height.
        /// </summary>
        private const uint LVM_FIRST = 0x1000;
        private const uint LVM_GETHEADER = LVM_FIRST + 31;

        private const int SB_HORZ = 0;
        private const int SB_VERT = 1;

        /// <summary>
        /// Request codes for WM_VSCROLL, passed in the low word of wParam; for SB_THUMBPOSITION and
        /// SB_THUMBTRACK the high word carries the target position.
        /// </summary>
        private const int SB_LINEUP = 0;
        private const int WM_VSCROLL = 0x0115;
        private const int SB_LINEDOWN = 1;
        private const int SB_THUMBPOSITION = 4;
        private const int SB_THUMBTRACK = 5;
        private const int SB_TOP = 6;
        private const int SB_BOTTOM = 7;
        private const int SB_ENDSCROLL = 8;

        [DllImport("user32.dll")]
        static extern bool GetScrollInfo(
            IntPtr hwnd,
            int fnBar,
            ref SCROLLINFO lpsi);

        /// <summary>
        /// Mirrors the Win32 SCROLLINFO layout field for field; cbSize has to be set to the struct
        /// size before each GetScrollInfo or SetScrollInfo call, as ScrollV and ScrollReceiptToEnd
        /// do.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential)]
        private struct SCROLLINFO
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
        static extern int SetScrollInfo(IntPtr hwnd, int fnBar, [In] ref SCROLLINFO lpsi, bool fRedraw);

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(
            IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        static extern bool GetWindowRect(
            System.Runtime.InteropServices.HandleRef hwnd,
            out RECT lpRect);

        /// <summary>
        /// Screen rectangle filled by GetWindowRect; the list header's height is Bottom minus Top.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll")]
        static extern bool GetCursorPos(out POINT lpPoint);

        /// <summary>
        /// Cursor position in screen coordinates from GetCursorPos; the implicit conversions let it
        /// pass to and from System.Drawing.Point.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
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

        #endregion Win32 safe calls

        #region Variables

        /// <summary>
        /// Name given to the list item of the current-day file, so FileListViewFinalize can find
        /// and select it by key.
        /// </summary>
        private const string currentTxtKey = "Current";
        /// <summary>
        /// Serves both as the fallback receipt font size when the saved size is outside 8 to 32 and
        /// as the divisor that slows the inertial scroll in timer_Tick.
        /// </summary>
        private const int decay = 10;
        private ListViewColumnSorter ColumnSorter;
        /// <summary>
        /// Index into SearchArray of the match currently shown in magenta; Prev and Next move it
        /// with wrap-around.
        /// </summary>
        private int FindPosition;
        private bool posEj;
        /// <summary>
        /// The one background thread in use, shared by file-list searches and text highlighting.
        /// Code that starts new work aborts and joins it first, and FindNextRichText ignores calls
        /// from any thread no longer stored here.
        /// </summary>
        private Thread workerThread;
        /// <summary>
        /// Each entry is an int[] of {start position, length} for one match in the receipt text,
        /// added by FindNextRichText on the UI thread.
        /// </summary>
        private ArrayList SearchArray = new ArrayList();
        /// <summary>
        /// The day the Today button covers; the previous-day and next-day buttons move it, and the
        /// next-day button never moves it past today.
        /// </summary>
        private DateTime oneDayDate;
        private SearchType activeSearchType;
        /// <summary>
        /// Together with tillDate, the search range as the half-open interval [fromDate, tillDate);
        /// both are null after the Any button, which turns date filtering off.
        /// </summary>
        private DateTime? fromDate;
        private DateTime? tillDate;
        /// <summary>
        /// True between a press and a release on the file list, so SelectedIndexChanged doesn't
        /// load a file while the list is being dragged.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Row offset of the pressed item from the top visible item, adjusted by
        /// listViewFiles_MouseMove as the list scrolls under the finger.
        /// </summary>
        private int itemDragged = -1;
        /// <summary>
        /// Last pointer position while the receipt is dragged; it is null once the button is
        /// released, which makes timer_Tick switch from sampling to coasting.
        /// </summary>
        private Point? drag;
        /// <summary>
        /// Cursor position at the previous autoScrollTimer tick, used to measure drag speed.
        /// </summary>
        private Point? point;
        /// <summary>
        /// Pixels to scroll the receipt per timer tick; set from drag speed, shrunk each tick
        /// toward zero, and reset by StopAutoScroll.
        /// </summary>
        private int delta;
        #endregion Variables

        #region Form Element Declarations
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.KeyboardControl keyboardControl;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.TextBox textBoxSearchText;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonFindText;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonFindRecieptNo;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonFindAllReceipts;
        private System.Windows.Forms.Panel panelDateSelection;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonTimeToday;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonTimeWeek;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonTimeAny;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonTimeMonth;
        private System.Windows.Forms.Panel panelSearchControls;
        private System.Windows.Forms.RichTextBox richTextBox;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonFontInc;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonFontDec;
        private System.Windows.Forms.Panel panelProgress;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonCancel;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.Windows.Forms.Label labelProgress;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonNext;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonPrev;
        private System.Windows.Forms.Label labelFoundCount;
        private System.Windows.Forms.VScrollBar richTextBoxScrollBar;
        private System.Windows.Forms.Timer autoScrollTimer;
        /// <summary>
        /// Style table returned by Tools.ReadTextFromFile along with the receipt text; SearchFunc
        /// resets it to an empty list.
        /// </summary>
        private ArrayList textStyleTable = new ArrayList();
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonPreviusDay;
        private GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx buttonNextDay;
        private System.Windows.Forms.Timer progressPanelTimer;
        private System.Windows.Forms.PictureBox pictureBoxProgressHighligting;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="path">EJViewer app directory.</param>
        public MainForm(string path)
            : this()
        {
            // Configuration.LocalDirectory is static, so each form built with this constructor
            // prefixes the stored directory with path again.
            Configuration.LocalDirectory = Path.Combine(path, Configuration.LocalDirectory);
        }

        public MainForm(bool posEj)
            : this()
        {
            this.posEj = posEj;
        }

        /// <summary>
        /// Signatures used to re-post ShowWaitMsg and HideWaitMsg from the worker to the UI thread.
        /// </summary>
        public delegate void ShowWaitMsgEventHandler(bool disable, string message, bool canCancel);

        public delegate void HideWaitMsgEventHandler();

        /// <summary>
        /// Shows or hides the on-screen keyboard.
        /// </summary>
        public bool VirtualKeyboard
        {
            get { return keyboardControl.Visible; }
            set
            {
                keyboardControl.Visible = value;
                // The file list and the receipt reach down to the keyboard, or to the bottom
                // without it.
                listViewFiles.Height = richTextBox.Height = richTextBoxScrollBar.Height = (value ? keyboardControl.Top : ClientSize.Height) - listViewFiles.Top;
            }
        }

        /// <summary>
        /// Load app handler.
        /// </summary>
        private void TouchMainForm_Load(object sender, EventArgs e)
        {
            Common.Logger.Default.Info("TouchMainForm_Load()");

            // Version.ToString(3) gives major.minor.build, which is appended to the title.
            this.Text += " v" + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            try
            {
                Configuration.InitializeViewer();
                this.richTextBox.Clear();
                // The saved size is used only if it lies within 8 to 32, the same limits the font
                // buttons keep; otherwise the receipt starts at 10 points.
                this.richTextBox.Font = new Font(
                    this.richTextBox.Font.FontFamily,
                    Properties.Settings.Default.Touch_ReceiptFontSize >= 8 && Properties.Settings.Default.Touch_ReceiptFontSize <= 32 ? Properties.Settings.Default.Touch_ReceiptFontSize : decay); //set font size
                this.richTextBoxScrollBar.Enabled = false;

                // Startup state: all receipts, limited to today as [today, tomorrow).
                this.activeSearchType = SearchType.Receipts;
                this.buttonFindAllReceipts.Checked = true;

                this.oneDayDate = DateTime.Today;
                this.fromDate = this.oneDayDate;
                this.tillDate = this.oneDayDate.AddDays(1);

                this.buttonTimeToday.Checked = true;


                this.keyboardControl.CurrentControl = this.textBoxSearchText;
                this.keyboardControl.ReturnToPosMsg = Strings.Keyboard_ReturnToPos;
                this.keyboardControl.KeyboardExtra = (Configuration.Country == "LITHUANIA") ? Keyboard.KeyboardExtraLayout.LT : Keyboard.KeyboardExtraLayout.LV;

                // Only the first column stays in the list; the sorter compares each item's Tag,
                // which ListView_Add sets to the file path, in descending order.
                this.listViewFiles.Columns.Clear();
                this.listViewFiles.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
                this.ColumnSorter = new ListViewColumnSorter();
                ColumnSorter.Order = SortOrder.Descending;
                ColumnSorter.SortByTagObject = true; // Предполагается, что в тэге хранится строковое имя файла
                UpdateRichTextBoxScrollBar();
                // The thread is kept in workerThread so that a later search, file load, cancel or
                // close can abort it.
                Thread worker = workerThread = new Thread(FillListView);
                // Started once the form is up: under Mono, other threads see InvokeRequired as
                // false while the form is still loading.
                BeginInvoke(new MethodInvoker(() => worker.Start(new SearchParameters(activeSearchType, null))));
            }
            catch (Exception ex)
            {
                Common.AppController.HandleException(ex.GetType(), ex);
            }
        }

        /// <summary>
        /// Close form hanlder.
        /// </summary>
        private void TouchMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort and Join make sure the worker has stopped before the form goes away, since the
            // worker posts BeginInvoke calls to this form.
            if (workerThread != null && workerThread.IsAlive)
            {
                workerThread.Abort();
                workerThread.Join();
                workerThread = null;
            }

            // The font size is stored as an int, dropping any fraction; the load handler clamps it
            // on the next start.
            Properties.Settings.Default.Touch_ReceiptFontSize = (int)this.richTextBox.Font.Size; //save font 
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Default thread method for file list.
        /// </summary>
        private void FillListView(object searchParameters)
        {
            try
            {
                // Thread entry point for SearchFunc and the load handler. An Abort from another
                // thread lands in the ThreadAbortException catch, and the finally hides the wait
                // panel on every exit path.
                Tools.SetCurrentThreadCulture();

                Common.Logger.Default.Info("FillListView()");
                ShowWaitMsg(true, true);

                // useDate is false only after the Any button has cleared the dates; files other
                // than the current one are then not date-checked.
                FillListView((SearchParameters)searchParameters, false, (this.fromDate.HasValue && this.tillDate.HasValue));

            }
            catch (System.Threading.ThreadAbortException)
            {
                Common.Logger.Default.Error("FillListView() error: Thread aborted");
            }
            catch (Exception ex)
            {
                Common.AppController.HandleException(ex, false, false);
            }
            finally
            {
                HideWaitMsg();
            }
        }

        private void FillListView(SearchParameters parameters, bool isZReport, bool useDate)
        {
            // When the directory is missing, nothing is cleared or searched; only the
            // empty-message item is added, and only if the list has no rows.
            if (Directory.Exists(Configuration.LocalDirectory))
            {
                // Prepare, each ListView_Add, Finalize and the final empty message are queued on
                // the UI thread with BeginInvoke in that order. The list is therefore cleared
                // before rows arrive, and the empty check at the end sees the final item count.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(FileListViewPrepare));
                }
                else
                {
                    FileListViewPrepare();
                }

                try
                {
                    int receiptNumber = 0;
                    if (useDate)
                    {
                        if (!fromDate.HasValue || !tillDate.HasValue)
                            throw new Exception("Dates should be selected");
                    }

                    // search is the per-country instance that reads the files, while Search.Type,
                    // Search.Text and Search.Options are static and shared. ShowTextFromFile later
                    // reads Search.Text to decide what to highlight, so Receipts and Number
                    // searches leave it empty and highlight nothing.
                    var search = Configuration.isPoland ? new Search_PL() : new Search();
                    Search.Type = parameters.Type;
                    Search.Text = new List<string>();
                    Search.Options = RichTextBoxFinds.None;

                    switch (parameters.Type)
                    {
                        case SearchType.Number:
                            // A receipt number that doesn't parse as an int ends the search with
                            // the empty message. The finally still queues FileListViewFinalize,
                            // and the call at the end of the method is not reached.
                            if (!Int32.TryParse((String)parameters.Data, out receiptNumber))
                            {
                                listView_AddEmptyMsg(this.listViewFiles);
                                return;
                            }
                            break;
                        case SearchType.Text:
                            List<String> searchTexts = new List<string>();
                            // Search.Text holds a lower-cased copy for highlighting, while ByText
                            // below gets the text as typed.
                            searchTexts.Add(((String)parameters.Data).ToLower());
                            Search.Text = searchTexts;
                            break;
                    }

                    // Every file below the directory is visited, and names that
                    // EjFileName.TryParse rejects are skipped.
                    foreach (String fullFile in Directory.GetFiles(Configuration.LocalDirectory, "*.*", SearchOption.AllDirectories))
                    {
                        //skip irrelevant files
                        EjFileName fileInfo;
                        if (EjFileName.TryParse(fullFile, out fileInfo, false))
                        {
                            // The current file is kept when the present moment falls in [fromDate,
                            // tillDate); a null bound compares false and never excludes it.
                            if (EjFileName.IsCurrent(fullFile))
                            {
                                if (fromDate.HasValue || tillDate.HasValue)
                                {
                                    if (DateTime.Now < fromDate)
                                        continue;
                                    if (DateTime.Now >= tillDate)
                                        continue;
                                }
                            }
                            else
                            {
                                // Other files are checked by the searcher against the range; the
                                // Today fallbacks apply only when a date is null, which useDate
                                // being true rules out.
                                if (useDate && !search.CheckDateTime(fileInfo, fromDate ?? DateTime.Today, tillDate ?? DateTime.Today))
                                    continue;
                            }

                            Common.Logger.Default.Debug("FillListView: Parse EJ data file: {0}", fullFile);

                            List<string[]> objects;
                            // Do search
                            switch (parameters.Type)
                            {
                                case SearchType.Number:
                                    // The from and to receipt numbers are the same, so only that
                                    // one number is looked up.
                                    objects = search.ByReceiptNum(fileInfo, receiptNumber, receiptNumber, false);
                                    break;
                                case SearchType.Text:
                                    objects = search.ByText(fileInfo, (String)parameters.Data, false);
                                    break;
                                case SearchType.Receipts:
                                    objects = search.GetAllList(fileInfo, isZReport);
                                    break;
                                default:
                                    throw new Exception("Unknown search type");
                            }
                            // Add search results to list
                            if (objects.Count > 0)
                            {
                                // A file with at least one result adds its rows to the list; a
                                // file with none adds nothing.
                                ListView_Add(this.listViewFiles, fullFile, objects);
                            }
                        }
                    }
                }
                finally
                {
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new MethodInvoker(FileListViewFinalize));
                    }
                    else
                    {
                        FileListViewFinalize();
                    }
                }
            }
            // Reached after a completed scan or when the directory is missing;
            // listView_AddEmptyMsg adds its item only when the list has no rows.
            listView_AddEmptyMsg(this.listViewFiles);
        }

        /// <summary>
        /// The sorter is removed while the list is cleared and refilled, so the ListView doesn't
        /// resort on each insert.
        /// </summary>
        private void FileListViewPrepare()
        {
            this.listViewFiles.Items.Clear();
            listViewFiles.ListViewItemSorter = null;
        }

        private void FileListViewFinalize()
        {
            Common.Logger.Default.Info("FileListViewFinalize()");
            // Setting the sorter sorts the whole list once. Selecting an item afterwards raises
            // SelectedIndexChanged, which opens that receipt through SelectItem unless the mouse
            // is down.
            listViewFiles.ListViewItemSorter = ColumnSorter;
            if (listViewFiles.Items.Count > 0)
            {
                // The current-day item wins when present and is scrolled into view; otherwise the
                // first item after sorting is selected.
                if (listViewFiles.Items.ContainsKey(currentTxtKey))
                {
                    listViewFiles.Items[currentTxtKey].Selected = true;
                    listViewFiles.Items[currentTxtKey].EnsureVisible();
                }
                else
                {
                    listViewFiles.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Listview add empty message.
        /// </summary>
        private void listView_AddEmptyMsg(ListView listView)
        {
            if (this.InvokeRequired)
            {
                // Called from the worker, it re-posts itself to the UI thread, where the ListView
                // is touched.
                ElectronicJournalControl.ListViewAddEmptyMsgEventHandler d = new ElectronicJournalControl.ListViewAddEmptyMsgEventHandler(listView_AddEmptyMsg);
                this.BeginInvoke(d, new object[] { listView });
            }
            else
            {
                if (listView.Items.Count == 0)
                {
                    ListViewItem item = listView.Items.Add(Strings.ListView_IsEmpty);
                    item.Font = new Font(listView.Font, FontStyle.Italic);
                    // Tag is set to the same empty-list text so SelectItem can recognise this row
                    // and not try to open it as a file.
                    item.Tag = Strings.ListView_IsEmpty;
                }
            }
        }

        /// <summary>
        /// Add file list item.
        /// </summary>
        private void ListView_Add(ListView listView, String file, List<string[]> list)
        {
            if (this.InvokeRequired)
            {
                // Re-posts itself to the UI thread when called from the worker, like
                // listView_AddEmptyMsg.
                ElectronicJournalControl.ListViewAddEventHandler d = new ElectronicJournalControl.ListViewAddEventHandler(ListView_Add);
                this.BeginInvoke(d, new object[] { listView, file, list });
            }
            else
            {
                // One list item for each row the searcher returned, all tagged with the same file
                // path.
                foreach (string[] row in list)
                {
                    string strDisp = row[0].ToString();
                    try
                    {
                        if (strDisp.ToLower().IndexOf("current.txt") != -1)
                        {
                            // The current day's entry is labelled with the localized text; its
                            // item is named currentTxtKey below, for the lookup in FileListViewFinalize.
                            strDisp = currentTxtKey;
                            strDisp = Strings.CurrentDay;
                        }
                        else
                        {
                            // The label takes the year from characters 0 to 3, the month from 5 to
                            // 6, the day from 8 to 9, and the Z number from after "_z" up to the
                            // next underscore. For example, a name containing "_z12_" gets "(Z
                            // #12)" after the date in day.month.year order. If any part fails to
                            // parse, the catch leaves the raw row text as the label.
                            int year = Int32.Parse(strDisp.Substring(0, 4));
                            int month = Int32.Parse(strDisp.Substring(5, 2));
                            int day = Int32.Parse(strDisp.Substring(8, 2));

                            int n = strDisp.ToLower().IndexOf("_z") + 2;
                            int z = Int32.Parse(strDisp.Substring(n, strDisp.IndexOf('_', n) - n));

                            strDisp = String.Format(@"{0:D2}.{1:D2}.{2:D4} (Z #{3})", day, month, year, z);
                        }
                    }
                    catch { } // ignore item empty error 'cause strDisp text already filled

                    // Only items from the current file get the currentTxtKey name; all others get
                    // an empty name.
                    ListViewItem item = new ListViewItem(strDisp) { Tag = file, Name = EjFileName.IsCurrent(file) ? currentTxtKey : "" };
                    listView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Perform sorting of list columns.
        /// </summary>
        private void listViewFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the column already sorted flips the order, and clicking a different column
            // starts it ascending.
            if (e.Column == ColumnSorter.SortColumn)
            {
                ColumnSorter.Order = (ColumnSorter.Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                ColumnSorter.SortColumn = e.Column;
                ColumnSorter.Order = SortOrder.Ascending;
            }
            listViewFiles.Sort();
        }

        /// <summary>
        /// Show selected item from list view.
        /// </summary>
        private void listViewFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the mouse is held; listViewFiles_MouseUp calls SelectItem itself, so a
            // touch selection opens a file once, on release.
            if (!mouseDown)
                SelectItem();
        }

        /// <summary>
        /// Show progress message dialog.
        /// </summary>
        private void ShowWaitMsg(bool disable, bool canCancel)
        {
            // An empty message makes the panel show the standard wait text.
            ShowWaitMsg(disable, "", canCancel);
        }

        /// <summary>
        /// Show progress message dialog.
        /// </summary>
        private void ShowWaitMsg(bool disable, string message, bool canCancel)
        {
            if (this.InvokeRequired)
            {
                MainForm.ShowWaitMsgEventHandler d = new MainForm.ShowWaitMsgEventHandler(ShowWaitMsg);
                this.BeginInvoke(d, new object[] { disable, message, canCancel });
            }
            else
            {
                // Disables the search controls, the list and the font buttons while work runs;
                // Prev, Next and the counter stay enabled only when not disabling and when there
                // are at least two matches.
                panelSearchControls.Enabled = !disable;
                listViewFiles.Enabled = !disable;

                labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = !disable && SearchArray.Count > 1;
                labelFoundCount.Text = "";

                buttonFontDec.Enabled = buttonFontInc.Enabled = !disable;

                buttonCancel.Enabled = canCancel;
                this.labelProgress.Text = message == "" ? Strings.MainForm_PleaseWait : message;

                //center panel
                this.panelProgress.Top = (this.Height - this.panelProgress.Height) / 2;
                // The panel is centred on the form but only becomes visible when
                // progressPanelTimer ticks after 1000 ms, so work that finishes sooner never shows
                // it.
                this.panelProgress.Left = (this.Width - this.panelProgress.Width) / 2;
                //start progress panel timer
                progressPanelTimer.Start();
            }
        }

        /// <summary>
        /// Fires once: it shows and repaints the panel, then disables the timer so it won't fire
        /// again until ShowWaitMsg starts it.
        /// </summary>
        private void progressPanelTimer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.panelProgress.Visible = true;
                        this.panelProgress.Refresh();
                    }));
            }
            else
            {
                panelProgress.Visible = true;
                this.panelProgress.Refresh();
            }

            progressPanelTimer.Enabled = false;
        }

        private void HideWaitMsg()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MainForm.HideWaitMsgEventHandler(HideWaitMsg));
            }
            else
            {
                //restart progress panel timer - stop it
                this.progressPanelTimer.Stop();

                // Stopping the timer cancels a pending show when the work ended within the timer
                // interval, and the panel is then hidden in case it had already appeared.
                panelSearchControls.Enabled = true;
                listViewFiles.Enabled = true;

                // Prev and Next come back only with two or more matches, since with one there is
                // nothing to step to.
                labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = SearchArray.Count > 1;
                buttonFontDec.Enabled = buttonFontInc.Enabled = true;

                this.panelProgress.Visible = false;
            }
        }

        #region User events listeners

        private void buttonFindAllReceipts_Click(object sender, EventArgs e)
        {
            // Each search button validates the text box, marks itself checked and reruns the
            // search with the current date range.
            if (ValidateSearchParams(SearchType.Receipts))
            {
                this.buttonFindAllReceipts.Checked = true;
                activeSearchType = SearchType.Receipts;
                SearchFunc(activeSearchType, "");
            }
        }

        private void buttonFindRecieptNo_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(SearchType.Number))
            {
                this.buttonFindRecieptNo.Checked = true;
                activeSearchType = SearchType.Number;
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        private void buttonFindText_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(SearchType.Text))
            {
                this.buttonFindText.Checked = true;
                activeSearchType = SearchType.Text;
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        private void buttonTimeAny_Click(object sender, EventArgs e)
        {
            // Clearing both dates makes useDate false in FillListView, so all non-current files
            // are searched.
            if (ValidateSearchParams(this.activeSearchType))
            {
                buttonTimeAny.Checked = true;
                fromDate = null;
                tillDate = null;
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        private void buttonTimeToday_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(this.activeSearchType))
            {
                buttonTimeToday.Checked = true;
                // Uses oneDayDate, which may be an earlier day picked with the previous-day
                // button, and covers [oneDayDate, oneDayDate + 1 day).
                fromDate = oneDayDate;
                tillDate = oneDayDate.AddDays(1);
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        private void buttonTimeWeek_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(this.activeSearchType))
            {
                buttonTimeWeek.Checked = true;
                // Covers the last seven days plus today: from seven days back up to the start of
                // tomorrow.
                tillDate = DateTime.Today.AddDays(1);
                fromDate = DateTime.Today.AddDays(-7);
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        private void buttonTimeMonth_Click(object sender, EventArgs e)
        {
            if (ValidateSearchParams(this.activeSearchType))
            {
                buttonTimeMonth.Checked = true;
                // Covers from the same day one month back up to the start of tomorrow; AddMonths
                // clamps the day to the end of a shorter month.
                tillDate = DateTime.Today.AddDays(1);
                fromDate = DateTime.Today.AddMonths(-1);
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        private void buttonNextDay_Click(object sender, EventArgs e)
        {
            // Stops at today: when oneDayDate already equals today, nothing changes and no search
            // starts.
            if (ValidateSearchParams(this.activeSearchType) && oneDayDate < DateTime.Today)
            {
                buttonTimeToday.Checked = true;
                oneDayDate = oneDayDate.AddDays(1);
                tillDate = oneDayDate.AddDays(1);
                fromDate = oneDayDate;
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
            // Runs even when the press had no effect, so the Today button label is still
            // refreshed.
            ShowOneSelectedDay();
        }
        private void buttonPreviusDay_Click(object sender, EventArgs e)
        {
            // Has no lower bound; each press moves one day back and searches that day alone.
            if (ValidateSearchParams(this.activeSearchType))
            {
                buttonTimeToday.Checked = true;
                oneDayDate = oneDayDate.AddDays(-1);
                tillDate = oneDayDate.AddDays(1);
                fromDate = oneDayDate;

                // Here the label is updated before the search starts, whereas the next-day handler
                // does it afterwards.
                ShowOneSelectedDay();
                SearchFunc(activeSearchType, textBoxSearchText.Text.Trim());
            }
        }

        private void ShowOneSelectedDay()
        {
            // Labels the Today button with today, yesterday or the formatted date of oneDayDate.
            if (oneDayDate == DateTime.Today)
            {
                this.buttonTimeToday.Text = Strings.ButtonOneDayToday;
                return;
            }
            if (oneDayDate == DateTime.Today.AddDays(-1))
            {
                this.buttonTimeToday.Text = Strings.ButtonOneDayYesterday;
                return;
            }
            this.buttonTimeToday.Text = String.Format(Strings.ButtonOneDayDateFormat, oneDayDate.ToString(Configuration.DatePattern));
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // Wraps: from the first match, Prev goes to the last one, recolouring the old match
            // yellow and the new one magenta.
            if (SearchArray.Count == 0) return;
            if (FindPosition > 0)
            {
                //if not first
                ShowSearchResult(FindPosition, FindPosition - 1);
                return;
            }
            ShowSearchResult(0, SearchArray.Count - 1);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (SearchArray.Count == 0) return;
            // Wraps the other way: with three matches and FindPosition 2, Next calls
            // ShowSearchResult(2, 0).
            if (FindPosition < SearchArray.Count - 1)
            {
                //if not last
                ShowSearchResult(FindPosition, FindPosition + 1);
                return;
            }
            ShowSearchResult(SearchArray.Count - 1, 0);
        }

        private void buttonFontInc_Click(object sender, EventArgs e)
        {
            // Grows by one point and disables itself at 32; the decrease handler stops at 8 the
            // same way.
            this.richTextBox.Font = new Font(this.richTextBox.Font.FontFamily, this.richTextBox.Font.Size + 1);
            buttonFontInc.Enabled = this.richTextBox.Font.Size < 32;
            buttonFontDec.Enabled = true;
            UpdateTextStyle();
        }

        private void buttonFontDec_Click(object sender, EventArgs e)
        {
            this.richTextBox.Font = new Font(this.richTextBox.Font.FontFamily, this.richTextBox.Font.Size - 1);
            buttonFontDec.Enabled = this.richTextBox.Font.Size > 8;
            buttonFontInc.Enabled = true;
            UpdateTextStyle();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel stops the running worker and hides the wait panel at once; the aborted
            // thread's finally also posts HideWaitMsg.
            if (workerThread != null && workerThread.IsAlive)
            {
                workerThread.Abort();
                workerThread.Join();
                workerThread = null;
                HideWaitMsg();
            }
        }

        private void textBoxSearchText_TextChanged(object sender, EventArgs e)
        {
            // Clears the red error colour that ValidateSearchParams sets on invalid input.
            this.textBoxSearchText.BackColor = SystemColors.Window;
        }

        #endregion User events listeners

        /// <summary>
        /// Checks the search box for the given type and colours it; the callers search only when it
        /// returns true.
        /// </summary>
        private bool ValidateSearchParams(SearchType searchType)
        {
            bool valueValid;

            string searchText = this.textBoxSearchText.Text.Trim();
            long value;

            switch (searchType)
            {
                case SearchType.Text:
                    // Text needs any non-blank input.
                    valueValid = !String.IsNullOrEmpty(searchText);
                    break;
                case SearchType.Number:
                    // Number must parse as a long here; FillListView parses the same text as an
                    // int and shows the empty message when it doesn't fit.
                    valueValid = !String.IsNullOrEmpty(searchText) && Int64.TryParse(searchText, out value);
                    break;
                case SearchType.Receipts:
                    valueValid = true;
                    break;
                default:
                    valueValid = false;
                    break;
            }
            // Invalid input turns the text box light red.
            this.textBoxSearchText.BackColor = valueValid ? SystemColors.Window : Color.FromArgb(255, 192, 192);
            return valueValid;
        }

        /// <summary>
        /// Starts a fresh worker for the given search; the date range comes from fromDate and
        /// tillDate as the caller left them.
        /// </summary>
        private void SearchFunc(SearchType searchType, string searchText)
        {
            try
            {
                // Any running search or highlight thread is stopped and joined before the shared
                // state below is reset and a new worker takes its place.
                if (workerThread != null && workerThread.IsAlive)
                {
                    workerThread.Abort();
                    workerThread.Join();
                    workerThread = null;
                }

                // Clears the receipt, its matches and the buttons that depend on them; the new
                // worker refills the file list, and selecting a file brings text back.
                textStyleTable = new ArrayList();
                richTextBox.Clear();
                SearchArray.Clear();
                richTextBoxScrollBar.Enabled = false;
                labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = buttonFontDec.Enabled = buttonFontInc.Enabled = false;
                labelFoundCount.Text = "";
                Common.Logger.Default.Debug("Search: [{0}], Text: [{1}]", searchType, searchText);

                workerThread = new Thread(FillListView);
                workerThread.Start(new SearchParameters(searchType, searchText));
            }
            catch (Exception ex)
            {
                Common.AppController.HandleException(ex);
            }
        }

        /// <summary>
        /// Passed as the single object argument of the worker thread: the search type and, for
        /// Number and Text, the trimmed text from the search box.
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
        /// Function to show selected text from file.
        /// </summary>
        public void ShowTextFromFile(String file, bool highlight)
        {
            try
            {
                string fileName = Path.Combine(Configuration.LocalDirectory, file);
                // A file that doesn't exist leaves the form unchanged.
                if (!File.Exists(fileName)) return;

                // A highlight thread still running for the previous receipt is stopped and joined
                // before the text is replaced.
                if (workerThread != null && workerThread.IsAlive)
                {
                    labelFoundCount.Text = Strings.StatusSearchingAborted;
                    workerThread.Abort();
                    workerThread.Join();
                    workerThread = null;
                }

                labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = buttonFontDec.Enabled = buttonFontInc.Enabled = false;
                labelFoundCount.Text = "";

                // The old match positions refer to the old text, so they are cleared before
                // loading.
                SearchArray.Clear();
                //Read file
                this.richTextBox.Text = Tools.ReadTextFromFile(fileName, out this.textStyleTable);
                //optimize display style
                this.richTextBox.Font = new Font(this.richTextBox.Font.FontFamily, this.richTextBox.Font.Size);

                DateTime startTime = DateTime.Now;
                //fix scrollbar
                richTextBox.ScrollBars = RichTextBoxScrollBars.None;
                // The scroll bars are switched off and back on for the new text, and the time this
                // takes is logged.
                richTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;

                Common.Logger.Default.Debug("Scrollbar fix time: {0}", (DateTime.Now - startTime));

                this.richTextBox.ScrollToCaret();

                //Search for text
                if (highlight && Search.Text.Count > 0)
                {
                    // Each call starts a highlight thread and stores it in workerThread.
                    for (int i = 0; i < Search.Text.Count; i++)
                    {
                        HighLightText(Search.Text[i]);
                    }
                }
                else
                {
                    // Without highlighting, the current-day receipt is moved near its end with
                    // ScrollReceiptToEnd.
                    if (EjFileName.IsCurrent(file))
                        ScrollReceiptToEnd();
                }

                buttonFontDec.Enabled = buttonFontInc.Enabled = true;
            }
            catch (Exception ex)
            {
                Common.AppController.HandleException(ex.GetType(), ex);
            }
        }

        #region Search (HighLighting)

        /// <summary>
        /// Delegate for BeginInvoke.
        /// </summary>
        public delegate int FindNextRichTextHandler(String text, int startPos, Thread callingThread);

        /// <summary>
        /// Call FindNext richTextBox method asynchronously.
        /// </summary>
        private int FindNextRichText(String text, int startPos, Thread callingThread)
        {
            // Only the thread stored in workerThread may search; a call from a replaced thread
            // returns 0 without touching the text.
            if (!callingThread.Equals(workerThread))
            {
                return 0;
            }
            int textLength = text.Length;
            // Runs on the UI thread, called through BeginInvoke; each hit is painted yellow,
            // stored as {pos, length} and counted in the status label.
            int pos = richTextBox.Find(text, startPos, Search.Options);
            if (pos != -1)
            {
                richTextBox.Select(pos, textLength);
                richTextBox.SelectionBackColor = Color.Yellow;
                SearchArray.Add(new int[] { pos, textLength });
                labelFoundCount.Text = String.Format(Strings.StatusSearchingWithCount, SearchArray.Count);
            }
            return pos;
        }

        /// <summary>
        /// Function to search and show find text.
        /// </summary>
        private void HighLightText(String text)
        {
            // Starts the search thread and shows the highlighting indicator; the thread's finally
            // hides it again.
            workerThread = null;
            workerThread = new Thread(HighLightText);
            workerThread.Start(text);
            this.pictureBoxProgressHighligting.Visible = true;
        }

        /// <summary>
        /// Searching thread method.
        /// </summary>
        private void HighLightText(object param)
        {
            try
            {
                string text = (string)param;
                // Each round searches from startPos and, on a hit, moves past it: text of length 3
                // found at 40 makes the next search start at 43, so matches don't overlap.
                int startPos = 0;
                int stringLength = text.Length;
                int pos;
                do
                {
                    // Call the richTextBox.Find via BeginInvoke synchronously:
                    FindNextRichTextHandler findNext = FindNextRichText;
                    // BeginInvoke followed by WaitOne and EndInvoke runs FindNextRichText on the
                    // UI thread and waits for its result, so the loop stays sequential while the
                    // UI thread keeps handling messages between calls.
                    IAsyncResult asyncResult = this.BeginInvoke(findNext, new object[] { text, startPos, Thread.CurrentThread });
                    asyncResult.AsyncWaitHandle.WaitOne();
                    pos = (int)this.EndInvoke(asyncResult);
                    if (pos != -1)
                    {
                        startPos = pos + stringLength;
                    }
                }
                while (pos != -1);
                this.BeginInvoke(new MethodInvoker(delegate()
                {
                    // After the last hit, the list is sorted, the position is reset and the first
                    // match is shown in magenta, all on the UI thread.
                    Tools.SortArrayList(ref SearchArray);
                    FindPosition = 0;
                    if (SearchArray.Count > 0)
                        ShowSearchResult(0, 0);
                }));
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            finally
            {
                // Runs on every exit, including abort, and hides the highlighting indicator.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.pictureBoxProgressHighligting.Visible = false;
                }));
            }
        }

        /// <summary>
        /// Recolours the match at prev yellow and the one at next magenta, leaving the selection on
        /// next so that ScrollToCaret brings it into view. Both indexes must lie within
        /// SearchArray; ShowSearchResult(0, 0) colours the first match yellow and then magenta.
        /// </summary>
        private void ShowSearchResult(int prev, int next)
        {
            int[] data;
            data = SearchArray[prev] as int[];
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
            labelFoundCount.Enabled = buttonPrev.Enabled = buttonNext.Enabled = SearchArray.Count > 1;
            // The counter shows the one-based position, for example 2/5 for index 1 of five
            // matches.
            labelFoundCount.Text = (next + 1) + "/" + SearchArray.Count;
            richTextBox.ScrollToCaret();
        }

        #endregion Search (HighLighting)

        /// <summary>
        /// Perform selected file text show.
        /// </summary>
        private void SelectItem()
        {
            // Opens the selected item's file with highlighting, skipping the empty-message row by
            // its Tag; an item without a Tag is reported as an error.
            if (listViewFiles.SelectedItems.Count > 0)
                if (listViewFiles.Items[0].Text != "")
                {
                    ListViewItem item = listViewFiles.SelectedItems[0];
                    if (item.Tag != null)
                    {
                        if ((string)item.Tag != Strings.ListView_IsEmpty)
                        {
                            ShowTextFromFile((string)item.Tag, true);
                        }
                    }
                    else
                    {
                        Common.Logger.Default.Error("Unknown linked file");
                        MessageBox.Show("Unknown linked file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
        }

        private void UpdateTextStyle()
        {

        }

        /// <summary>
        /// Click return button of keyboard.
        /// </summary>
        private void keyboardControl_Returning(object sender, EventArgs e)
        {
            // The keyboard's return button closes the form, which runs TouchMainForm_FormClosing.
            this.Close();
        }

        /// <summary>
        /// Editing textbox click handler.
        /// </summary>
        private void textBoxSearchText_Enter(object sender, EventArgs e)
        {
            // Points the on-screen keyboard at the text box that received focus.
            keyboardControl.CurrentControl = (TextBox)sender;
        }

        /// <summary>
        /// Begin handler for selection files (with scroll).
        /// </summary>
        private void listViewFiles_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDown = true;
            ListViewHitTestInfo info = listViewFiles.HitTest(e.X, e.Y);
            if (info.Item != null)
            {
                // Pressing the fifth visible row gives 4: item index minus the index of the top
                // visible item.
                itemDragged = listViewFiles.HitTest(e.X, e.Y).Item.Index - listViewFiles.TopItem.Index;
            }
        }

        /// <summary>
        /// Handler for selection files (without scroll).
        /// </summary>
        private void listViewFiles_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDown = false;
            SelectItem();
        }

        /// <summary>
        /// Handler for scroll of file list (button not up, but moving).
        /// </summary>
        private void listViewFiles_MouseMove(object sender, MouseEventArgs e)
        {
            // Drag scrolling of the list acts only while the left button is held after a press on
            // the list.
            if (e.Button == MouseButtons.Left && this.mouseDown)
            {
                int headerHeight = 24; //header height
                RECT rect;
                // The header height is read from the header control's window rectangle, falling
                // back to 24 pixels if that call fails.
                IntPtr header = SendMessage(listViewFiles.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
                if (GetWindowRect(new HandleRef(null, header), out rect))
                {
                    headerHeight = rect.Bottom - rect.Top;
                }

                // curentPos relative to visible area origin (for ListView control Screen = Client)
                // item.Top max = visible height - header height

                if (e.Y - headerHeight < itemDragged * imageList1.ImageSize.Height) //scrolling up
                {
                    // Rows are taken as imageList1 images tall. With 20-pixel rows, a 24-pixel
                    // header and itemDragged 3, the pressed row spans client Y 84 to 104. Moving
                    // above 84 scrolls one line down and lowers itemDragged; moving below 104
                    // scrolls one line up and raises it, so the row stays under the finger.
                    SendMessage(listViewFiles.Handle, WM_VSCROLL, new IntPtr(SB_LINEDOWN), IntPtr.Zero);
                    itemDragged--;
                    return;
                }
                else if (e.Y - headerHeight > (itemDragged + 1) * imageList1.ImageSize.Height && listViewFiles.TopItem.Index > 0) //scrolling down
                {
                    // Scrolling up is skipped when the first item is already at the top.
                    SendMessage(listViewFiles.Handle, WM_VSCROLL, new IntPtr(SB_LINEUP), IntPtr.Zero);
                    itemDragged++;
                }
            }
        }

        private void UpdateRichTextBoxScrollBar()
        {

        }

        /// <summary>
        /// Scroll handler.
        /// </summary>
        private void richTextBoxScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Negative positions are ignored. The value goes into the high word of wParam with
            // SB_THUMBPOSITION in the low word, so 30 becomes 0x1E0004.
            if (e.NewValue < 0) return;
            uint position = (uint)e.NewValue;
            position = position << 16;
            uint wParam = SB_THUMBPOSITION | position;
            SendMessage(richTextBox.Handle, WM_VSCROLL, new IntPtr(wParam), new IntPtr(0));
        }

        private void richTextBox_Enter(object sender, EventArgs e)
        {
            // Focus never stays on the read-only receipt; it goes back to the search box so typing
            // on the keyboard lands there.
            textBoxSearchText.Focus();
        }
        private void richTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the receipt starts the 50 ms timer, which measures drag speed while the
            // button is held.
            drag = new Point(e.X, e.Y);
            autoScrollTimer.Start();
        }

        private void richTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            drag = null;
            // A slow release stops scrolling at once; at 5 or more pixels per tick, the timer
            // keeps running and the receipt coasts.
            if (Math.Abs(delta) < 5)
            {
                StopAutoScroll();
            }
        }

        private void richTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags that began on the receipt scroll it.
            if (e.Button == MouseButtons.Left && drag != null)
            {
                RichTextBox r = ((RichTextBox)sender);
                // The receipt follows the finger: moving up by 12 pixels scrolls the content 12
                // pixels down, and the new point becomes the reference for the next move.
                r.SelectionLength = 0;
                ScrollV(r.Handle, drag.Value.Y - e.Y);
                drag = new Point(e.X, e.Y);
            }
        }

        private void richTextBox_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection change, such as a tap, ends coasting.
            StopAutoScroll();
        }

        /// <summary>
        /// Stops the timer and clears both the sampled point and the speed, so the next drag starts
        /// fresh.
        /// </summary>
        private void StopAutoScroll()
        {
            this.autoScrollTimer.Stop();
            point = null;
            delta = 0;
        }

        private void ScrollReceiptToEnd()
        {
            IntPtr hwnd = richTextBox.Handle;

            SCROLLINFO scrollInfo = new SCROLLINFO();
            scrollInfo.cbSize = Marshal.SizeOf(scrollInfo);
            scrollInfo.fMask = (int)ScrollInfoMask.SIF_ALL;

            GetScrollInfo(hwnd, (int)ScrollBarDirection.SB_VERT, ref scrollInfo);

            // nMax is basically count of pixels for vertical scroll

            if (scrollInfo.nMax - scrollInfo.nPage > 120) // scroll further than 3 lines only
            {
                // The bar is set 120 pixels short of the end and delta starts at 15. timer_Tick
                // then scrolls 15, 14, 13 and so on down to 1, which adds up to exactly 120, so
                // the animation ends at the bottom. Texts with 120 pixels or less of scroll range
                // are not moved.
                scrollInfo.nPos = scrollInfo.nMax - scrollInfo.nPage - 120; // leave 3 lines at the end of the text for optics

                SetScrollInfo(hwnd, (int)ScrollBarDirection.SB_VERT, ref scrollInfo, false);

                delta = 15;
                autoScrollTimer.Start();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // While the finger is down, each tick only records the cursor and sets delta to how
            // far it moved since the previous tick; after release, the last delta drives coasting.
            if (drag != null)
            {
                POINT mousePos;
                GetCursorPos(out mousePos);

                Point cursor = richTextBox.PointToClient(new Point(mousePos.X, mousePos.Y));

                if (point != null)
                    delta = point.Value.Y - cursor.Y;
                //record change of position
                point = cursor;
            }
            else if (delta != 0)
            {
                ScrollV(richTextBox.Handle, delta);
                // Above 10 pixels, the speed drops by a tenth with integer division; at 10 or
                // below, it drops by 1 toward zero. So 25 goes to 23, 11 to 10 and 10 to 9, and
                // once it reaches 0 the next tick stops the timer.
                delta -= (Math.Abs(delta) > decay ? delta / decay : (delta > 0 ? 1 : -1));
            }
            else
            {
                StopAutoScroll();
            }
        }

        private void ScrollV(IntPtr handle, int pixels)
        {
            // Moves the vertical bar by pixels and then sends SB_THUMBTRACK with the new position
            // so the content follows; zero does nothing.
            if (pixels == 0) return;
            IntPtr lParam = new IntPtr(0);
            SCROLLINFO scrollInfo = new SCROLLINFO();
            scrollInfo.cbSize = Marshal.SizeOf(scrollInfo);
            scrollInfo.fMask = (int)ScrollInfoMask.SIF_ALL;

            GetScrollInfo(handle, (int)ScrollBarDirection.SB_VERT, ref scrollInfo);

            // A range of 0 to 0 means there is nothing to scroll, so coasting ends.
            if (scrollInfo.nMin == 0 && scrollInfo.nMax == 0)
            {
                StopAutoScroll();
                return;
            }

            //stop at the bounds
            if (pixels < 0 && scrollInfo.nPos <= 0)
            {
                // At either end, the control is sent to its top or bottom and coasting stops; the
                // position in scrollInfo stays as it was read.
                SendMessage(handle, WM_VSCROLL, new IntPtr(SB_TOP), lParam);
                StopAutoScroll();
            }
            else if (pixels > 0 && scrollInfo.nPos >= scrollInfo.nMax - scrollInfo.nPage + 1)
            {
                // The lower limit is the last position at which a full page still fits: nMax -
                // nPage + 1.
                SendMessage(handle, WM_VSCROLL, new IntPtr(SB_BOTTOM), lParam);
                StopAutoScroll();
            }
            else
            {
                //adjust position
                scrollInfo.nPos = scrollInfo.nPos + pixels;

                // SetScrollInfo moves only the bar; the WM_VSCROLL below makes the text follow.
                SetScrollInfo(handle, (int)ScrollBarDirection.SB_VERT, ref scrollInfo, true);
            }

            if (scrollInfo.nPos >= 0)
            {
                // 0x10000 * nPos puts the position in the high word, the same packing that
                // richTextBoxScrollBar_Scroll uses.
                IntPtr wParam = new IntPtr(SB_THUMBTRACK + 0x10000 * scrollInfo.nPos);
                SendMessage(handle, WM_VSCROLL, wParam, lParam);
            }
        }
    }
}
