/*
 * Exercises the Common library: IniFile parsing and saving, the Validate helpers that report
 * through an ErrorProvider, and the Logger. The IniFile test writes raw text, loads it, changes
 * values, saves, then compares the exact file text and reloads it. Check runs one validator
 * against a throwaway TextBox and ErrorProvider and returns the error text, so each Validate case
 * is a single expected string. The Logger test reads the shared log file and looks only at lines
 * after its own last "value 42" entry.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void IniFileSaveKeepsOrderAndLeavesOutDefaults()
        {
            string path = Path.Combine(TestEnvironment.NewFolder(), "a.ini");
            // Input holds a comment line, a value that itself contains '=', and keys written with
            // and without spaces, so the saved text shows what is kept and what is rewritten.
            File.WriteAllText(path, "[B]\r\nz = 1\r\na = x=y\r\n# note\r\n\r\n[A]\r\nk=v\r\n");
            IniFile ini = new IniFile(path);
            ini.Load(false);
            // The value equals the last argument, 80, and the expected file has no "port" line, so
            // a value equal to its default is not written.
            ini.SetValue("B", "port", 80, 80);
            ini.SetValue("A", "k", "w");
            ini.Save();

            // Expected after saving: "# note" is dropped, "z" and "a" keep their order, and "k=v"
            // is rewritten as "k = w" with spaces around '='.
            Assert.Equal("[B]\r\nz = 1\r\na = x=y\r\n\r\n[A]\r\nk = w\r\n", File.ReadAllText(path));
            ini.Load(true);
            // Sections come back in file order, B before A, not sorted.
            Assert.Equal(new[] { "B", "A" }, ini.GetSectionNames());
            // Only the first '=' splits key from value, so "a = x=y" gives "x=y".
            Assert.Equal("x=y", ini.GetValue("B", "a"));
            // Because port was left out of the file, reading it back gives null.
            Assert.Null(ini.GetValue("B", "port"));
        }

        /// <summary>
        /// Each input must throw ApplicationException: a repeated section, a line with no '=', and
        /// LF-only line endings.
        /// </summary>
        [Theory]
        [InlineData("[A]\r\nx=1\r\n[A]\r\n")]
        [InlineData("[A]\r\nno equal sign\r\n")]
        [InlineData("[A]\nx=1\n")]
        public void IniFileRejectsBadFiles(string content)
        {
            Assert.Throws<ApplicationException>(() => IniFile.FromFileContent(content));
        }

        /// <summary>
        /// The TextBox only serves as the sender and as the control the ErrorProvider attaches its
        /// message to.
        /// </summary>
        private static string Check(Action<object, CancelEventArgs, ErrorProvider> validate)
        {
            using (TextBox box = new TextBox())
            using (ErrorProvider provider = new ErrorProvider())
            {
                CancelEventArgs e = new CancelEventArgs();
                validate(box, e, provider);
                // Ties the two outputs together: validation is cancelled exactly when an error
                // text was set, and an empty string means no error.
                Assert.Equal(provider.GetError(box) != "", e.Cancel);
                return provider.GetError(box);
            }
        }

        [Fact]
        public void ValidateSetsAndClearsErrors()
        {
            // 2000 lies inside 0..65535 and gives no error; 70000 lies above it and gives the
            // range message.
            Assert.Equal("", Check((s, e, p) => Validate.Integer("2000", 0, 65535, s, e, p)));
            Assert.Equal("Expected integer value between 0 and 65535", Check((s, e, p) => Validate.Integer("70000", 0, 65535, s, e, p)));
            // decimal.ToString uses the current culture, so the text carries the local separator;
            // with the same arguments 2.25 is rejected while 2.5 passes.
            Assert.NotEqual("", Check((s, e, p) => Validate.Number((2.25m).ToString(), 0, 10, 0, 1, s, e, p)));
            Assert.Equal("", Check((s, e, p) => Validate.Number((2.5m).ToString(), 0, 10, 0, 1, s, e, p)));
            // Empty text fails only when required; when not required it passes even though the
            // minimum length is 1.
            Assert.Equal("This field is required", Check((s, e, p) => Validate.Text("", true, 1, 1, null, s, e, p)));
            Assert.Equal("", Check((s, e, p) => Validate.Text("", false, 1, 1, null, s, e, p)));
            // "ab" has length 2, over the maximum of 1.
            Assert.Equal("Expected value with length between 1 and 1", Check((s, e, p) => Validate.Text("ab", true, 1, 1, null, s, e, p)));
            // Length 2 is within 1..5, so only the pattern "^[a-z]+$" rejects "a1".
            Assert.Equal("Value is not in expected pattern.", Check((s, e, p) => Validate.Text("a1", true, 1, 5, "^[a-z]+$", s, e, p)));
            // Zero-padded octets are accepted; an octet of 300 and an address of only three parts
            // are rejected; null passes when not required.
            Assert.Equal("", Check((s, e, p) => Validate.IpAddress("192.168.001.010", true, s, e, p)));
            Assert.NotEqual("", Check((s, e, p) => Validate.IpAddress("300.1.1.1", true, s, e, p)));
            Assert.NotEqual("", Check((s, e, p) => Validate.IpAddress("1.2.3", true, s, e, p)));
            Assert.Equal("", Check((s, e, p) => Validate.IpAddress(null, false, s, e, p)));
        }

        [Fact]
        public void LoggerWritesLinesAndFileContent()
        {
            string data = Path.Combine(TestEnvironment.NewFolder(), "data.txt");
            File.WriteAllText(data, "receipt line");
            Logger.Default.Info("value {0}", 42);
            // "receipt line" is 12 characters: the first call writes the text itself two lines
            // below the marker, the second writes only "Binary data. File length: 12".
            Logger.Default.LogFileContent(data, true, Encoding.UTF8);
            Logger.Default.LogFileContent(data, false, Encoding.UTF8);
            // Flush first so every entry is on disk before the file is read.
            Logger.Default.Flush();

            string[] lines;
            // FileShare.ReadWrite lets the open succeed while the logger may still hold the file
            // for writing.
            using (StreamReader reader = new StreamReader(new FileStream(Logger.LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                lines = reader.ReadToEnd().Split('\n');
            // The log is shared with earlier runs, so everything before the last "value 42" entry
            // is skipped and indices count from that line.
            lines = lines.Skip(Array.FindLastIndex(lines, l => l.EndsWith("value 42"))).ToArray();
            // Each entry starts with a dd.MM.yyyy date, a time with milliseconds and the padded
            // level "INFO ".
            Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d\.\d{3} INFO  .*value 42$", lines[0]);
            Assert.Equal("receipt line", lines[2]);
            Assert.Equal("Binary data. File length: 12", lines[5]);

            // Another logger's finalizer leaves the default one writing.
            OtherLogger();
            // Collecting and waiting makes the other logger's finalizer run now; the Info call
            // after it must then still succeed on the default logger.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Logger.Default.Info("after another logger");
        }

        /// <summary>
        /// NoInlining keeps the temporary Logger out of the caller's frame, so it is unreachable
        /// when GC.Collect runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OtherLogger()
        {
            new Logger(Path.Combine(TestEnvironment.NewFolder(), "other.log")).Info("other");
        }
    }
}
