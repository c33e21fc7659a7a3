/*
 * Entry point of the viewer, which allows only one running instance. It sets up logging and reads
 * switches from the command line. It then runs one of three modes: a synchronization window, a
 * synchronization without a window, or the main viewer window after a source location has been
 * chosen. Its result is a process exit code taken from ReturnCode, and the logger is closed on
 * every path that got past the single-instance check.
 */
using System;
using System.Windows.Forms;

using Common;

namespace GARDAREN.MELVATOR.EJViewer
{
    static class Program
    {
        /// <summary>
        /// Process exit codes. SyncFailed is returned only by the synchronization run that has no
        /// window.
        /// </summary>
        private enum ReturnCode
        {
            OK = 0,
            SyncFailed = 1,
            Failed = 2
        }

        [STAThread]
        static private int Main(string[] args)
        {
            try
            {
                // Returns Failed before the logger is configured. The finally block therefore
                // checks Logger.Initialized before writing the exit message.
                if (!AppController.AllowSingleInstance("EJViewer", Strings.Program_EJViewerIsRunning, Strings.Program_EJViewer))
                    return (int)ReturnCode.Failed; 

                Logger.LogFile = "ejviewer.log";
                Logger.ApplicationName = "EJViewer";
                Logger.Default.Info("Starting program");
                Logger.Default.Info(Utils.Version);

                bool sync = false;
                bool maximized = false;
                bool ontop = false;
                bool vkeyboard = false;
                bool gui = true;


                foreach (string arg in args)
                {
                    // Spaces, backslashes, dashes and slashes are trimmed from both ends and the
                    // case is folded. This means "/T", "-ontop" and "--OnTop" all set ontop.
                    // Unrecognised arguments are ignored.
                    switch (arg.Trim(' ', '\\', '-', '/').ToLower())
                    {
                        case "t":
                        case "ontop":
                            ontop = true;
                            break;
                        case "m":
                        case "maximized":
                            maximized = true;
                            break;
                        case "k":
                        case "keyboard":
                            vkeyboard = true;
                            break;
                        case "s":
                        case "sync":
                            sync = true;
                            break;
                        case "n":
                        case "nogui":
                            gui = false;
                            break;
                        // Help shows the usage text and exits with OK at once, even if other
                        // switches came before it.
                        case "?":
                        case "help":
                            string message = "EJ Viewer [/ontop][/maximized][/keyboard][/sync][/nogui][/help]" + Environment.NewLine + Environment.NewLine +
                                "Options:" + Environment.NewLine +
                                "\t[t] ontop \t\t always on top" + Environment.NewLine +
                                "\t[m] maximized \t maximize program window" + Environment.NewLine +
                                "\t[k] keyboard \t show on-screen keyboard" + Environment.NewLine +
                                "\t[s] sync \t\t EJ file synchronization" + Environment.NewLine +
                                "\t[n] nogui \t\t do not show program window" + Environment.NewLine +
                                "\t[?] help \t\t this menu";
                                
                            MessageBox.Show(message, "EJ Viewer Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return (int)ReturnCode.OK;
                    }
                }

                if (sync)
                {
                    // The nogui switch is read only here. Without sync it has no effect.
                    if (gui)
                    {
                        Application.Run(new EcrSynchronizeForm());
                    }
                    else
                    {
                        try
                        {
                            // The time range is the last seven days up to the current moment. For
                            // example, a run at noon covers from noon seven days earlier until
                            // now.
                            DateTime lasttime = DateTime.Now;
                            DateTime firsttime = lasttime.Subtract(new TimeSpan(7, 0, 0, 0));
                            new EcrSynchronizer(firsttime, lasttime);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Error: " + e.Message);
                            return (int)ReturnCode.SyncFailed;
                        }
                    }
                }
                else
                {
                    // These must run before any form is created, which is why they are called
                    // before the location dialog and MainForm.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Configuration must be initialised before SelectEJLocation reads
                    // Configuration.Type.
                    Configuration.Initialize();
                    SelectEJLocation();

                    MainForm mainForm = new MainForm();
                    mainForm.VirtualKeyboard = vkeyboard;
                    if (maximized)
                        mainForm.WindowState = FormWindowState.Maximized;
                    // Maximized also removes the window border, so the window fills the screen
                    // without a frame.
                    if (maximized)
                        mainForm.FormBorderStyle = FormBorderStyle.None;
                    mainForm.TopMost = ontop;
                    Application.Run(mainForm);
                }
            }
            catch (ApplicationException e)
            {
                AppController.HandleException(e);
                return (int)ReturnCode.Failed;
            }
            catch (Exception e)
            {
                AppController.HandleException(e);
                return (int)ReturnCode.Failed;
            }
            finally
            {
                if (Logger.Initialized)
                {
                    Logger.Default.Info("Exiting program");
                    Logger.Dispose();
                }
            }
            return (int)ReturnCode.OK;
        }


        /// <summary>
        /// Runs the location selection form in its own message loop and blocks until it closes. If
        /// the form leaves Configuration.Type as Unknown, the process ends at once with exit code 1
        /// and MainForm is never created.
        /// </summary>
        private static void SelectEJLocation()
        {
            SelectEJLocation sel = new SelectEJLocation(Configuration.Type);
            Application.Run(sel);
            if (Configuration.Type == WorkingType.Unknown)
            {
                Logger.Default.Error("Unknown source location: Exit");
                Environment.Exit(1);
            }
        }
    }
}
