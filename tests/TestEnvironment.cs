using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Xunit;

// Forms, settings, the current directory and the register folder are shared, so tests run one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    internal static class TestEnvironment
    {
        static TestEnvironment()
        {
            Logger.ApplicationName = "EJViewerTests";
            Logger.LogFile = "tests.log";
            // Program.Main's first log line creates the application data folder; screens write there.
            Logger.Default.Info("Starting tests");
        }

        /// <summary>
        /// A new empty folder; the logger is set up first.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ejviewer-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The SDRV stand-in, as built beside this test project.
        /// </summary>
        public static string DriverStandIn
        {
            get
            {
                string bin = Path.GetDirectoryName(typeof(TestEnvironment).Assembly.Location);
                return Path.GetFullPath(Path.Combine(bin, "../../../../stubs/SDRV/bin/Debug/net48/SDRV.exe"));
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Clicks like the user: the keyboard keys cannot take focus, so PerformClick would ignore them.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the message loop until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Closes the modal message boxes shown while it lives, with the given answer, and keeps their texts.
    /// </summary>
    internal sealed class MessageBoxes : IDisposable
    {
        public readonly System.Collections.Generic.List<string> Texts = new System.Collections.Generic.List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public MessageBoxes(DialogResult answer = DialogResult.Cancel)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Texts.Add(TestEnvironment.Field<string>(form, "msgbox_text"));
                        form.DialogResult = answer;
                        break;
                    }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
