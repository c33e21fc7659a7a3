/*
 * Exercises the POS selection in PosConfig.CheckSection. Installation copies every file of a POS
 * folder, found relative to TestEnvironment.DriverStandIn, into a new folder and points the
 * PosPath setting at it. When the stored PosId matches a section in GardarenBo.ini the check
 * returns true at once; otherwise ConfigForm is shown and blocks, so a WinForms Timer, ticking
 * inside that dialog's message loop, answers it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARDAREN.MELVATOR.EJViewer;
using Xunit;
using Settings = GARDAREN.MELVATOR.EJViewer.Properties.Settings;

namespace Tests
{
    public class PosTests
    {
        private static string Installation()
        {
            string folder = TestEnvironment.NewFolder();
            string stub = Path.GetFullPath(Path.Combine(TestEnvironment.DriverStandIn, "../../../../../POS"));
            foreach (string file in Directory.GetFiles(stub))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            Settings.Default.PosPath = folder;
            return folder;
        }

        [Fact]
        public void CheckSectionAsksForThePosUntilOneMatches()
        {
            Installation();
            Settings.Default.PosId = "POS1";
            // POS1 matches a section, so no dialog appears.
            Assert.True(PosConfig.CheckSection());

            Settings.Default.PosId = "OLD";
            Form shown = null;
            bool keptOpen = false;
            // This Timer ticks on the UI thread, so it keeps running while the modal ConfigForm
            // blocks the call below.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is ConfigForm);
                if (form == null)
                    return;
                ListBox list = form.Controls.OfType<ListBox>().Single();
                // First tick: remember the dialog, check that it lists POS1 and POS2, and press OK
                // with nothing selected.
                if (shown == null)
                {
                    // OK with no POS selected leaves the same dialog open.
                    shown = form;
                    Assert.Equal(new[] { "POS1", "POS2" }, list.Items.Cast<string>());
                }
                else
                {
                    timer.Stop();
                    // Second tick: the same form instance must still be open; picking POS2 and
                    // pressing OK ends the dialog.
                    keptOpen = form == shown;
                    list.SelectedItem = "POS2";
                }
                ((Button)form.AcceptButton).PerformClick();
            };
            timer.Start();
            Assert.True(PosConfig.CheckSection());
            Assert.True(keptOpen);
            // The chosen entry is stored as PosId.
            Assert.Equal("POS2", Settings.Default.PosId);
        }

        [Fact]
        public void CheckSectionReportsAMissingOrEmptyIni()
        {
            string folder = Installation();
            File.WriteAllText(Path.Combine(folder, "GardarenBo.ini"), "");
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // An empty ini and a missing one each return false with its own message, in that
                // order.
                Assert.False(PosConfig.CheckSection());
                File.Delete(Path.Combine(folder, "GardarenBo.ini"));
                Assert.False(PosConfig.CheckSection());
                Assert.Equal(new[] { "The configuration file GardarenBo.ini has no POS sections", "The configuration file GardarenBo.ini does not exist" }, boxes.Texts);
            }
            File.Delete(Path.Combine(folder, "TalkPos.exe"));
            // Without TalkPos.exe the installation is not recognised and the check fails.
            Assert.False(TalkPos.TalkPosExists(folder));
            Assert.False(PosConfig.CheckSection());
        }
    }
}
