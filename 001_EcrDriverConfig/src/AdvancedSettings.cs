using System;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Common;

namespace EcrDriverConfig
{
/// <summary>
/// Timeout, retry and logging fields behind a collapsible header; changed values are marked against
/// their defaults.
/// </summary>
public class AdvancedSettings : UserControl
{
private IContainer components;
private FillRectangle fillRectangle2;
private Label labelAdvancedSettingsSymbol;
private Panel panelAdvancedSettings;
private Label label_1;
private Label label_6;
private Label label_5;
private Label label_4;
private Label label_3;
private Label label_2;
private CheckBox standardLogCheckBox;
private NumericUpDown ecrRecoveryTimeNumericUpDown;
private NumericUpDown ecrCommMaxTimeNumericUpDown;
private NumericUpDown retryCountNumericUpDown;
private NumericUpDown ecrOperationMaxTimeNumericUpDown;
private NumericUpDown responseMaxTimeNumericUpDown;
private Label labelAdvancedSettings;

public bool StandardLog
{
get
{
return standardLogCheckBox.Checked;
}
set
{
standardLogCheckBox.Checked = value;
}
}

/// <summary>
/// Setters for the four time fields throw ArgumentOutOfRangeException above 60000, their Maximum.
/// </summary>
public int EcrCommMaxTime
{
get
{
return (int)ecrCommMaxTimeNumericUpDown.Value;
}
set
{
ecrCommMaxTimeNumericUpDown.Value = (decimal)value;
}
}

public int EcrOperationMaxTime
{
get
{
return (int)ecrOperationMaxTimeNumericUpDown.Value;
}
set
{
ecrOperationMaxTimeNumericUpDown.Value = (decimal)value;
}
}

public int RetryCount
{
get
{
return (int)retryCountNumericUpDown.Value;
}
set
{
retryCountNumericUpDown.Value = (decimal)value;
}
}

public int ResponseMaxTime
{
get
{
return (int)responseMaxTimeNumericUpDown.Value;
}
set
{
responseMaxTimeNumericUpDown.Value = (decimal)value;
}
}

public int EcrRecoveryTime
{
get
{
return (int)ecrRecoveryTimeNumericUpDown.Value;
}
set
{
ecrRecoveryTimeNumericUpDown.Value = (decimal)value;
}
}

public AdvancedSettings()
{
this.InitializeComponent();
}

private void labelAdvancedSettings_Click(object sender, EventArgs e)
{
// The symbol is read from the visibility before the toggle: "+" when the panel is about to hide,
// "–" when it is about to show.
labelAdvancedSettingsSymbol.Text = panelAdvancedSettings.Visible ? "+" : "–";
panelAdvancedSettings.Visible = !panelAdvancedSettings.Visible;
}

/// <summary>
/// Same toggle as the header label, so clicking either one expands or collapses the panel.
/// </summary>
private void labelAdvancedSettingsSymbol_Click(object sender, EventArgs e)
{
labelAdvancedSettingsSymbol.Text = panelAdvancedSettings.Visible ? "+" : "–";
panelAdvancedSettings.Visible = !panelAdvancedSettings.Visible;
}

private void EnteredDataChanged(object sender, EventArgs e)
{
// Logging defaults to on, so an unchecked box is what counts as changed.
Tools.MarkControlAsChanged(standardLogCheckBox, (!standardLogCheckBox.Checked));

IAdvanced parentIAdvanced = Parent as IAdvanced;
if (parentIAdvanced == null || parentIAdvanced.IsComPort() || !parentIAdvanced.IsEthernet())
Tools.MarkControlAsChanged(ecrCommMaxTimeNumericUpDown, ecrCommMaxTimeNumericUpDown.Value != 0);
else
Tools.MarkControlAsChanged(ecrCommMaxTimeNumericUpDown, ecrCommMaxTimeNumericUpDown.Value != 0);
// Zero is the unchanged value for each timeout and for the retry count.
Tools.MarkControlAsChanged(ecrOperationMaxTimeNumericUpDown, ecrOperationMaxTimeNumericUpDown.Value != 0);
Tools.MarkControlAsChanged(retryCountNumericUpDown, retryCountNumericUpDown.Value != 0);
Tools.MarkControlAsChanged(responseMaxTimeNumericUpDown, responseMaxTimeNumericUpDown.Value != 0);
Tools.MarkControlAsChanged(ecrRecoveryTimeNumericUpDown, ecrRecoveryTimeNumericUpDown.Value != 0);
}

protected override void Dispose(bool disposing)
{
if (disposing && components != null)
components.Dispose();
base.Dispose(disposing);
}

private void InitializeComponent()
{
Label standardLogLabel;
ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedSettings));
this.labelAdvancedSettingsSymbol = new Label();
this.panelAdvancedSettings = new Panel();
this.label_1 = new Label();
this.label_6 = new Label();
this.label_5 = new Label();
this.label_4 = new Label();
this.label_3 = new Label();
this.label_2 = new Label();
this.standardLogCheckBox = new CheckBox();
this.ecrRecoveryTimeNumericUpDown = new NumericUpDown();
this.ecrCommMaxTimeNumericUpDown = new NumericUpDown();
this.retryCountNumericUpDown = new NumericUpDown();
this.ecrOperationMaxTimeNumericUpDown = new NumericUpDown();
this.responseMaxTimeNumericUpDown = new NumericUpDown();
this.labelAdvancedSettings = new Label();
this.fillRectangle2 = new FillRectangle();
standardLogLabel = new Label();
Label ecrRecoveryTimeLabel = new Label();
Label ecrCommMaxTimeLabel = new Label();
Label label1 = new Label();
Label ecrOperationMaxTimeLabel = new Label();
Label responseMaxTimeLabel = new Label();
this.panelAdvancedSettings.SuspendLayout();
((ISupportInitialize)(this.ecrRecoveryTimeNumericUpDown)).BeginInit();
((ISupportInitialize)(this.ecrCommMaxTimeNumericUpDown)).BeginInit();
((ISupportInitialize)(this.retryCountNumericUpDown)).BeginInit();
((ISupportInitialize)(this.ecrOperationMaxTimeNumericUpDown)).BeginInit();
((ISupportInitialize)(this.responseMaxTimeNumericUpDown)).BeginInit();
this.SuspendLayout();
//
// standardLogLabel
//
resources.ApplyResources(standardLogLabel, "standardLogLabel");
standardLogLabel.Name = "standardLogLabel";
//
// ecrRecoveryTimeLabel
//
resources.ApplyResources(ecrRecoveryTimeLabel, "ecrRecoveryTimeLabel");
ecrRecoveryTimeLabel.Name = "ecrRecoveryTimeLabel";
//
// ecrCommMaxTimeLabel
//
resources.ApplyResources(ecrCommMaxTimeLabel, "ecrCommMaxTimeLabel");
ecrCommMaxTimeLabel.Name = "ecrCommMaxTimeLabel";
//
// label1
//
resources.ApplyResources(label1, "label1");
label1.Name = "label1";
//
// ecrOperationMaxTimeLabel
//
resources.ApplyResources(ecrOperationMaxTimeLabel, "ecrOperationMaxTimeLabel");
ecrOperationMaxTimeLabel.Name = "ecrOperationMaxTimeLabel";
//
// responseMaxTimeLabel
//
resources.ApplyResources(responseMaxTimeLabel, "responseMaxTimeLabel");
responseMaxTimeLabel.Name = "responseMaxTimeLabel";
//
// labelAdvancedSettingsSymbol
//
resources.ApplyResources(this.labelAdvancedSettingsSymbol, "labelAdvancedSettingsSymbol");
this.labelAdvancedSettingsSymbol.Name = "labelAdvancedSettingsSymbol";
this.labelAdvancedSettingsSymbol.Click += new EventHandler(this.labelAdvancedSettingsSymbol_Click);
//
// panelAdvancedSettings
//
this.panelAdvancedSettings.Controls.Add(this.label_1);
this.panelAdvancedSettings.Controls.Add(this.label_6);
this.panelAdvancedSettings.Controls.Add(this.label_5);
this.panelAdvancedSettings.Controls.Add(this.label_4);
this.panelAdvancedSettings.Controls.Add(this.label_3);
this.panelAdvancedSettings.Controls.Add(this.label_2);
this.panelAdvancedSettings.Controls.Add(this.standardLogCheckBox);
this.panelAdvancedSettings.Controls.Add(standardLogLabel);
this.panelAdvancedSettings.Controls.Add(this.ecrRecoveryTimeNumericUpDown);
this.panelAdvancedSettings.Controls.Add(ecrRecoveryTimeLabel);
this.panelAdvancedSettings.Controls.Add(ecrCommMaxTimeLabel);
this.panelAdvancedSettings.Controls.Add(this.ecrCommMaxTimeNumericUpDown);
this.panelAdvancedSettings.Controls.Add(label1);
this.panelAdvancedSettings.Controls.Add(ecrOperationMaxTimeLabel);
this.panelAdvancedSettings.Controls.Add(this.retryCountNumericUpDown);
this.panelAdvancedSettings.Controls.Add(this.ecrOperationMaxTimeNumericUpDown);
this.panelAdvancedSettings.Controls.Add(responseMaxTimeLabel);
this.panelAdvancedSettings.Controls.Add(this.responseMaxTimeNumericUpDown);
resources.ApplyResources(this.panelAdvancedSettings, "panelAdvancedSettings");
this.panelAdvancedSettings.Name = "panelAdvancedSettings";
//
// label_1
//
resources.ApplyResources(this.label_1, "label_1");
this.label_1.ForeColor = SystemColors.ControlDarkDark;
this.label_1.Name = "label_1";
//
// label_6
//
resources.ApplyResources(this.label_6, "label_6");
this.label_6.ForeColor = SystemColors.ControlDarkDark;
this.label_6.Name = "label_6";
//
// label_5
//
resources.ApplyResources(this.label_5, "label_5");
this.label_5.ForeColor = SystemColors.ControlDarkDark;
this.label_5.Name = "label_5";
//
// label_4
//
resources.ApplyResources(this.label_4, "label_4");
this.label_4.ForeColor = SystemColors.ControlDarkDark;
this.label_4.Name = "label_4";
//
// label_3
//
resources.ApplyResources(this.label_3, "label_3");
this.label_3.ForeColor = SystemColors.ControlDarkDark;
this.label_3.Name = "label_3";
//
// label_2
//
resources.ApplyResources(this.label_2, "label_2");
this.label_2.ForeColor = SystemColors.ControlDarkDark;
this.label_2.Name = "label_2";
//
// standardLogCheckBox
//
resources.ApplyResources(this.standardLogCheckBox, "standardLogCheckBox");
this.standardLogCheckBox.Name = "standardLogCheckBox";
this.standardLogCheckBox.UseVisualStyleBackColor = true;
this.standardLogCheckBox.CheckedChanged += new EventHandler(this.EnteredDataChanged);
//
// ecrRecoveryTimeNumericUpDown
//
resources.ApplyResources(this.ecrRecoveryTimeNumericUpDown, "ecrRecoveryTimeNumericUpDown");
this.ecrRecoveryTimeNumericUpDown.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
this.ecrRecoveryTimeNumericUpDown.Name = "ecrRecoveryTimeNumericUpDown";
this.ecrRecoveryTimeNumericUpDown.ValueChanged += new EventHandler(this.EnteredDataChanged);
//
// ecrCommMaxTimeNumericUpDown
//
resources.ApplyResources(this.ecrCommMaxTimeNumericUpDown, "ecrCommMaxTimeNumericUpDown");
this.ecrCommMaxTimeNumericUpDown.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
this.ecrCommMaxTimeNumericUpDown.Name = "ecrCommMaxTimeNumericUpDown";
this.ecrCommMaxTimeNumericUpDown.ValueChanged += new EventHandler(this.EnteredDataChanged);
//
// retryCountNumericUpDown
//
resources.ApplyResources(this.retryCountNumericUpDown, "retryCountNumericUpDown");
this.retryCountNumericUpDown.Name = "retryCountNumericUpDown";
this.retryCountNumericUpDown.ValueChanged += new EventHandler(this.EnteredDataChanged);
//
// ecrOperationMaxTimeNumericUpDown
//
resources.ApplyResources(this.ecrOperationMaxTimeNumericUpDown, "ecrOperationMaxTimeNumericUpDown");
this.ecrOperationMaxTimeNumericUpDown.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
this.ecrOperationMaxTimeNumericUpDown.Name = "ecrOperationMaxTimeNumericUpDown";
this.ecrOperationMaxTimeNumericUpDown.ValueChanged += new EventHandler(this.EnteredDataChanged);
//
// responseMaxTimeNumericUpDown
//
resources.ApplyResources(this.responseMaxTimeNumericUpDown, "responseMaxTimeNumericUpDown");
this.responseMaxTimeNumericUpDown.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
this.responseMaxTimeNumericUpDown.Name = "responseMaxTimeNumericUpDown";
this.responseMaxTimeNumericUpDown.ValueChanged += new EventHandler(this.EnteredDataChanged);
//
// labelAdvancedSettings
//
resources.ApplyResources(this.labelAdvancedSettings, "labelAdvancedSettings");
this.labelAdvancedSettings.Name = "labelAdvancedSettings";
this.labelAdvancedSettings.Click += new EventHandler(this.labelAdvancedSettings_Click);
//
// fillRectangle2
//
resources.ApplyResources(this.fillRectangle2, "fillRectangle2");
((Control)this.fillRectangle2).BackColor = SystemColors.ControlDark;
((Control)this.fillRectangle2).Name = "fillRectangle2";
//
// AdvancedSettings
//
resources.ApplyResources(this, "$this");
this.AutoScaleMode = AutoScaleMode.Font;
this.Controls.Add((Control)this.fillRectangle2);
this.Controls.Add(this.labelAdvancedSettingsSymbol);
this.Controls.Add(this.panelAdvancedSettings);
this.Controls.Add(this.labelAdvancedSettings);
this.Name = "AdvancedSettings";
this.panelAdvancedSettings.ResumeLayout(false);
this.panelAdvancedSettings.PerformLayout();
((ISupportInitialize)(this.ecrRecoveryTimeNumericUpDown)).EndInit();
((ISupportInitialize)(this.ecrCommMaxTimeNumericUpDown)).EndInit();
((ISupportInitialize)(this.retryCountNumericUpDown)).EndInit();
((ISupportInitialize)(this.ecrOperationMaxTimeNumericUpDown)).EndInit();
((ISupportInitialize)(this.responseMaxTimeNumericUpDown)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();
}
}
}
