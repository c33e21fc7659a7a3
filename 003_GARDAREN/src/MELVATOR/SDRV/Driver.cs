/*
 * Runs an external SDRV.exe that sits next to the executing assembly, one process per call. Each
 * public operation builds a command line from a verb, for some verbs the numeric data type, a
 * quoted file name and raw extra parameters, then hands it to Execute, which logs, runs the
 * process and casts the result to ReturnCode. Callers pass that code to CheckSdrvReturnCode to
 * turn error codes into exceptions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Common;

namespace GARDAREN.MELVATOR.SDRV
{

    internal static class Driver
    {
        /// <summary>
        /// Settable so callers can point at another executable; the static constructor fills the
        /// default before first use.
        /// </summary>
        public static string Path { get; set; }

        static Driver()
        {
            var directory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Path = System.IO.Path.Combine(directory, "SDRV.exe");
        }

        #region DriverFunctions
        public static ReturnCode Read(DataType dataType, string fileName, string parameters)
        {
            // For example a data type of 3, file out.txt and parameters -x give: Read 3 "out.txt"
            // -x; parameters go in unquoted, and an empty string leaves a trailing space.
            string cmdLine = "Read "
                             + ((int) dataType)
                             + " \"" + fileName + "\" "
                             + parameters;

            return Execute(Path, cmdLine);
        }

        public static ReturnCode ReadAndClear(DataType dataType, string fileName, string parameters)
        {
            string cmdLine = "ReadAndClear "
                             + ((int)dataType)
                             + " \"" + fileName + "\" "
                             + parameters;

            return Execute(Path, cmdLine);
        }

        public static ReturnCode Send(DataType dataType, string fileName, string parameters)
        {
            string cmdLine = "Send "
                             + ((int)dataType)
                             + " \"" + fileName + "\" "
                             + parameters;

            return Execute(Path, cmdLine);
        }

        public static ReturnCode ClearAndSend(DataType dataType, string fileName, string parameters)
        {
            string cmdLine = "ClearAndSend "
                             + ((int)dataType)
                             + " \"" + fileName + "\" "
                             + parameters;

            return Execute(Path, cmdLine);
        }

        public static ReturnCode ExecuteFiscal(string fileName)
        {
            string cmdLine = "ExecuteFiscal" + " \"" + fileName + "\"";

            return Execute(Path, cmdLine);
        }

        public static ReturnCode ReadFiscalStatus(string fileName)
        {
            string cmdLine = "ReadFiscalStatus" + " \"" + fileName + "\"";

            return Execute(Path, cmdLine);
        }

        private static ReturnCode Execute(string path, string cmdLine)
        {
            Logger.Default.Debug("Executing: {0} {1}", path, cmdLine);

            var result = GARDAREN.MELVATOR.EJViewer.Tools.ExecuteProcess(path, cmdLine);

            // Logs both the raw number and the enum name; a value with no ReturnCode member prints
            // as the number.
            Logger.Default.Debug("ExecutionStatus: [{0}] {1}", result, (ReturnCode)result);

            return (ReturnCode)result;
        }

        public static void CheckSdrvReturnCode(string title, ReturnCode sdrvReturnCode)
        {
            // Only the listed codes throw; any other code, including ones ReturnCode does not
            // define, returns normally.
            switch (sdrvReturnCode)
            {
                case ReturnCode.CmdLineOrConfigError:
                case ReturnCode.InputFileSyntaxError:
                case ReturnCode.BadEcrState:
                case ReturnCode.CommandError:
                case ReturnCode.CommunicationError:
                case ReturnCode.SystemError:
                case ReturnCode.InternalError:
                    throw new ApplicationException(title
                        + " (error code = " + ((int)sdrvReturnCode) + ")");
            }
        }
        #endregion

        public static string GetVersion()
        {
            return GARDAREN.MELVATOR.EJViewer.Tools.GetVersion(Path);
        }
    }

}
