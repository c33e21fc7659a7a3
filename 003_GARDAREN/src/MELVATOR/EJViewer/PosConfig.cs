/*
 * Finds and remembers the POS back-office folder, and checks that its ini file has a section for
 * the configured POS id. CheckPos tries the saved path first. It then tries the default folder
 * under Program Files, and finally asks the user through SelectPosPath. It saves the first path
 * that passes TalkPos.TalkPosExists into the application settings. CheckSection relies on that
 * saved path and keeps showing ConfigForm until the section is found or the user cancels.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Common;

namespace GARDAREN.MELVATOR.EJViewer
{
    class PosConfig
    {
        /// <summary>
        /// Returns true as soon as one candidate folder passes TalkPosExists. Candidates found
        /// after the saved one are written back with Settings.Save, so the next start succeeds on
        /// the first check. Returns false only when the user cancels the folder dialog or picks a
        /// folder that fails the check.
        /// </summary>
        public static bool CheckPos()
        {
            if (TalkPos.TalkPosExists(Properties.Settings.Default.PosPath))
            {
                return true;
            }
            
            string subdir = TalkPos.BoToolsDefaultDir;
            string programfiles = Environment.GetFolderPath(
                System.Environment.SpecialFolder.ProgramFiles);
            // The candidate is built as ProgramFiles plus a backslash plus the default subfolder.
            if (TalkPos.TalkPosExists(programfiles + "\\" + subdir))
            {
                Properties.Settings.Default.PosPath = programfiles + "\\" + subdir;
                Properties.Settings.Default.Save();
                return true;
            }
            
            string path = SelectPosPath();
            if (!string.IsNullOrEmpty(path))
            {
                Properties.Settings.Default.PosPath = path;
                Properties.Settings.Default.Save();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the folder dialog at the currently saved path and returns the chosen folder only
        /// if it passes TalkPosExists. Cancelling and choosing a folder that fails the check both
        /// return null, so callers cannot tell the two apart.
        /// </summary>
        public static string SelectPosPath()
        {
            using (FolderBrowserDialog folder = new FolderBrowserDialog())
            {
                folder.Description = Strings.Program_PosBO_SelectLocation;
                folder.ShowNewFolderButton = false;
                folder.SelectedPath = Properties.Settings.Default.PosPath;
                
                
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    if (TalkPos.TalkPosExists(folder.SelectedPath))
                    {
                        return folder.SelectedPath;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true only when the saved path is valid, the ini file exists and has sections,
        /// and one section name equals PosId exactly. It shows an error box when the ini file is
        /// missing or has no sections. It returns false without a message when the saved path
        /// itself fails TalkPosExists.
        /// </summary>
        public static bool CheckSection()
        {
            if (TalkPos.TalkPosExists(Properties.Settings.Default.PosPath))
            {
                string iniFile = Path.Combine(Properties.Settings.Default.PosPath, TalkPos.GardarenBoIniName);
                if (File.Exists(iniFile))
                {
                    IniFile GardarenBoIni = new IniFile(iniFile, false);
                    if (GardarenBoIni.GetSectionNames().Length > 0)
                    {
                        bool configFound = false;

                        // Each pass reads the section names again, so a PosId changed through
                        // ConfigForm is compared on the next pass. The loop ends only on a match
                        // or on Cancel, and any other dialog result shows the form again.
                        while (!configFound)
                        {
                            foreach (string section in GardarenBoIni.GetSectionNames())
                            {
                                if (section == Properties.Settings.Default.PosId)
                                {
                                    configFound = true;
                                    break;
                                }
                            }

                            if (!configFound)
                            {
                                DialogResult result;
                                using (ConfigForm configForm = new ConfigForm())
                                    result = configForm.ShowDialog();
                                if (result == DialogResult.OK)
                                    continue;
                                else if (result == DialogResult.Cancel)
                                    break;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    else
                        MessageBox.Show(String.Format(Strings.Program_PosBO_IncorrectConfig, TalkPos.GardarenBoIniName), "Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show(String.Format(Strings.Program_PosBO_ConfigNotExists, TalkPos.GardarenBoIniName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }
    }
}
