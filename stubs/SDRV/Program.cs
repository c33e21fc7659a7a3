// STAND-IN: the register driver SDRV.exe and the fiscal register behind it, which are not here.
// It answers the command lines that MELVATOR/SDRV/Driver.cs sends, in the record format of
// MELVATOR/Common/Record.cs, from a register folder of its own, and its exit code is the driver's
// ReturnCode. The register folder is the SDRV_REGISTER environment variable, or "Register" beside
// this program. It holds:
//   firmware.txt  the FirmwareInfo record (7 fields: version, ECR, country, date, time, revision, id)
//   status.txt    the FiscalStatus record (7 fields), changed by the fiscal commands
//   EJ\           the journal: current.txt and yyyy-MM-dd_Z<number>_<CRC32>.txt files
//   reports\      the daily fiscal reports, named <number>_<yyyy-MM-dd>.txt
//   errors.txt    internal errors, read and cleared by ReadAndClear
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GARDAREN.MELVATOR.Common;

namespace SDRV
{
    internal static class Program
    {
        // ReturnCode and DataType values of MELVATOR/SDRV.
        private const int OK = 0, CmdLineOrConfigError = 1, InputFileSyntaxError = 2, BadEcrState = 3, CommunicationError = 5;
        private const int FirmwareInfo = 1, FS_Directory = 2, FS_File = 3, InternalError = 4;

        private static string register;

        // One character per byte: the register prints reports in its own code page and does not re-encode them.
        private static readonly Encoding Bytes = Encoding.GetEncoding(28591);

        private static int Main(string[] args)
        {
            register = Environment.GetEnvironmentVariable("SDRV_REGISTER");
            if (string.IsNullOrEmpty(register))
                register = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Register");
            if (!Directory.Exists(register))
                return CommunicationError;
            try
            {
                return Run(args);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                File.AppendAllText(Path.Combine(register, "errors.txt"), e.Message + Environment.NewLine);
                return InputFileSyntaxError;
            }
        }

        private static int Run(string[] args)
        {
            string verb = args.Length > 0 ? args[0] : "";
            if ((verb == "ExecuteFiscal" || verb == "ReadFiscalStatus") && args.Length >= 2)
                return verb == "ExecuteFiscal" ? ExecuteFiscal(args[1]) : WriteStatus(args[1], ReadStatus());
            int type;
            if (args.Length < 3 || !int.TryParse(args[1], out type))
                return CmdLineOrConfigError;
            switch (verb)
            {
                case "Read":
                case "ReadAndClear":
                    return Read(type, args[2], verb == "ReadAndClear");
                case "Send":
                case "ClearAndSend":
                    if (type != FS_File)
                        return CmdLineOrConfigError;
                    // The FileSystemEntry record names the register file that the next FS_File read returns.
                    File.WriteAllText(Path.Combine(register, "request.txt"), Record.Parse(File.ReadAllLines(args[2])[0]).GetString(0));
                    return OK;
            }
            return CmdLineOrConfigError;
        }

        private static int Read(int type, string file, bool clear)
        {
            string errors = Path.Combine(register, "errors.txt");
            switch (type)
            {
                case FirmwareInfo:
                    File.Copy(Path.Combine(register, "firmware.txt"), file, true);
                    return OK;
                case FS_Directory:
                    File.WriteAllLines(file, Directory.GetFiles(Path.Combine(register, "EJ")).Select(path =>
                    {
                        Record record = new Record();
                        record.SetString(0, Path.GetFileName(path));
                        record.SetInteger(1, 0);
                        return record.ToString();
                    }).ToArray());
                    return OK;
                case FS_File:
                    string name = File.ReadAllText(Path.Combine(register, "request.txt"));
                    // "mmc:0:\report.tmp" is the register's own folder; other names are journal files.
                    name = name.Substring(name.LastIndexOfAny(new[] { '\\', '/', ':' }) + 1);
                    string source = name == "report.tmp" ? Path.Combine(register, name) : Path.Combine(register, "EJ", name);
                    if (!File.Exists(source))
                        return BadEcrState;
                    File.Copy(source, file, true);
                    return OK;
                case InternalError:
                    File.WriteAllText(file, File.Exists(errors) ? File.ReadAllText(errors) : "");
                    if (clear)
                        File.WriteAllText(errors, "");
                    return OK;
            }
            return CmdLineOrConfigError;
        }

