namespace Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;

    /// <summary>
    /// Class for writing log messages to the log file.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// List of <see cref="StreamWriter"/>s to be disposed when the program exits.
        /// </summary>
        private static List<StreamWriter> streamWriters = new List<StreamWriter>();

        /// <summary>
        /// FileStream instance for logging to file.
        /// </summary>
        private readonly StreamWriter streamWriter;

        /// <summary>
        /// Log file name.
        /// </summary>
        private static string logFile;

        /// <summary>
        /// Application name. The name is used in <see cref="ApplicationDataDir"/> in @"(CommonApplicationData)/(companyname)/(applicationname)" folder.
        /// </summary>
        private static string applicationName;

        /// <summary>
        /// Gets the path to <see cref="ApplicationDataDir"/> in @"(CommonApplicationData)/(companyname)/(applicationname)" folder.
        /// </summary>
        public static string ApplicationDataDir
        {
            // The path is CommonApplicationData, then the fixed folder "GARDAREN", then
            // ApplicationName. It throws if ApplicationName has not been set.
            get
            {
                string result = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                result = Path.Combine(result, "GARDAREN");
                result = Path.Combine(result, ApplicationName);
                return result;
            }
        }

        /// <summary>
        /// Application name. The name is used in <see cref="ApplicationDataDir"/> in @"(CommonApplicationData)/(companyname)/(applicationname)" folder.
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                if (applicationName == null)
                {
                    throw new ApplicationException("Log file not initialized!");
                }
                return applicationName;
            }
            set { applicationName = value; }
        }

        /// <summary>
        /// Gets the path where the program executable is run from.
        /// </summary>
        protected static string ProgramDirectory
        {
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName); }
        }

        /// <summary>
        /// Gets or sets the log file.
        /// </summary>
        /// <value>The log file.</value>
        public static string LogFile
        {
            get
            {
                if (logFile == null)
                {
                    throw new ApplicationException("Log file not initialized!");
                }
                return logFile;
            }
            set { logFile = value; }
        }

        /// <summary>
        /// Gets the log path -<see cref="ApplicationDataDir"/> + <see cref="LogFile"/>.
        /// </summary>
        public static string LogPath
        {
            get
            {
                if (logFile == null)
                {
                    throw new ApplicationException("Log file not initialized!");
                }
                return Path.Combine(ApplicationDataDir, logFile);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Logger"/> class.
        /// </summary>
        /// <param name="filePath">Path to the log file.</param>
        public Logger(string filePath)
        {
            if (filePath != null)
            {
                // If folder doesn't exist, create it
                if (!Directory.Exists(ApplicationDataDir))
                {
                    Directory.CreateDirectory(ApplicationDataDir);
                }

                // streamWriter log file
                FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.Read);
                streamWriter = new StreamWriter(fs, Encoding.UTF8);
                streamWriters.Add(streamWriter);
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="Logger"/> class.
        /// </summary>
        ~Logger()
        {
            // Flush and disconnect this instance's StreamWriter; the others belong to live loggers
            foreach (StreamWriter writer in streamWriters)
            {
                if (writer == streamWriter && writer != null && writer.BaseStream.CanWrite)
                {
                    writer.Flush();
                    writer.Close();
                }
            }
            streamWriters.Remove(streamWriter);
        }

        /// <summary>
        /// Log (D)Debug messages.
        /// </summary>
        /// <param name="format">Format pattern to be used in <see cref="String.Format(string, object[])"/>. If no arguments are given, <see cref="String.Format(string, object[])"/> is not used to save format time and full format pattern is logged.</param>
        /// <param name="args">Message arguments to be used in the pattern.</param>
        public void Debug(string format, params object[] args)
        {
            Log(LogType.Debug, format, args);
        }

        /// <summary>
        /// Log (I)Information messages.
        /// </summary>
        /// <param name="format">Format pattern to be used in <see cref="String.Format(string, object[])"/>. If no arguments are given, <see cref="String.Format(string, object[])"/> is not used to save format time and full format pattern is logged.</param>
        /// <param name="args">Message arguments to be used in the pattern.</param>
        public void Info(string format, params object[] args)
        {
            Log(LogType.Info, format, args);
        }

        /// <summary>
        /// Log (W)Warning messages.
        /// </summary>
        /// <param name="format">Format pattern to be used in <see cref="String.Format(string, object[])"/>. If no arguments are given, <see cref="String.Format(string, object[])"/> is not used to save format time and full format pattern is logged.</param>
        /// <param name="args">Message arguments to be used in the pattern.</param>
        public void Warn(string format, params object[] args)
        {
            Log(LogType.Warn, format, args);
        }

        /// <summary>
        /// Log (E)Error messages.
        /// </summary>
        /// <param name="format">Format pattern to be used in <see cref="String.Format(string, object[])"/>. If no arguments are given, <see cref="String.Format(string, object[])"/> is not used to save format time and full format pattern is logged.</param>
        /// <param name="args">Message arguments to be used in the pattern.</param>
        public void Error(string format, params object[] args)
        {
            Log(LogType.Error, format, args);
        }

        /// <summary>
        /// Logs user defined <see cref="LogType"/> message. 
        /// </summary>
        /// <param name="logType">Desired log type.</param>
        /// <param name="format">Format pattern to be used in <see cref="String.Format(string, object[])"/>. If no arguments are given, <see cref="String.Format(string, object[])"/> is not used to save format time and full format pattern is logged.</param>
        /// <param name="args">Message arguments to be used in the pattern.</param>
        public void Log(LogType logType, string format, params object[] args)
        {
            if (streamWriter == null)
                return;

            string message = args.Length == 0 ? format : string.Format(format, args);
            // The padding keeps columns aligned. For example, "INFO" is padded to 6 characters,
            // and "Main[1]" is padded to 20.
            string type = logType.ToString().ToUpper().PadRight(6);
            string thread = Thread.CurrentThread.Name ?? "<Thread>";
            thread = string.Format("{0}[{1}]", thread, Thread.CurrentThread.ManagedThreadId).PadRight(20);

            // Writes are serialized on the instance so that lines from different threads do not
            // interleave.
            lock (this)
            {
                // RawData lines carry no prefix and are not flushed here; callers flush
                // afterwards, as LogFileContent does.
                if (logType == LogType.RawData)
                    streamWriter.WriteLine(message);
                else
                {
                    streamWriter.WriteLine(TimeStamp + type + thread + message);
                    streamWriter.Flush();
                }
            }
        }

        /// <summary>
        /// Flush streamWriter buffer.
        /// </summary>
        public void Flush()
        {
            if (streamWriter == null)
                return;

            lock (this)
            {
                streamWriter.Flush();
            }
        }

        /// <summary>
        /// Logs the content of the file.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <param name="textContent">Indicates whether it is a text content, otherwise logs only file size.</param>
        public void LogFileContent(string filePath, bool textContent, Encoding encoding)
        {
            // FileShare.ReadWrite lets the file be logged while another process still has it open
            // for writing.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (textContent)
                {
                    // The final argument lets a byte order mark in the file override the encoding
                    // passed in.
                    StreamReader sr = new StreamReader(fs, encoding, true);
                    string fileContent = sr.ReadToEnd();
                    if (fileContent.Length == 0)
                        Debug("File is empty: {0}", filePath);
                    else
                    {
                        string separator = string.Format("{0} File: {1} {0}", new string('-', 10), filePath);
                        Log(LogType.RawData, separator);
                        Log(LogType.RawData, fileContent);
                        Log(LogType.RawData, new string('-', separator.Length));
                    }
                    Flush();
                }
                else
                {
                    string separator = string.Format("{0} File: {1} {0}", new string('-', 10), filePath);
                    Log(LogType.RawData, separator);
#pragma warning disable 612
                    Log(LogType.Naked, "Binary data. File length: {0}", fs.Length);
#pragma warning restore 612
                    Log(LogType.RawData, new string('-', separator.Length));
                }
            }
        }

        /// <summary>
        /// Gets the time stamp.
        /// </summary>
        /// <value>Current <see cref="DateTime"/> as "dd\.MM\.yyyy HH:mm:ss.fff".</value>
        private static string TimeStamp
        {
            // Produces, for example, "05.03.2024 14:07:09.123 ". The trailing space separates the
            // timestamp from the type column.
            get { return DateTime.Now.ToString("dd\\.MM\\.yyyy HH:mm:ss.fff ");}
        }

        /// <summary>
        /// The <see cref="Logger"/> instance.
        /// </summary>
        private static Logger logger;

        /// <summary>
        /// Gets a value indicating whether the logger is initialized.
        /// </summary>
        public static bool Initialized
        {
            get { return logger != null; }
        }

        /// <summary>
        /// Gets the <see cref="Logger"/> instance.
        /// </summary>
        public static Logger Default
        {
            // Created on first use. ApplicationName and LogFile must be set before the first
            // access unless running from the matched IDE folder, where a no-op logger is created.
            get
            {
                if (logger == null)
                {
                    // Development environment executes file from temporary directory  
                    bool isDev = Regex.IsMatch(ProgramDirectory, @"Microsoft Visual Studio 9.0\\Common7\\IDE", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                    string logPath = isDev ? null : LogPath;
                    logger = new Logger(logPath);
                }
                return logger;
            }
        }

        /// <summary>
        /// Dispose <see cref="StreamWriter"/> instances. 
        /// </summary>
        public static void Dispose()
        {
            // Closes every writer ever registered. The Default instance is not reset, so later
            // writes through it go to a closed writer.
            while (streamWriters.Count > 0)
            {
                // Dispose() will call Close() which will call Flush()
                streamWriters[0].Dispose();
                streamWriters.RemoveAt(0);
            }
        }
    }
}
