/*
 * Tests the code that talks to the register through the driver. Each test first calls Register,
 * which builds a new register folder holding firmware and status files, points the SDRV_REGISTER
 * environment variable at it and sets Driver.Path. The test then runs FiscalCommands,
 * EcrSynchronizer or the driver-config screen and checks the files and status record the driver
 * leaves behind. Register must run before any driver call, and a later call replaces the variable
 * for the whole process. DriverErrorsBecomeExceptions uses that to point the driver at a missing
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Common;
using GARDAREN.MELVATOR.EJViewer;
using GARDAREN.MELVATOR.SDRV;
using Xunit;
using Record = GARDAREN.MELVATOR.Common.Record;

namespace Tests
{
    public class RegisterTests
    {
        /// <summary>
        /// A register folder for the SDRV stand-in, with the given fiscal status record.
        /// </summary>
        internal static string Register(string status = "0,0,\"\",2,0,0,0")
        {
            string register = TestEnvironment.NewFolder();
            // The EJ and reports subfolders are where the synchronizer and report tests place
            // journal and report files.
            Directory.CreateDirectory(Path.Combine(register, "EJ"));
            Directory.CreateDirectory(Path.Combine(register, "reports"));
            File.WriteAllText(Path.Combine(register, "firmware.txt"), "\"2.10\",\"FP-600\",\"Poland\",\"2026.01.05\",\"10:00\",\"R3\",\"1\"\r\n");
            // The status record is stored with a trailing CRLF, which Status trims off so tests
            // can compare the bare line.
            File.WriteAllText(Path.Combine(register, "status.txt"), status + "\r\n");
            // This is a process-wide variable, and child processes started later inherit it.
            // DriverErrorsBecomeExceptions shows that pointing it at a missing folder makes driver
            // commands fail.
            Environment.SetEnvironmentVariable("SDRV_REGISTER", register);
            Driver.Path = TestEnvironment.DriverStandIn;
            // Every register built here leaves the configuration set to POLAND. UseCountry also
            // moves the current directory to a new empty folder.
            ViewerTests.UseCountry("POLAND");
            return register;
        }

        private static string Status(string register)
        {
            return File.ReadAllText(Path.Combine(register, "status.txt")).Trim();
        }

        [Fact]
        public void SynchronizerCopiesTheJournalFilesOfItsWindow()
        {
            string register = Register();
            string ej = Path.Combine(register, "EJ");
            // Days 10, 3 and 1 back get Z numbers 40, 47 and 49. Against the seven-day window
            // below, only 47 and 49 fall inside, so Copied is 3 once current.txt is added.
            foreach (int daysBack in new[] { 10, 3, 1 })
                JournalData.WriteDay(ej, daysBack, 50 - daysBack, "day " + daysBack, System.Text.Encoding.ASCII);
            File.WriteAllText(Path.Combine(ej, "current.txt"), "today");
            string driver = Path.Combine(TestEnvironment.NewFolder(), "SDRV.exe");
            File.Copy(TestEnvironment.DriverStandIn, driver);
            // The synchronizer is given the driver through this setting, so a copy of the driver
            // is placed in a folder of its own.
            EcrDriverConfig.Properties.Settings.Default.EcrDriverPath = driver;
            string local = Path.Combine(Logger.ApplicationDataDir, "EJ");
            // Files from earlier tests would change the copied listing, so the local EJ folder is
            // removed first.
            if (Directory.Exists(local))
                Directory.Delete(local, true);

            // The constructor does the copying itself. Copied is read without any further call.
            EcrSynchronizer synchronizer = new EcrSynchronizer(DateTime.Now.AddDays(-7), DateTime.Now);

            Assert.Equal(3, synchronizer.Copied);
            string[] copied = Directory.GetFiles(local).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // The expected names come from the source folder, so the test does not depend on how
            // WriteDay formats dates. The Z0040 file is absent because its day lies outside the
            // window.
            Assert.Equal(new[] { Path.GetFileName(Directory.GetFiles(ej, "*_Z0047_*").Single()), Path.GetFileName(Directory.GetFiles(ej, "*_Z0049_*").Single()), "current.txt" }, copied);
            Assert.Equal("today", File.ReadAllText(Path.Combine(local, "current.txt")));
        }

        [Fact]
        public void IsEcrReadyLeavesFiscalModeClearsTheErrorAndCancelsTheReceipt()
        {
            // The record carries the PAPER END text and nonzero first, second, fifth and sixth
            // fields. IsEcrReady returns true and resets all of those, while the other fields,
            // including 55, stay as they were.
            string register = Register("1,12,\"PAPER END\",2,1,1,55");
            Assert.True(FiscalCommands.IsEcrReady());
            Assert.Equal("0,0,\"\",2,0,0,55", Status(register));

            // This record differs from the one above only in the fifth and sixth fields being
            // zero. With that change IsEcrReady returns false.
            register = Register("1,12,\"PAPER END\",2,0,0,55");
            Assert.False(FiscalCommands.IsEcrReady());

            // With the fourth field at 1 instead of 2, IsEcrReady(false) throws while
            // IsEcrReady(true) succeeds. The argument decides whether that state counts as an
            // error.
            Register("0,0,\"\",1,0,0,55");
            Assert.Throws<Exception>(() => FiscalCommands.IsEcrReady(false));
            Assert.True(FiscalCommands.IsEcrReady(true));
        }

        [Fact]
        public void ReadsDailyReportsByDateAndByNumber()
        {
            string register = Register();
            // ReadReport writes its output files under LocalDirectory, so a new folder keeps these
            // results apart from other tests.
            Configuration.LocalDirectory = TestEnvironment.NewFolder();
            // Report files are named by number and date: report 11 is dated two days back and
            // report 12 one day back.
            File.WriteAllText(Path.Combine(register, "reports", "0011_" + JournalData.Day(2, "yyyy-MM-dd") + ".txt"), "REPORT 11\r\n");
            // "RAPORT Ż 12" in code page 1250, as a Polish register writes it.
            byte[] polish = { 82, 65, 80, 79, 82, 84, 32, 0xAF, 32, 49, 50, 13, 10 };
            File.WriteAllBytes(Path.Combine(register, "reports", "0012_" + JournalData.Day(1, "yyyy-MM-dd") + ".txt"), polish);

            string day = JournalData.Day(1, "yyyy.MM.dd");
            // Mode 50 selects by date range, so asking for yesterday alone returns report 12. Mode
            // 52 selects by number, so 10 to 11 returns only report 11 because there is no report
            // 10.
            FiscalCommands.ReadReport("by-date.txt", "50", day, day);
            FiscalCommands.ReadReport("by-number.txt", "52", "10", "11");

            // The bytes come back unchanged, so the code-page 1250 text is not re-encoded on the
            // way.
            Assert.Equal(polish, File.ReadAllBytes(Path.Combine(Configuration.LocalDirectory, "by-date.txt")));
            Assert.Equal("REPORT 11\r\n", File.ReadAllText(Path.Combine(Configuration.LocalDirectory, "by-number.txt")));
            Assert.Equal("0,0,\"\",2,0,0,0", Status(register));
            // Mode 51 is expected to throw for the same dates.
            Assert.Throws<Exception>(() => FiscalCommands.ReadReport("x.txt", "51", day, day));
        }

        [Fact]
        public void PrintsTheVerificationReport()
        {
            string register = Register();
            // With these arguments the driver appends two lines to current.txt: the verification
            // title carrying both strings, and receipt 102 marked POZYTYWNY.
            FiscalCommands.PrintReport(16, 102, 1, "ABC", "12345678");
            // Replace turns the platform newline into CRLF before the comparison.
            Assert.Equal("RAPORT WERYFIKACJI ABC 12345678\r\nPARAGON 102 POZYTYWNY\r\n", File.ReadAllText(Path.Combine(register, "EJ", "current.txt")).Replace(Environment.NewLine, "\r\n"));
            Assert.Equal("0,0,\"\",2,0,0,0", Status(register));
        }

        [Fact]
        public void RegisterRecordsReadBackTheirOwnLines()
        {
            Record record = new Record();
            record.SetInteger(0, 16);
            record.SetString(2, "A,B");
            // The empty field 1 prints as nothing between two commas, and a string containing a
            // comma is quoted.
            Assert.Equal("16,,\"A,B\"", record.ToString());

            // Parsing the printed line restores the same values, and field 1 still reads as empty.
            Record parsed = Record.Parse(record.ToString());
            Assert.Equal(16, parsed.GetInteger(0));
            Assert.True(parsed.IsEmpty(1));
            Assert.Equal("A,B", parsed.GetString(2));
        }

        [Fact]
        public void DriverErrorsBecomeExceptions()
        {
            // Both OK and the unlisted code 42 pass without an exception. Codes 1 to 7 each throw
            // ApplicationException with the text and the code in the message.
            Driver.CheckSdrvReturnCode("x", ReturnCode.OK);
            Driver.CheckSdrvReturnCode("x", (ReturnCode)42);
            for (int code = 1; code <= 7; code++)
                Assert.Equal("x (error code = " + code + ")", Assert.Throws<ApplicationException>(() => Driver.CheckSdrvReturnCode("x", (ReturnCode)code)).Message);

            Register();
            // Register has set Driver.Path, so only the register folder is missing here. The
            // driver's failure comes back as code 5 under the text Command failed.
            Environment.SetEnvironmentVariable("SDRV_REGISTER", "/nonexistent-register");
            Assert.Equal("Command failed (error code = 5)", Assert.Throws<ApplicationException>(() => FiscalCommands.IsEcrReady()).Message);
        }

        [Fact]
        public void SyncWithoutWindowReportsADriverFailure()
        {
            string bin = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            File.Copy(TestEnvironment.DriverStandIn, Path.Combine(bin, "SDRV.exe"), true);
            // The built viewer runs as a separate process with /sync /nogui and uses the driver
            // copied beside it. With no register folder it must exit with code 1 and print a line
            // starting with "Error: ".
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "EJViewer.exe") + "\" /sync /nogui") { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["SDRV_REGISTER"] = "/nonexistent-register";
            using (Process process = Process.Start(start))
            {
                // A hang ends in Kill after 60 seconds instead of blocking the test run.
                if (!process.WaitForExit(60000))
                    process.Kill();
                Assert.Equal(1, process.ExitCode);
                Assert.StartsWith("Error: ", process.StandardOutput.ReadToEnd());
            }
        }

        [Fact]
        public void ChoosingTheRegisterSetsUpTheDriverAndReadsTheCountry()
        {
            Register();
            string driver = Path.Combine(TestEnvironment.NewFolder(), "SDRV.exe");
            File.Copy(TestEnvironment.DriverStandIn, driver);
            // The driver's ini file starts empty. The expected content afterwards shows that
            // accepting the config form writes the Common and ECR_1 sections.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(driver), "SDRV.ini"), "");
            EcrDriverConfig.Properties.Settings.Default.EcrDriverPath = driver;
            // Country is cleared so that the final assertion proves it was read back from the
            // register.
            Configuration.Country = "";

            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // The timer polls the open forms every 100 ms. The first tick that finds the driver
            // config form stops the timer, so the accept button is clicked only once.
            timer.Tick += (s, e) =>
            {
                System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f is EcrDriverConfig.DriverConfigForm);
                if (form == null)
                    return;
                timer.Stop();
                ((System.Windows.Forms.Button)form.AcceptButton).PerformClick();
            };
            timer.Start();
            // Showing the location form for WorkingType.Ecr brings up the driver config form that
            // the timer accepts. The assertions run after the form is disposed.
            using (SelectEJLocation location = new SelectEJLocation(WorkingType.Ecr))
                location.Show();

            Assert.Equal("[Common]\r\nDefaultECR = 1\r\n\r\n[ECR_1]\r\n", File.ReadAllText(Path.Combine(Path.GetDirectoryName(driver), "SDRV.ini")));
            Assert.Equal(WorkingType.Ecr, Configuration.Type);
            Assert.Equal("POLAND", Configuration.Country);
            // The local directory becomes the EJ folder under the application data folder, the
            // same folder the synchronizer copies into.
            Assert.Equal(Path.Combine(Logger.ApplicationDataDir, "EJ"), Configuration.LocalDirectory);
        }
    }
}
