namespace EcrDriverConfig
{
    partial class CommonSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonSettings));
            this.eCRsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dbgErrorLogTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ignoreDuplicatesCheckBox = new System.Windows.Forms.CheckBox();
            this.comboBoxDbgErrorLogType = new System.Windows.Forms.ComboBox();
            this.dbgErrorLogLabel = new System.Windows.Forms.Label();
            this.delimiterLabel = new System.Windows.Forms.Label();
            this.delimiterTextEdit = new System.Windows.Forms.TextBox();
            this.ignoreDuplicatesLabel = new System.Windows.Forms.Label();
            this.advancedSettings1 = new EcrDriverConfig.AdvancedSettings();
            ((System.ComponentModel.ISupportInitialize)(this.eCRsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbgErrorLogTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // eCRsBindingSource
            // 
            this.eCRsBindingSource.DataMember = "ECRs";
            // 
            // settingsBindingSource
            // 
            this.settingsBindingSource.DataMember = "Settings";
            // 
            // dbgErrorLogTypeBindingSource
            // 
            this.dbgErrorLogTypeBindingSource.DataMember = "DbgErrorLogType";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ignoreDuplicatesCheckBox
            // 
            resources.ApplyResources(this.ignoreDuplicatesCheckBox, "ignoreDuplicatesCheckBox");
            this.ignoreDuplicatesCheckBox.Name = "ignoreDuplicatesCheckBox";
            this.ignoreDuplicatesCheckBox.UseVisualStyleBackColor = true;
            this.ignoreDuplicatesCheckBox.CheckedChanged += new System.EventHandler(this.EnteredDataChanged);
            // 
            // comboBoxDbgErrorLogType
            // 
            this.comboBoxDbgErrorLogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDbgErrorLogType.FormattingEnabled = true;
            this.comboBoxDbgErrorLogType.Items.AddRange(new object[] {
            resources.GetString("comboBoxDbgErrorLogType.Items"),
            resources.GetString("comboBoxDbgErrorLogType.Items1"),
            resources.GetString("comboBoxDbgErrorLogType.Items2"),
            resources.GetString("comboBoxDbgErrorLogType.Items3")});
            resources.ApplyResources(this.comboBoxDbgErrorLogType, "comboBoxDbgErrorLogType");
            this.comboBoxDbgErrorLogType.Name = "comboBoxDbgErrorLogType";
            this.comboBoxDbgErrorLogType.SelectedIndexChanged += new System.EventHandler(this.EnteredDataChanged);
            // 
            // dbgErrorLogLabel
            // 
            resources.ApplyResources(this.dbgErrorLogLabel, "dbgErrorLogLabel");
            this.dbgErrorLogLabel.Name = "dbgErrorLogLabel";
            // 
            // delimiterLabel
            // 
            resources.ApplyResources(this.delimiterLabel, "delimiterLabel");
            this.delimiterLabel.Name = "delimiterLabel";
            // 
            // delimiterTextEdit
            // 
            resources.ApplyResources(this.delimiterTextEdit, "delimiterTextEdit");
            this.delimiterTextEdit.Name = "delimiterTextEdit";
            this.delimiterTextEdit.TextChanged += new System.EventHandler(this.EnteredDataChanged);
            this.delimiterTextEdit.Validating += new System.ComponentModel.CancelEventHandler(this.delimiterTextEdit_Validating);
            // 
            // ignoreDuplicatesLabel
            // 
            resources.ApplyResources(this.ignoreDuplicatesLabel, "ignoreDuplicatesLabel");
            this.ignoreDuplicatesLabel.Name = "ignoreDuplicatesLabel";
            // 
            // advancedSettings1
            // 
            resources.ApplyResources(this.advancedSettings1, "advancedSettings1");
            this.advancedSettings1.EcrCommMaxTime = 0;
            this.advancedSettings1.EcrOperationMaxTime = 0;
            this.advancedSettings1.EcrRecoveryTime = 0;
            this.advancedSettings1.Name = "advancedSettings1";
            this.advancedSettings1.ResponseMaxTime = 0;
            this.advancedSettings1.RetryCount = 0;
            this.advancedSettings1.StandardLog = false;
            // 
            // CommonSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.advancedSettings1);
            this.Controls.Add(this.ignoreDuplicatesCheckBox);
            this.Controls.Add(this.comboBoxDbgErrorLogType);
            this.Controls.Add(this.dbgErrorLogLabel);
            this.Controls.Add(this.delimiterLabel);
            this.Controls.Add(this.delimiterTextEdit);
            this.Controls.Add(this.ignoreDuplicatesLabel);
            this.Name = "CommonSettings";
            ((System.ComponentModel.ISupportInitialize)(this.eCRsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbgErrorLogTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

      #endregion

        private System.Windows.Forms.BindingSource eCRsBindingSource;
        private System.Windows.Forms.BindingSource settingsBindingSource;
        private System.Windows.Forms.BindingSource dbgErrorLogTypeBindingSource;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox ignoreDuplicatesCheckBox;
        private System.Windows.Forms.ComboBox comboBoxDbgErrorLogType;
        private System.Windows.Forms.Label dbgErrorLogLabel;
        private System.Windows.Forms.Label delimiterLabel;
        private System.Windows.Forms.TextBox delimiterTextEdit;
        private System.Windows.Forms.Label ignoreDuplicatesLabel;
        private AdvancedSettings advancedSettings1;
    }
}
