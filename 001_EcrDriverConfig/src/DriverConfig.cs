/*
 * Finds the driver executable and the ini file that configures it, and reads and writes that
 * file's Common and ECR_ sections. The driver path is looked up and cached in the application
 * settings. SdrvIniFilePath derives the ini location from that path and from the driver version,
 * which CheckSdrvIniFileConfig parses into a static field, so that method should run before the
 * other ini helpers. The remaining helpers each load the file fresh, walk ECR_ sections in file
 * order, and read or write the default ECR number kept under Common.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.Collections.Generic;

using Common;

namespace EcrDriverConfig
{
    public class DriverConfig
    {
        const string cmdFile = "SDRV.exe";
        public const string sdrvIniFile = "SDRV.ini";
        /// <summary>
        /// Driver version as a plain number, e.g. "1.5.6" gives 156; it stays 0 until
        /// CheckSdrvIniFileConfig parses a version.
        /// </summary>
        static int driverVersion = 0;

        /// <summary>
        /// The ini sits beside the driver, except for driver versions above 154 on an OS with major
        /// version 6 or later and a non-EJ driver, where it sits in SDRV under the common
        /// application data folder. It is empty when no driver path is stored; the short-circuit
        /// then keeps usedEJ, which throws on an empty path, from running.
        /// </summary>
        public static string SdrvIniFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(Properties.Settings.Default.EcrDriverPath))
                    return String.Empty;

                string path = Path.GetDirectoryName(Properties.Settings.Default.EcrDriverPath);
                if (driverVersion > 154 &&
                    Environment.OSVersion.Version.Major >= 6 &&
                    !usedEJ)
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SDRV");
                return Path.Combine(path, sdrvIniFile);
            }
        }

        /// <summary>
        /// True when the stored driver path ends in "_ej.exe"; it throws when no driver path is
        /// stored, so GetDriverPath must have saved one first.
        /// </summary>
        public static bool usedEJ
        {
            get
            {
                if ( !string.IsNullOrEmpty (Properties.Settings.Default.EcrDriverPath) )
                    return (Properties.Settings.Default.EcrDriverPath.EndsWith("_ej.exe"));
                else
                    throw new Exception();
            }
        }

        /// <summary>
        /// A 64-bit process (8-byte pointers) reads the 32-bit registry view under Wow6432Node;
        /// subKeyPath must start with a backslash, and the result is null when the key is missing.
        /// </summary>
        public static RegistryKey GetSoftwareRoot(string subKeyPath)
        {
            string regKeyStr = IntPtr.Size == 8 ? @"Software\Wow6432Node" : @"Software";
            return Registry.LocalMachine.OpenSubKey(regKeyStr + subKeyPath);
        }

        /// <summary>
        /// Tries in turn the registry value DriverPath, the EJ executable at a fixed path, the
        /// saved setting, SDRV.exe beside this assembly, and a folder the user picks. Each found
        /// path is saved to settings. Finding the EJ executable instead resets settings, warns and
        /// returns null, ending the search early; finding nothing also warns and returns null.
        /// </summary>
        public static string GetDriverPath()
        {
            #region // From regisrty
            string path = null;
            RegistryKey regKey = GetSoftwareRoot("\\GARDAREN\\MELVATOR");

            if (regKey != null)
            {
                object driverPath = regKey.GetValue("DriverPath");
                if (driverPath != null)
                    path = driverPath.ToString();
                regKey.Close();
            }
            #endregion
            
            if( path != null && System.IO.File.Exists(path) )
            {                
                SaveEcrDriverPathToSettings(path);
                return path;
            }
            else if (System.IO.File.Exists("C:\\MELVATOR\\sdrv_ej.exe"))
            {
                ResetEcrDriverPathSettings();
                MessageBox.Show(Strings.EcrDriver_UpdateCHDVFP, Strings.EcrDriver_Driver, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            #region // From settings
            // File.Exists is false for a null or empty path, so an unset setting falls through to
            // the next source.
            path = Properties.Settings.Default.EcrDriverPath;            
            if (System.IO.File.Exists(path))
                return path;
            #endregion
            
            #region // From program folder
            string location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);            
            path = Path.Combine(location, cmdFile);            
            if (System.IO.File.Exists(path))
            {
                SaveEcrDriverPathToSettings(path);
                return path;
            }
            #endregion
            
            #region // Chose manualy
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog()
            { 
                Description = Strings.EcrDriver_SelectDriver, 
                ShowNewFolderButton = false
            };

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                path = Path.Combine(folderBrowserDialog.SelectedPath, cmdFile);
                if (System.IO.File.Exists(path))
                {
                    SaveEcrDriverPathToSettings(path);
                    return path;
                }
            }
                        #endregion

                        ResetEcrDriverPathSettings();
                        MessageBox.Show(Strings.EcrDriver_DriverNotFound, Strings.EcrDriver_Driver, MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                        return null;
                    }

        /// <summary>
        /// Reset restores every application setting to its default, not only the driver path, and
        /// Save persists that.
        /// </summary>
        public static void ResetEcrDriverPathSettings()
        {
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.Save();
        }

        private static void SaveEcrDriverPathToSettings(string path)
        {
            Properties.Settings.Default.EcrDriverPath = path;
            Properties.Settings.Default.Save();
        }
        
        /// <summary>
        /// Parses the version before touching SdrvIniFilePath, whose location depends on it. Exits
        /// the process when the directory is missing or the user declines creating the file. Adds a
        /// missing Common or ECR_1 section and saves. Returns false when anything was missing, or
        /// when DefaultECR is absent or names no existing section.
        /// </summary>
        public static bool CheckSdrvIniFileConfig(string drvVersion)
        {
            bool incomplete = false;
            bool foundCommon = false;
            bool foundECR = false;

            // Dots are removed, then text after the first space is dropped: "1.5.4 beta" gives
            // 154. A parse failure leaves 0.
            Int32.TryParse(drvVersion.Replace(".", "").Split(' ')[0], out driverVersion);

            string sdrvPath = Path.GetDirectoryName(SdrvIniFilePath);
            if (!Directory.Exists(sdrvPath))
            {
                MessageBox.Show(String.Format("Directory not found: {0}", sdrvPath), Strings.EcrDriver_Driver);
                Environment.Exit(1);
            }

            if (!File.Exists(SdrvIniFilePath))
            {
                string createQuestion = String.Format(Strings.MainForm_ConfirmCreateSdrvIniFile, sdrvIniFile);                
                if (MessageBox.Show(createQuestion, Strings.EcrDriver_Driver, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    Environment.Exit(1);

                // Creates an empty file and closes its stream at once before IniFile loads it.
                File.Create(SdrvIniFilePath).Close();
            }            

            IniFile iniFile = new IniFile(SdrvIniFilePath);
            iniFile.Load(false);
            foreach (string key in iniFile.GetSectionNames())
            {
                    if (key.StartsWith("ECR_"))
                        foundECR = true;
                    if (key == "Common")
                        foundCommon = true;
            }

            if (!foundCommon)
            {
                iniFile.CreateSection("Common");
                incomplete = true;
            }

            if (!foundECR)
            {
                iniFile.CreateSection("ECR_1");
                incomplete = true;
            }
            else
            {
                // Example: DefaultECR=3 with only ECR_1 and ECR_2 present counts as incomplete.
                if (!iniFile.KeyExists("Common", "DefaultECR"))              
                {
                    incomplete = true;                    
                }
                else if (!iniFile.SectionExists("ECR_" + iniFile.GetValue("Common", "DefaultECR")))
                {
                    incomplete = true;
                }                
            }

            iniFile.Save();

            return !incomplete;                 
        }

      /// <summary>
      /// Returns the list entry at the default ECR's position. A non-empty list means at least one
      /// ECR_ section exists, so that position is never -1.
      /// </summary>
      public static string GetConnectedEcrDetails()
      {
         object[] list = GetECRList();

         return list.Length > 0 ? (string)list[GetDefaultEcrByNum()] : null;
      }

      /// <summary>
      /// Builds one entry per ECR_ section in file order, like "ECR_2, COM 3". IpAddress wins over
      /// ComNumber, and with neither present the entry ends in a comma and space.
      /// </summary>
      public static object[] GetECRList()
      {
          List<object> list = new List<object>();
          IniFile iniFile = new IniFile(SdrvIniFilePath);
          iniFile.Load(false);

         foreach (string sectionName in iniFile.GetSectionNames())
         {
            if (sectionName != "Common" && sectionName.StartsWith("ECR_"))
            {
               string portInfo = "";
               
               string value = iniFile.GetValue(sectionName, "IpAddress", null);
               if (value != null)
               {
                  portInfo = string.Format("IP {0}", value);
               }
               else
               {
                  value = iniFile.GetValue(sectionName, "ComNumber", null);
                  if (value != null)
                     portInfo = string.Format("COM {0}", value);
               }

               list.Add( string.Format("{0}, {1}", sectionName, portInfo) );
            }
         }

         return list.ToArray();
      }

      /// <summary>
      /// Returns the zero-based position, among ECR_ sections, of the one numbered DefaultECR (1 if
      /// absent). Example: sections ECR_1, ECR_4 and ECR_7 with DefaultECR=4 give 1. With no match
      /// it returns the last section's position, or -1 when there are none. A non-numeric suffix
      /// makes int.Parse throw.
      /// </summary>
      public static int GetDefaultEcrByNum()
      {
          IniFile iniFile = new IniFile(SdrvIniFilePath);
          iniFile.Load(false);

          int position = -1;
          int defaultEcr = iniFile.GetValueAsInt("Common", "DefaultECR", 1);
          foreach (string sectionName in iniFile.GetSectionNames())
          {
              if (sectionName != "Common" && sectionName.StartsWith("ECR_"))
              {
                  position++;

                  int ecrNumber = int.Parse(sectionName.Substring("ECR_".Length));
                  if (ecrNumber == defaultEcr)
                      return position;
              }
          }

          return position;
      }

      /// <summary>
      /// Returns 0 when the default section has no ComNumber.
      /// </summary>
      public static int GetDefaultComPort()
      {
          IniFile iniFile = new IniFile(SdrvIniFilePath);
          iniFile.Load(false);
          // With DefaultECR missing, the lookup is in section ECR_1, as in GetDefaultEcrByNum.
          return iniFile.GetValueAsInt("ECR_" + iniFile.GetValueAsInt("Common", "DefaultECR", 1), "ComNumber", 0);
      }

      /// <summary>
      /// Expects a section name such as "ECR_4" and stores only its suffix, "4", as
      /// Common/DefaultECR.
      /// </summary>
      public static void SetDefaultEcr(string ecr)
      {
          IniFile iniFile = new IniFile(SdrvIniFilePath);
          iniFile.Load(false);
          iniFile.SetValue("Common", "DefaultECR", ecr.Substring("ECR_".Length));
          iniFile.Save();
      }
    }
}
