using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Common;
using GARDAREN.MELVATOR.SDRV;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// Helpers of the viewer: files, threads and the register driver process.
    /// </summary>
    internal static class Tools
    {
        /// <summary>
        /// Gives a worker thread the user interface culture chosen by Configuration.Initialize.
        /// </summary>
        public static void SetCurrentThreadCulture()
        {
            if (Configuration.Culture != null)
                Thread.CurrentThread.CurrentUICulture = Configuration.Culture;
        }

        /// <summary>
        /// Reads a journal file in the configured encoding; rows gets its lines.
        /// </summary>
        public static string ReadTextFromFile(string path, out ArrayList rows)
        {
            string text = File.ReadAllText(path, Configuration.Encoding);
            rows = new ArrayList(text.Replace("\r", "").Split('\n'));
            return text;
        }

        /// <summary>
        /// Sorts found [position, length] pairs by position.
        /// </summary>
        public static void SortArrayList(ref ArrayList list)
        {
            list.Sort(Comparer<object>.Create((x, y) => ((int[])x)[0].CompareTo(((int[])y)[0])));
        }

        /// <summary>
        /// Runs a program without a window, waits for it and returns its exit code.
        /// </summary>
        public static int ExecuteProcess(string path, string cmdLine)
        {
            ProcessStartInfo info = new ProcessStartInfo(path, cmdLine) { UseShellExecute = false, CreateNoWindow = true };
            using (Process process = Process.Start(info))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>
        /// Product version of a program file, such as "1.54 build 7".
        /// </summary>
        public static string GetVersion(string path)
        {
            return FileVersionInfo.GetVersionInfo(path).ProductVersion ?? "";
        }

        /// <summary>
        /// Reads the register's firmware info through the driver and keeps its country. False when the
        /// driver fails.
        /// </summary>
        public static bool ReadFirwareInfo()
        {
            string tempFile = Path.GetTempFileName();
            try
            {
                if (Driver.Read(DataType.FirmwareInfo, tempFile, "") != ReturnCode.OK)
                    return false;
                FirmwareInfoEntry info = (FirmwareInfoEntry)DataObject.ReadFromFile(tempFile, DataType.FirmwareInfo)[0];
                Logger.Default.Info("Firmware info: ECR {0}, country {1}", info.Ecr, info.Country);
                Configuration.Country = info.Country.ToUpper();
                return true;
            }
            catch (Exception e)
            {
                AppController.HandleException(e, true);
                return false;
            }
            finally
            {
                File.Delete(tempFile);
            }
        }
    }
}
