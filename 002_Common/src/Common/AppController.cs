namespace Common
{
    using System;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Application class for handling global program events.
    /// </summary>
    public class AppController
    {
        /// <summary>
        /// Single instance mutex.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// Logs the exception and exits the program.
        /// </summary>
        /// <param name="callerClass">Class where error occurred.</param>
        /// <param name="e">Caught exception.</param>
        public static void HandleException(Type callerClass, Exception e)
        {
            // Shows the message, logs it with the stack trace if a logger exists, closes log
            // writers and ends the process with exit code 1. It never returns to the caller.
            object[] productAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            string programName = productAttributes.Length == 0 ? "" : ((AssemblyProductAttribute)productAttributes[0]).Product;

            string msg = 
                "Class: " + callerClass + Environment.NewLine +
                "Exception type: " + e.GetType() + Environment.NewLine + 
                "Message: " + e.Message;

            MessageBox.Show(e.Message, programName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (Logger.Initialized)
            {
                msg += Environment.NewLine + Environment.NewLine + "Stack trace: " + Environment.NewLine + e.StackTrace;
                Logger.Default.Error("AppController.HandleException ():\n" + msg);

                Logger.Default.Info("Exiting program");
                Logger.Dispose();
            }

            Environment.Exit(1);
        }

        /// <summary>
        /// Logs an exception to the log file.
        /// </summary>
        /// <param name="e">Exception to be handled.</param>
        public static void HandleException(Exception e)
        {
            HandleException(e, false, true);
        }

        /// <summary>
        /// Logs an exception to the log file.
        /// </summary>
        /// <param name="e">Exception to be handled.</param>
        /// <param name="silent">Should the function be silent.</param>
        public static void HandleException(Exception e, bool silent)
        {
            HandleException(e, silent, true);
        }

        /// <summary>
        /// Logs an exception to the log file.
        /// </summary>
        /// <param name="e">Exception to be handled.</param>
        /// <param name="silent">Should the function be silent.</param>
        /// <param name="debug">Should the function be in debug mode.</param>
        public static void HandleException(Exception e, bool silent, bool debug)
        {
            object[] productAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            string programName = productAttributes.Length == 0 ? "" : ((AssemblyProductAttribute)productAttributes[0]).Product;

            string msg = "Exception type: " + e.GetType() + Environment.NewLine +
                "Message: " + e.Message + Environment.NewLine + Environment.NewLine +
                "Stack trace: " + Environment.NewLine + e.StackTrace;

            if (!silent)
                MessageBox.Show(debug ? msg : e.Message, programName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (Logger.Initialized)
                Logger.Default.Error("AppController.HandleException ():\n" + msg);
        }

        /// <summary>
        /// Logs unhandled exception when the application is going to crash.
        /// </summary>
        /// <param name="sender">Object where error occurred.</param>
        /// <param name="e">Caught exception.</param>
        public static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // Any failure while reporting still ends the process with exit code 1.
                Exception callerException = (Exception)e.ExceptionObject;
                HandleException(sender.GetType(), callerException);
            }
            catch (Exception)
            {
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Windows Forms error event.
        /// </summary>
        /// <param name="sender">Object where error occurred.</param>
        /// <param name="e">Caught Windows Forms error exception.</param>
        public static void ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Only the message is logged here. The user chooses whether to exit; answering No lets
            // the application keep running.
            if (Logger.Initialized)
                Logger.Default.Error("AppController.ThreadException ():\n" + e.Exception.Message);

            if (MessageBox.Show(e.Exception + Strings.Program_DoYouWantToExitProgram, Strings.Program_UnhandledApplicationError,
                MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                if (Logger.Initialized)
                {
                    Logger.Default.Info("Exiting program");
                    Logger.Dispose();
                }

                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Checks if it is allowed to open another instance of the existing application.
        /// </summary>
        /// <param name="mutexName">Name of the mutex.</param>
        /// <param name="message">Message to be shown if another instance is found.</param>
        /// <param name="title">Title to be shown.</param>
        /// <returns>True if there is no other instance of the program.</returns>
        public static bool AllowSingleInstance(string mutexName, string message, string title)
        {
            // Checks a second time after 500 ms. This allows for a previous instance that is still
            // closing.
            if (!AllowSingleInstance(mutexName))
            {
                Thread.Sleep(500);

                // check again in case the program execution was waited.
                if (!AllowSingleInstance(mutexName))
                {
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if it is allowed to open another instance of the existing application.
        /// </summary>
        /// <param name="mutexName">Name of the mutex.</param>
        /// <returns>True if there is no other instance of the program.</returns>
        public static bool AllowSingleInstance(string mutexName)
        {
            // The mutex name combines the given name with a Base64 SHA-1 hash of it, so the same
            // input always maps to the same mutex name.
            mutexName = string.Format("Application_{0}_{1}", mutexName, SHA1(mutexName));

            bool createdNew;
            // Asks for initial ownership. createdNew is true only when no other process holds a
            // mutex of this name.
            mutex = new Mutex(true, mutexName, out createdNew);

            if (createdNew)
            {
                // keep mutex alive
                GC.KeepAlive(mutex);
            }
            else
            {
                // The handle is released when another instance owns the mutex, so a retry starts
                // from a clean state.
                mutex.Close();
                mutex = null;
            }

            return createdNew;
        }

        /// <summary>
        /// Calculates <see cref="SHA1"/> as hash string.
        /// </summary>
        private static string SHA1(string text)
        {
            return Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(text)));
        }
    }
}
