/*
 * Exercises the driver configuration code: checking and repairing SDRV.ini, listing registers and
 * choosing the default, and the settings dialog driven through its named controls. DriverFolder
 * gives every test a fresh folder holding an executable copied as SDRV.exe and an SDRV.ini with
 * the given text, and points the shared EcrDriverPath setting at that executable. It then runs
 * CheckSdrvIniFileConfig once, so each test starts from the file that call leaves behind. Dialog
 * tests press buttons with PerformClick and compare the saved file text exactly.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using EcrDriverConfig;
using Xunit;

namespace Tests
{
    public class DriverConfigTests
    {
        /// <summary>
        /// A driver folder with SDRV.ini; the driver path setting points at its SDRV.exe.
        /// </summary>
        private static string DriverFolder(string ini)
        {
            string folder = TestEnvironment.NewFolder();
            File.Copy(TestEnvironment.DriverStandIn, Path.Combine(folder, "SDRV.exe"));
            File.WriteAllText(Path.Combine(folder, DriverConfig.sdrvIniFile), ini);
            // EcrDriverPath is a shared application setting, so each test has to set it again for
            // its own folder.
            EcrDriverConfig.Properties.Settings.Default.EcrDriverPath = Path.Combine(folder, "SDRV.exe");
            // The result is ignored here; the call may add missing sections, and the later
            // assertions depend on that.
            DriverConfig.CheckSdrvIniFileConfig("1.54");
            return folder;
        }

        [Fact]
        public void CheckSdrvIniFileConfigAddsMissingSections()
        {
            string folder = DriverFolder("");
            // Starting from an empty file, the first call added [Common] and [ECR_1], yet with no
            // DefaultECR the check still returns false.
            Assert.False(DriverConfig.CheckSdrvIniFileConfig("1.54"));
            Assert.Equal("[Common]\r\n\r\n[ECR_1]\r\n", File.ReadAllText(Path.Combine(folder, "SDRV.ini")));

            File.WriteAllText(Path.Combine(folder, "SDRV.ini"), "[Common]\r\nDefaultECR = 1\r\n[ECR_1]\r\n");
            // True only when DefaultECR names a section that exists: 1 matches ECR_1, while 3 has
            // no ECR_3 and gives false.
            Assert.True(DriverConfig.CheckSdrvIniFileConfig("1.54"));
            File.WriteAllText(Path.Combine(folder, "SDRV.ini"), "[Common]\r\nDefaultECR = 3\r\n[ECR_1]\r\n");
            Assert.False(DriverConfig.CheckSdrvIniFileConfig("1.54"));
        }

        [Fact]
        public void RegisterListAndDefault()
        {
            DriverFolder("[Common]\r\nDefaultECR = 4\r\n[ECR_1]\r\nComNumber = 3\r\n[ECR_4]\r\nIpAddress = 10.0.0.5\r\nComNumber = 2\r\n[ECR_7]\r\n");
            // Each entry is "name, " plus "COM n" or "IP address": ECR_4 has both keys and shows
            // its IP, ECR_7 has neither and ends after the comma.
            Assert.Equal(new object[] { "ECR_1, COM 3", "ECR_4, IP 10.0.0.5", "ECR_7, " }, DriverConfig.GetECRList());
            // The default is returned as an index into that list: ECR_4 is entry 1.
            Assert.Equal(1, DriverConfig.GetDefaultEcrByNum());
            Assert.Equal("ECR_4, IP 10.0.0.5", DriverConfig.GetConnectedEcrDetails());
            // The COM port comes from the default register's ComNumber, 2, even though that
            // register is listed by its IP.
            Assert.Equal(2, DriverConfig.GetDefaultComPort());

            DriverConfig.SetDefaultEcr("ECR_1");
            // After choosing ECR_1 the index becomes 0 and the port its ComNumber 3.
            Assert.Equal(0, DriverConfig.GetDefaultEcrByNum());
            Assert.Equal(3, DriverConfig.GetDefaultComPort());
            DriverConfig.SetDefaultEcr("ECR_9");
            // An unknown name is accepted; the expected index 2 is the last of the three entries.
            Assert.Equal(2, DriverConfig.GetDefaultEcrByNum());
        }

        private static Control Find(Control parent, string name)
        {
            // Searches all nested controls; First throws when no control has that name.
            return parent.Controls.Find(name, true).First();
        }

        [Fact]
        public void SettingsDialogAddsARegisterAndSavesOnOK()
        {
            string folder = DriverFolder("[Common]\r\nDefaultECR = 1\r\n[ECR_1]\r\nComNumber = 2\r\n");
            string ini = Path.Combine(folder, "SDRV.ini");
            using (DriverConfigForm form = new DriverConfigForm(ini))
            {
                bool saved = false;
                form.ConfigurationSaved += () => saved = true;
                form.Show();
                TabControl tabs = (TabControl)Find(form, "tabControl");
                // The default register's tab carries a trailing '*'.
                Assert.Equal(new[] { "Common", "ECR_1*" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));

                ((Button)Find(form, "buttonAddSection")).PerformClick();
                ((Button)Find(form, "buttonSetDefault")).PerformClick();
                // Add creates ECR_2 and Set Default applies to it, moving the '*' from ECR_1.
                Assert.Equal(new[] { "Common", "ECR_1", "ECR_2*" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));

                TextBox ip = (TextBox)Find(tabs.TabPages["ECR_2"], "ipAddressTextBox");
                ip.Text = "192.168.1.20";
                // An edited field is shown in bold.
                Assert.True(ip.Font.Bold);
                ((TextBox)Find(tabs.TabPages["Common"], "delimiterTextEdit")).Text = ";";
                ((Button)Find(form, "buttonOK")).PerformClick();
                Assert.True(saved);
            }
            // Saved text: DefaultECR follows the new default, Delimiter is added to [Common],
            // sections are separated by blank lines, and ECR_2 holds only the field that was
            // filled in.
            Assert.Equal("[Common]\r\nDefaultECR = 2\r\nDelimiter = ;\r\n\r\n[ECR_1]\r\nComNumber = 2\r\n\r\n[ECR_2]\r\nIpAddress = 192.168.1.20\r\n", File.ReadAllText(ini));
        }

        [Fact]
        public void SettingsDialogKeepsTheDefaultOnAnExistingRegister()
        {
            // The stored default names a section that is gone: the first register is the default.
            string folder = DriverFolder("[Common]\r\nDefaultECR = 3\r\n[ECR_1]\r\n[ECR_2]\r\n");
            string ini = Path.Combine(folder, "SDRV.ini");
            // MessageBoxes answers Yes, so the removal confirmation goes through.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (DriverConfigForm form = new DriverConfigForm(ini))
            {
                form.Show();
                TabControl tabs = (TabControl)Find(form, "tabControl");
                // DefaultECR = 3 names no section, so the '*' lands on ECR_1.
                Assert.Equal(new[] { "Common", "ECR_1*", "ECR_2" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));

                // Removing the default register hands the default on to one that stays.
                tabs.SelectTab("ECR_2");
                ((Button)Find(form, "buttonSetDefault")).PerformClick();
                ((Button)Find(form, "buttonRemoveSection")).PerformClick();
                // ECR_2 was made the default and then removed, so the default returns to ECR_1.
                Assert.Equal(new[] { "Common", "ECR_1*" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                ((Button)Find(form, "buttonOK")).PerformClick();
            }
            // The file is rewritten without ECR_2 and with DefaultECR = 1.
            Assert.Equal("[Common]\r\nDefaultECR = 1\r\n\r\n[ECR_1]\r\n", File.ReadAllText(ini));
        }

        [Fact]
        public void SettingsDialogRefusesALongDelimiter()
        {
            string folder = DriverFolder("[Common]\r\nDefaultECR = 1\r\n[ECR_1]\r\n");
            string ini = Path.Combine(folder, "SDRV.ini");
            string before = File.ReadAllText(ini);
            // Records the text of each message box shown.
            using (MessageBoxes boxes = new MessageBoxes())
            using (DriverConfigForm form = new DriverConfigForm(ini))
            {
                form.Show();
                ((TextBox)Find(form, "delimiterTextEdit")).Text = "ab";
                ((Button)Find(form, "buttonOK")).PerformClick();
                // The message is awaited instead of read at once, because the click only has to
                // lead to it.
                TestEnvironment.WaitFor(() => boxes.Texts.Count > 0);
                Assert.Equal("Form validation failed", boxes.Texts[0]);
            }
            // Failed validation leaves SDRV.ini byte for byte as it was.
            Assert.Equal(before, File.ReadAllText(ini));
        }
    }
}
