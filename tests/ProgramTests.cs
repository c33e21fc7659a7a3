using System.Diagnostics;
using GARDAREN.MELVATOR.EJViewer;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        private static Process Run(string program, string arguments)
        {
            return Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        [Fact]
        public void HelpShowsTheUsageAndIgnoresUnknownWords()
        {
            string exe = typeof(MainForm).Assembly.Location;
            using (Process viewer = Run("mono", "\"" + exe + "\" /whatever -help /sync"))
            {
                // The usage box is a window of its own; Return presses its OK button.
                try
                {
                    Process search = Run("timeout", "20 xdotool search --sync --name \"EJ Viewer Help\"");
                    string window = search.StandardOutput.ReadLine();
                    Run("xdotool", "windowfocus --sync " + window + " key Return").WaitForExit();
                    Assert.True(viewer.WaitForExit(20000));
                    Assert.Equal(0, viewer.ExitCode);
                }
                finally
                {
                    if (!viewer.HasExited)
                        viewer.Kill();
                }
            }
        }

        [Fact]
        public void AStoredLocalFolderIsReusedWithoutAsking()
        {
            string folder = TestEnvironment.NewFolder();
            Configuration.LocalDirectory = folder;
            Configuration.Type = WorkingType.Local;
            using (SelectEJLocation location = new SelectEJLocation(WorkingType.Local))
            {
                location.Show();
                Assert.False(location.Visible);
            }
            Assert.Equal(WorkingType.Local, Configuration.Type);
            Assert.Equal(folder, Configuration.LocalDirectory);
        }
    }
}
