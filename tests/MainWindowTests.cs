/*
 * Drives the main viewer window against journal folders built by JournalData. Open selects the
 * default country and the local folder before the form is created, shows it, then waits until the
 * background listing thread has ended and the file list holds items. Press clicks one button,
 * waits the same way and returns the listed names sorted, so assertions do not depend on list
 * order. Private controls and the worker thread are reached through TestEnvironment.Field by field
 * name. Tests cover day filters, receipt-number and text search, the font size setting and the
 * on-screen keyboard.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GARDAREN.MELVATOR.EJViewer;
using GARDAREN.MELVATOR.EJViewer.Keyboard;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        private static MainForm Open(string folder)
        {
            // An empty country picks the default format used by JournalData.DefaultCountry.
            ViewerTests.UseCountry("");
            Configuration.LocalDirectory = folder;
            MainForm form = new MainForm();
            form.Show();
            WaitForList(form);
            return form;
        }

        private static void WaitForList(Form form)
        {
            TestEnvironment.WaitFor(() =>
            {
                Thread worker = TestEnvironment.Field<Thread>(form, "workerThread");
                // Both must hold: no listing thread still running, and at least one item in the
                // list.
                return (worker == null || !worker.IsAlive) && TestEnvironment.Field<ListView>(form, "listViewFiles").Items.Count > 0;
            });
        }

        private static string[] Press(Form form, string button)
        {
            TestEnvironment.Click(TestEnvironment.Field<Control>(form, button));
            WaitForList(form);
            // Sorted so expected arrays can be written in any fixed order.
            return TestEnvironment.Field<ListView>(form, "listViewFiles").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void ListsTheJournalFilesOfTheChosenDays()
        {
            string day1 = JournalData.Day(1), day10 = JournalData.Day(10);
            using (MainForm form = Open(JournalData.DefaultCountry()))
            {
                // Today lists only current.txt, shown as "Current day".
                Assert.Equal(new[] { "Current day" }, Press(form, "buttonTimeToday"));
                // Previous day moves to yesterday's closed journal, Z 41; next day returns to
                // today.
                Assert.Equal(new[] { day1 + " (Z #41)" }, Press(form, "buttonPreviusDay"));
                Assert.Equal(new[] { "Current day" }, Press(form, "buttonNextDay"));
                // The week range takes yesterday and today but not the journal from ten days ago.
                Assert.Equal(new[] { day1 + " (Z #41)", "Current day" }, Press(form, "buttonTimeWeek"));
                // Any date lists all three journals; notes.txt is never listed.
                Assert.Equal(new[] { day1 + " (Z #41)", day10 + " (Z #32)", "Current day" }.OrderBy(t => t), Press(form, "buttonTimeAny"));
            }
        }

        [Fact]
        public void SearchesByReceiptNumberAndText()
        {
            using (MainForm form = Open(JournalData.DefaultCountry()))
            {
                // All days first, so searches cover every journal.
                Press(form, "buttonTimeAny");
                TextBox search = TestEnvironment.Field<TextBox>(form, "textBoxSearchText");
                search.Text = "90";
                // "90" finds receipt #0090, so the zero padding need not be typed.
                Assert.Equal(new[] { JournalData.Day(10) + " (Z #32)" }, Press(form, "buttonFindRecieptNo"));
                search.Text = "12x";
                Press(form, "buttonFindRecieptNo");
                // "12x" is not a number; the box turns light red, 255,192,192.
                Assert.Equal(Color.FromArgb(255, 192, 192), search.BackColor);

                search.Text = "bread";
                // "bread" matches "BREAD 2.10" and "Bread roll" in yesterday's journal, so text
                // search ignores case.
                Assert.Equal(new[] { JournalData.Day(1) + " (Z #41)" }, Press(form, "buttonFindText"));
                TestEnvironment.Field<ListView>(form, "listViewFiles").Items[0].Selected = true;
                Label found = TestEnvironment.Field<Label>(form, "labelFoundCount");
                // Selecting the file jumps to the first of its two hits.
                TestEnvironment.WaitFor(() => found.Text == "1/2");
                RichTextBox text = TestEnvironment.Field<RichTextBox>(form, "richTextBox");
                Assert.Contains("BREAD 2.10", text.Text);
                TestEnvironment.Click(TestEnvironment.Field<Control>(form, "buttonNext"));
                Assert.Equal("2/2", found.Text);
                // Next moves to the second hit, and the selection keeps the journal's own case.
                Assert.Equal("Bread", text.SelectedText);
            }
        }

        [Fact]
        public void OpensTheCurrentDayAndKeepsTheFontSize()
        {
            // The size setting is shared between runs, so it is set to a known 10 first.
            GARDAREN.MELVATOR.EJViewer.Properties.Settings.Default.Touch_ReceiptFontSize = 10;
            using (MainForm form = Open(JournalData.DefaultCountry()))
            {
                Press(form, "buttonTimeToday");
                TestEnvironment.Field<ListView>(form, "listViewFiles").Items[0].Selected = true;
                RichTextBox text = TestEnvironment.Field<RichTextBox>(form, "richTextBox");
                TestEnvironment.WaitFor(() => text.Text.Contains("COFFEE 3.00"));
                float size = text.Font.Size;
                TestEnvironment.Click(TestEnvironment.Field<Control>(form, "buttonFontInc"));
                form.Close();
                // Font increase adds one point to the current size, and closing the form stores it
                // in the setting.
                Assert.Equal(size + 1, GARDAREN.MELVATOR.EJViewer.Properties.Settings.Default.Touch_ReceiptFontSize);
            }
            using (MainForm form = Open(JournalData.DefaultCountry()))
                Assert.Equal(GARDAREN.MELVATOR.EJViewer.Properties.Settings.Default.Touch_ReceiptFontSize, TestEnvironment.Field<RichTextBox>(form, "richTextBox").Font.Size);
        }

        [Fact]
        public void OnScreenKeyboardTypesIntoTheSearchBox()
        {
            using (MainForm form = Open(JournalData.DefaultCountry()))
            {
                form.VirtualKeyboard = true;
                KeyboardControl keyboard = TestEnvironment.Field<KeyboardControl>(form, "keyboardControl");
                TextBox search = TestEnvironment.Field<TextBox>(form, "textBoxSearchText");
                // The keyboard's pages are its child controls, and exactly one is visible at a
                // time; Single throws otherwise.
                Func<Control> page = () => keyboard.Controls.Cast<Control>().Single(c => c.Visible);
                Assert.Equal(new Size(1024, 300), page().Size);
                // Letter and digit keys are found by their Tag string on the visible page.
                Action<string> key = tag => TestEnvironment.Click(page().Controls.Cast<Control>().First(c => (c.Tag as string) == tag));

                // Traced: "Č", then the extra page gives "B", switch case gives "a", "9" is typed
                // and erased by Backspace, then "0", for "ČBa0".
                key("Č");
                Action<string> command = name => TestEnvironment.Click(page().Controls[name]);
                command("buttonCommandSwitchExtra");
                key("B");
                command("buttonCommandSwitchCase");
                key("a");
                key("9");
                command("buttonCommandBackspace");
                key("0");
                // Pending messages are processed so every typed key has reached the box.
                Application.DoEvents();
                Assert.Equal("ČBa0", search.Text);

                search.Text = "";
                key("9");
                key("0");
                // With all three journals listed, "90" typed on the keyboard finds receipt #0090
                // ten days back.
                Assert.Equal(new[] { JournalData.Day(10) + " (Z #32)" }, Press(form, "buttonTimeAny").Length == 3 ? Press(form, "buttonFindRecieptNo") : null);

                bool closed = false;
                form.FormClosed += (s, e) => closed = true;
                // The return-to-POS command closes the main window.
                command("buttonCommandReturnToPos");
                Assert.True(closed);
            }
        }
    }
}
