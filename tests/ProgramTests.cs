/*
 * Starts the viewer program itself rather than single forms. The help case launches the executable
 * under mono as its own process, finds the help window with xdotool, presses Return and expects
 * exit code 0. The on-top case runs Main in a separate AppDomain; values cross the domain boundary
 * through SetData and GetData, and a timer set up inside that domain records TopMost and closes
 * the main window. The last case checks that a stored local folder makes SelectEJLocation stay
 * hidden.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARDAREN.MELVATOR.EJViewer;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        private static Process Run(string program, string arguments)
        {
            // Output is redirected so the window id printed by xdotool can be read.
            return Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        [Fact]
        public void HelpShowsTheUsageAndIgnoresUnknownWords()
        {
            string exe = typeof(MainForm).Assembly.Location;
            using (Process viewer = Run("mono", "\"" + exe + "\" /whatever -help /sync"))
            {
                // The usage box is a window of its own; Return presses its OK button. It can take focus
                // only once it is mapped.
                try
                {
                    // timeout caps the search at 20 seconds; --sync makes xdotool wait until the
                    // visible window appears.
                    Process search = Run("timeout", "20 xdotool search --sync --onlyvisible --name \"EJ Viewer Help\"");
                    // xdotool prints the matching window id on its first line.
                    string window = search.StandardOutput.ReadLine();
                    Run("xdotool", "windowfocus --sync " + window + " key Return").WaitForExit();
                    Assert.True(viewer.WaitForExit(20000));
                    Assert.Equal(0, viewer.ExitCode);
                }
                finally
                {
                    // On any failure the viewer is killed so it does not outlive the run.
                    if (!viewer.HasExited)
                        viewer.Kill();
                }
            }
        }

        [Fact]
        public void OnTopKeepsTheMainWindowOnTop()
        {
            // Main reads its entry assembly, so it runs as EJViewer.exe in an AppDomain of its own.
            string exe = typeof(MainForm).Assembly.Location;
            // ApplicationBase is the viewer's folder so its dependencies load in the new domain.
            AppDomain domain = AppDomain.CreateDomain("EJViewer", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe) });
            try
            {
                Environment.CurrentDirectory = TestEnvironment.NewFolder();
                // Static state is not shared between AppDomains, so the folder is handed over as
                // domain data.
                domain.SetData("LocalDirectory", TestEnvironment.NewFolder());
                // DoCallBack and ExecuteAssembly both run on this thread, so the timer created in
                // the callback ticks once Main's message loop starts.
                domain.DoCallBack(CloseTheMainWindowWhenShown);
                Assert.Equal(0, domain.ExecuteAssembly(exe, new[] { "/ontop" }));
                // TopMost was read in the other domain just before the window closed.
                Assert.Equal(true, domain.GetData("TopMost"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void CloseTheMainWindowWhenShown()
        {
            GARDAREN.MELVATOR.EJViewer.Properties.Settings.Default.WorkingType = (int)WorkingType.Local;
            // Stored Local mode and a folder let Main open the main window directly.
            GARDAREN.MELVATOR.EJViewer.Properties.Settings.Default.LocalDirectory = (string)AppDomain.CurrentDomain.GetData("LocalDirectory");
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                MainForm form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                if (form == null)
                    return;
                timer.Stop();
                AppDomain.CurrentDomain.SetData("TopMost", form.TopMost);
                form.Close();
            };
            timer.Start();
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
                // With a stored local folder the location dialog does not stay visible, and the
                // stored type and folder are left unchanged.
                Assert.False(location.Visible);
            }
            Assert.Equal(WorkingType.Local, Configuration.Type);
            Assert.Equal(folder, Configuration.LocalDirectory);
        }
    }
}
