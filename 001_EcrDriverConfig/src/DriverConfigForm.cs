/*
 * Dialog that edits the driver ini file as tabs: a Common tab with CommonSettings first, then one
 * StandartSettings tab per ECR_ section in file order. Load fills each tab's control from the ini
 * values. OK validates, clears the in-memory file and rebuilds it from the tabs before saving,
 * then raises ConfigurationSaved. Add and remove change the in-memory file at once, so numbering
 * and default lookup see them, but nothing reaches disk until OK. The default ECR is held in
 * defaultECR and shown with an asterisk on its tab; with an EJ driver the editing controls and
 * buttons are disabled and OK writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace EcrDriverConfig
{
    public partial class DriverConfigForm : Form
    {
        #region Members, Properties and Events

        /// <summary>
        /// Raised after a successful OK, whether or not the file was written.
        /// </summary>
        public event DriverConfigurationSavedEventHandler ConfigurationSaved;

        /// <summary>
        /// Remove is disabled at exactly this count: Common plus one ECR tab.
        /// </summary>
        private const int minTabCount = 2;
        private readonly IniFile iniFile;
        /// <summary>
        /// Holds a section name such as "ECR_2", not the bare number stored in the file.
        /// </summary>
        private string defaultECR;

      #endregion

      #region Constructor
      public DriverConfigForm()
      {
         InitializeComponent();
      }

      /// <summary>
      /// DriverConfig.usedEJ throws unless a driver path is already saved, so that must happen
      /// first. The ini is loaded here, before Load builds the tabs from it.
      /// </summary>
      public DriverConfigForm(string path)
      {
         InitializeComponent();
         buttonAddSection.Enabled = buttonRemoveSection.Enabled = buttonSetDefault.Enabled = !DriverConfig.usedEJ;
         this.iniFile = new IniFile(path);            
         iniFile.Load(false);
      }
      #endregion

      #region Form Events --------------------------------------------------------------------------------------------------
      /// <summary>
      /// defaultECR must be set before the ECR tabs are added, so AddTabPage marks the right one;
      /// Common, added first, never carries the asterisk.
      /// </summary>
      private void DriverConfigForm_Load(object sender, EventArgs e)
      {
        AddTabPage("Common");

        defaultECR = GetDefaultECR();
        foreach (string sectionName in iniFile.GetSectionNames())
        {
          if (sectionName.StartsWith("ECR_"))
            AddTabPage(sectionName);
        }

        if (tabControl.TabPages.ContainsKey(defaultECR))
          tabControl.SelectTab(defaultECR);
        SetRemoveButton();
      }

      private string GetDefaultECR()
      {
          // Uses Common/DefaultECR when its section exists, else the first ECR_ section's number,
          // else 1. Example: no DefaultECR with sections ECR_3 and ECR_5 gives "ECR_3".
          string ecr = "ECR_" + iniFile.GetValueAsInt("Common", "DefaultECR", GetDefaultEcrNum() );
          return iniFile.SectionExists(ecr) ? ecr : "ECR_" + GetDefaultEcrNum();
      }

      /// <summary>
      /// Returns the first ECR_ section's number in file order, or 1 when there is none; a
      /// non-numeric suffix throws.
      /// </summary>
      private int GetDefaultEcrNum()
      {
          foreach (string key in iniFile.GetSectionNames())
              if (key != "Common" && key.StartsWith("ECR_"))
                  return int.Parse(key.Substring("ECR_".Length));

          return 1;
      }

      /// <summary>
      /// Name holds the section name and is the key for IndexOfKey, ContainsKey and SelectTab,
      /// while Text may carry the asterisk. The settings control must stay Controls[0], which
      /// AddSettingsRow and UpdateSettings read.
      /// </summary>
      private void AddTabPage(string sectionName)
      {
        TabPage tabPage;
        tabPage = new System.Windows.Forms.TabPage(sectionName + (defaultECR == sectionName ? "*" : "")) { Name = sectionName, UseVisualStyleBackColor = true };
        tabControl.TabPages.Add(tabPage);

        if (sectionName != "Common")
            tabPage.Controls.Add(new StandartSettings { Dock = DockStyle.Fill, Enabled = !DriverConfig.usedEJ });
        else
            tabPage.Controls.Add(new CommonSettings { Dock = DockStyle.Fill, Enabled = !DriverConfig.usedEJ });

        AddSettingsRow(sectionName);
      }

      /// <summary>
      /// Fills the tab's control from its section, using defaults for missing keys. These defaults
      /// match those passed to SetValue in UpdateSettings, so keep both in step; a new, empty
      /// section shows all defaults.
      /// </summary>
      private void AddSettingsRow(string sectionName)
      {
         AdvancedSettings advancedSettings = null;

         int tabPageIndex = tabControl.TabPages.IndexOfKey(sectionName);
         TabPage tabPage = tabControl.TabPages[tabPageIndex];

         CommonSettings commonSettings = tabPage.Controls[0] as CommonSettings;
         if (commonSettings != null)
         {         
            commonSettings.DbgErrorLog = iniFile.GetValueAsInt(sectionName, "DbgErrorLog", 0);
            commonSettings.Delimiter = iniFile.GetValue(sectionName, "Delimiter", ",");
            commonSettings.IgnoreDuplicates = iniFile.GetValueAsInt(sectionName, "IgnoreDuplicates", 0) != 0;
            advancedSettings = commonSettings.AdvancedSettings;
         }
         
         StandartSettings settings = tabPage.Controls[0] as StandartSettings;         
         if (settings != null)
         {                   
            settings.ComNumber = iniFile.GetValueAsInt(sectionName, "ComNumber", 0);
            settings.ComSettings = iniFile.GetValue(sectionName, "ComSettings", "baud=38400");
            settings.IpAddress = iniFile.GetValue(sectionName, "IpAddress", "");
            settings.TcpPort = iniFile.GetValueAsInt(sectionName, "TcpPort", 2000);
            settings.Password = iniFile.GetValue(sectionName, "Password", "");
            advancedSettings = settings.AdvancedSettings;
         }

         if (advancedSettings != null)
         {
            advancedSettings.StandardLog = iniFile.GetValueAsInt(sectionName, "StandardLog", 1) != 0;
            advancedSettings.EcrCommMaxTime = iniFile.GetValueAsInt(sectionName, "EcrCommMaxTime", 0);
            advancedSettings.EcrOperationMaxTime = iniFile.GetValueAsInt(sectionName, "EcrOperationMaxTime", 0);
            advancedSettings.RetryCount = iniFile.GetValueAsInt(sectionName, "RetryCount", 0);
            advancedSettings.ResponseMaxTime = iniFile.GetValueAsInt(sectionName, "ResponseMaxTime", 0);
            advancedSettings.EcrRecoveryTime = iniFile.GetValueAsInt(sectionName, "EcrRecoveryTime", 0);      
         }
      }

      /// <summary>
      /// Example: Common, ECR_1 and ECR_2 make three tabs, so Remove is enabled; after ECR_2 is
      /// removed it is disabled.
      /// </summary>
      private void SetRemoveButton()
      {
         // In EJ mode the constructor has disabled it for good.
         buttonRemoveSection.Enabled = tabControl.TabCount != minTabCount && !DriverConfig.usedEJ;
      }

      private void buttonCancel_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// ValidateChildren runs the controls' Validating handlers, such as the delimiter check. A
      /// failure throws, and the message box shows it, leaving the dialog open with nothing saved.
      /// </summary>
      private void buttonOK_Click(object sender, EventArgs e)
      {            
         try
         {
            if (this.ValidateChildren())
            {                  
               if(!DriverConfig.usedEJ)    
				 UpdateSettings();
                  
               // Raised before DialogResult is set: under Mono, setting it closes a modal dialog at once.
               if (ConfigurationSaved != null)
                  ConfigurationSaved();

               DialogResult = DialogResult.OK;   

               Close();
            }
            else
               throw new ApplicationException(Strings.DeviceDriverConfiguratorForm_FormValidationFailed);                
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }         
      }
      
      /// <summary>
      /// Rebuilds every section in tab order from the controls after Clear, so removed sections are
      /// gone from the saved file. Only the Common tab writes DefaultECR, taken from defaultECR:
      /// "ECR_3" is stored as "3".
      /// </summary>
      private void UpdateSettings()
      {
          iniFile.Clear();
         
         foreach (TabPage tabPage in tabControl.TabPages)
         {
            string sectionName = tabPage.Name;
            iniFile.CreateSection(sectionName);
            AdvancedSettings advancedSettings = null;

            CommonSettings commonSettings = tabPage.Controls[0] as CommonSettings;
            if (commonSettings != null)
            {
                iniFile.SetValue(sectionName, "DefaultECR", defaultECR.Substring("ECR_".Length));
                
                iniFile.SetValue(sectionName, "DbgErrorLog", commonSettings.DbgErrorLog, 0);
                iniFile.SetValue(sectionName, "Delimiter", commonSettings.Delimiter, ",");
                iniFile.SetValue(sectionName, "IgnoreDuplicates", commonSettings.IgnoreDuplicates ? 1 : 0, 0);
                advancedSettings = commonSettings.AdvancedSettings;
            }

            StandartSettings settings = tabPage.Controls[0] as StandartSettings;         
            if (settings != null)
            {
               iniFile.SetValue(sectionName, "ComNumber", settings.ComNumber, 0);
               iniFile.SetValue(sectionName, "ComSettings", settings.ComSettings, "baud=38400");
               iniFile.SetValue(sectionName, "IpAddress", settings.IpAddress, "");
               iniFile.SetValue(sectionName, "TcpPort", settings.TcpPort, 2000);
               iniFile.SetValue(sectionName, "Password", settings.Password, "");
               advancedSettings = settings.AdvancedSettings;
            }

            if (advancedSettings != null)
            {
               iniFile.SetValue(sectionName, "StandardLog", advancedSettings.StandardLog ? 1 : 0, 1);
               iniFile.SetValue(sectionName, "EcrCommMaxTime", advancedSettings.EcrCommMaxTime, 0);
               iniFile.SetValue(sectionName, "EcrOperationMaxTime", advancedSettings.EcrOperationMaxTime, 0);
               iniFile.SetValue(sectionName, "RetryCount", advancedSettings.RetryCount, 0);
               iniFile.SetValue(sectionName, "ResponseMaxTime", advancedSettings.ResponseMaxTime, 0);
               iniFile.SetValue(sectionName, "EcrRecoveryTime", advancedSettings.EcrRecoveryTime, 0);   
            }
         }

         iniFile.Save();
      }

      /// <summary>
      /// The section is created in the in-memory file before its tab, so AddTabPage reads its empty
      /// values as defaults and the next GetNewSectionName counts it.
      /// </summary>
      private void buttonAddSection_Click(object sender, EventArgs e)
      {
         try
         {
            string newSectionName = GetNewSectionName();
            iniFile.CreateSection(newSectionName);
            AddTabPage(newSectionName);
            tabControl.SelectTab(newSectionName);
            SetRemoveButton();
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }

      /// <summary>
      /// Picks one above the highest ECR_ number, ignoring gaps: ECR_1 and ECR_4 give ECR_5, and no
      /// sections give ECR_1.
      /// </summary>
      private string GetNewSectionName()
      {
         int n = 0;
         foreach (string key in iniFile.GetSectionNames())
         {
            if (key != "Common" && key.StartsWith("ECR_"))
               n = Math.Max(n, int.Parse(key.Substring("ECR_".Length)));
         }

         return string.Format("{0}{1}", "ECR_", n + 1);
      }

      /// <summary>
      /// Common is refused by its tab text, which never carries the asterisk since Common can't
      /// become the default; ECR_1 is refused by name. The confirmation defaults to No.
      /// </summary>
      private void buttonRemoveSection_Click(object sender, EventArgs e)
      {
         try
         {
			if (tabControl.SelectedTab.Text == "Common")
               throw new ApplicationException(Strings.DeviceDriverConfiguratorForm_CommonSectionCannotBeRemoved);
            
            if (tabControl.SelectedTab.Name == string.Format("{0}{1}", "ECR_", 1))
               throw new ApplicationException(Strings.DeviceDriverConfiguratorForm_Ecr1SectionCannotBeRemoved);

            string question = string.Format(Strings.DeviceDriverConfiguratorForm_DoYouRealyWantToRemoveSectionX, tabControl.SelectedTab.Text);
            if (MessageBox.Show(question, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
               return;

            string name = tabControl.SelectedTab.Name;
            tabControl.TabPages.Remove(tabControl.SelectedTab);
            // The section leaves the in-memory file before GetDefaultECR runs below, so that
            // lookup cannot fall back to it.
            iniFile.RemoveSection(name);

            // A removed default hands the mark on, so a section that exists is saved as default.
            if (name == defaultECR)
            {
               // Example: removing default ECR_2 with Common/DefaultECR=2 and ECR_1, ECR_3 left
               // gives "ECR_2", which no longer exists, so the first ECR_ section, ECR_1, becomes
               // default.
               defaultECR = GetDefaultECR();
               tabControl.TabPages[defaultECR].Text = defaultECR + "*";
            }

            SetRemoveButton();
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }

      /// <summary>
      /// Changes only defaultECR and the tab labels; the file gets the new DefaultECR when OK runs
      /// UpdateSettings. Common is skipped so it never becomes the default.
      /// </summary>
      private void buttonSetDefault_Click(object sender, EventArgs e)
      {
         if (tabControl.SelectedTab.Name == "Common")
             return;

         defaultECR = tabControl.SelectedTab.Name;

         foreach (TabPage tabPage in tabControl.TabPages)
             tabPage.Text = defaultECR == tabPage.Name ? tabPage.Name + "*" : tabPage.Name;
      }
      #endregion  
    }
}