        private static int ExecuteFiscal(string file)
        {
            Record status = ReadStatus();
            foreach (string line in File.ReadAllLines(file).Where(l => l.Trim() != ""))
            {
                Record command = Record.Parse(line);
                bool inFiscalMode = status.GetInteger(4) > 0;
                switch (command.GetInteger(0))
                {
                    case 1: // EnterFiscalMode
                        status.SetInteger(4, 1);
                        break;
                    case 2: // ExitFiscalMode: not with an open receipt or an error
                        if (status.GetInteger(5) > 0 || status.GetInteger(1) != 0)
                            return BadEcrState;
                        status.SetInteger(4, 0);
                        break;
                    case 3: // ClearError
                        status.SetInteger(0, 0);
                        status.SetInteger(1, 0);
                        status.SetString(2, "");
                        break;
                    case 4: // CancelTransaction
                        status.SetInteger(5, 0);
                        break;
                    case 16: // reports, in fiscal mode only
                        if (!inFiscalMode)
                            return BadEcrState;
                        Report(command);
                        break;
                    default:
                        return InputFileSyntaxError;
                }
                WriteStatus(Path.Combine(register, "status.txt"), status);
            }
            return OK;
        }

        /// <summary>
        /// 50 and 52 print the daily reports of a date or number range, to report.tmp or to the
        /// journal; 16 prints a verification report with its result into the journal.
        /// </summary>
        private static void Report(Record command)
        {
            StringBuilder text = new StringBuilder();
            long kind = command.GetInteger(1);
            if (kind == 16)
            {
                text.AppendLine("RAPORT WERYFIKACJI " + command.GetString(4) + " " + command.GetString(5));
                text.AppendLine("PARAGON " + command.GetInteger(3) + (command.GetInteger(6) == 1 ? " POZYTYWNY" : " NEGATYWNY"));
                Print(text.ToString(), false);
                return;
            }
            string[] reports = Directory.Exists(Path.Combine(register, "reports")) ? Directory.GetFiles(Path.Combine(register, "reports"), "*.txt") : new string[0];
            foreach (string report in reports.OrderBy(r => r, StringComparer.Ordinal))
            {
                string[] name = Path.GetFileNameWithoutExtension(report).Split('_');
                bool inRange = kind == 50
                    ? string.CompareOrdinal(name[1], Day(command.GetString(3))) >= 0 && string.CompareOrdinal(name[1], Day(command.GetString(4))) <= 0
                    : int.Parse(name[0]) >= command.GetInteger(3) && int.Parse(name[0]) <= command.GetInteger(4);
                if (inRange)
                    text.Append(File.ReadAllText(report, Bytes));
            }
            Print(text.ToString(), command.GetBoolean(5));
        }

        private static string Day(string date)
        {
            return DateTime.ParseExact(date, "yyyy.MM.dd", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
        }

        private static void Print(string text, bool toFile)
        {
            if (toFile)
                File.WriteAllText(Path.Combine(register, "report.tmp"), text, Bytes);
            else
            {
                Directory.CreateDirectory(Path.Combine(register, "EJ"));
                File.AppendAllText(Path.Combine(register, "EJ", "current.txt"), text, Bytes);
            }
        }

        private static Record ReadStatus()
        {
            string path = Path.Combine(register, "status.txt");
            // A register with no status file is idle: no error, key in position 2, no fiscal mode.
            return Record.Parse(File.Exists(path) ? File.ReadAllText(path).Trim() : "0,0,\"\",2,0,0,0");
        }

        private static int WriteStatus(string file, Record status)
        {
            File.WriteAllText(file, status.ToString(7) + Environment.NewLine);
            return OK;
        }
    }
}
