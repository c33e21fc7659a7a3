/*
 * Provides a collapsible block of ECR timing, retry and logging settings, with typed properties
 * over its checkbox and up-down controls. Clicking either header label shows or hides the inner
 * panel and swaps the +/– marker. Each edit in the panel runs EnteredDataChanged, which passes
 * every field to Tools.MarkControlAsChanged with a flag that is true when the value differs from
 * its default: zero, or unchecked for logging. When hosted by StandartSettings, its Parent is that
 * control, which implements IAdvanced.
 */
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
public class AdvancedSettings : UserControl
{
private IContainer components;
private FillRectangle fillRectangle2;
private Label labelAdvancedSettingsSymbol;
private Panel panelAdvancedSettings;
private Label standardLogHintLabel;
private Label ecrRecoveryTimeHintLabel;
private Label responseMaxTimeHintLabel;
private Label retryCountHintLabel;
private Label ecrOperationMaxTimeHintLabel;
private Label ecrCommMaxTimeHintLabel;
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
/// Getters cast the decimal Value to int. Setters assign Value directly, so a number outside the
/// control's Minimum..Maximum range throws ArgumentOutOfRangeException; the four time fields have
/// Maximum 60000.
/// </summary>
public int EcrCommMaxTime
{
get
{
return (int)ecrCommMaxTimeNumericUpDown.Value;
}
set
{
ecrCommMaxTimeNumericUpDown.Value = value;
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
ecrOperationMaxTimeNumericUpDown.Value = value;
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
retryCountNumericUpDown.Value = value;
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
responseMaxTimeNumericUpDown.Value = value;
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
ecrRecoveryTimeNumericUpDown.Value = value;
}
}

public AdvancedSettings()
{
this.InitializeComponent();
}

/// <summary>
/// The marker is picked from the visibility before the flip. A visible panel gets "+" and is
/// hidden; a hidden one gets "–" and is shown. Swapping the two lines would show the opposite
/// marker.
/// </summary>
private void labelAdvancedSettings_Click(object sender, EventArgs e)
{
labelAdvancedSettingsSymbol.Text = panelAdvancedSettings.Visible ? "+" : "–";
panelAdvancedSettings.Visible = !panelAdvancedSettings.Visible;
}

private void labelAdvancedSettingsSymbol_Click(object sender, EventArgs e)
{
labelAdvancedSettingsSymbol.Text = panelAdvancedSettings.Visible ? "+" : "–";
panelAdvancedSettings.Visible = !panelAdvancedSettings.Visible;
}

/// <summary>
/// Wired to every field's CheckedChanged or ValueChanged event, so any edit re-evaluates all six
/// flags, not only the sender's. For example, setting RetryCount to 2 raises that field's flag,
/// while the others keep theirs.
/// </summary>
private void EnteredDataChanged(object sender, EventArgs e)
{
Tools.MarkControlAsChanged(standardLogCheckBox, (!standardLogCheckBox.Checked));

IAdvanced parentIAdvanced = Parent as IAdvanced;
if (parentIAdvanced == null || parentIAdvanced.IsComPort() || !parentIAdvanced.IsEthernet())
Tools.MarkControlAsChanged(ecrCommMaxTimeNumericUpDown, ecrCommMaxTimeNumericUpDown.Value != 0);
else
Tools.MarkControlAsChanged(ecrCommMaxTimeNumericUpDown, ecrCommMaxTimeNumericUpDown.Value != 0);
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

/// <summary>
/// The caption labels are locals added to the panel. Only controls read by properties or handlers
/// are kept as fields.
/// </summary>
private void InitializeComponent()
{
Label standardLogLabel;
ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedSettings));
this.labelAdvancedSettingsSymbol = new Label();
this.panelAdvancedSettings = new Panel();
this.standardLogHintLabel = new Label();
this.ecrRecoveryTimeHintLabel = new Label();
this.responseMaxTimeHintLabel = new Label();
this.retryCountHintLabel = new Label();
this.ecrOperationMaxTimeHintLabel = new Label();
this.ecrCommMaxTimeHintLabel = new Label();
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
Label retryCountLabel = new Label();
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
// retryCountLabel
//
resources.ApplyResources(retryCountLabel, "retryCountLabel");
retryCountLabel.Name = "retryCountLabel";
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
this.panelAdvancedSettings.Controls.Add(this.standardLogHintLabel);
this.panelAdvancedSettings.Controls.Add(this.ecrRecoveryTimeHintLabel);
this.panelAdvancedSettings.Controls.Add(this.responseMaxTimeHintLabel);
this.panelAdvancedSettings.Controls.Add(this.retryCountHintLabel);
this.panelAdvancedSettings.Controls.Add(this.ecrOperationMaxTimeHintLabel);
this.panelAdvancedSettings.Controls.Add(this.ecrCommMaxTimeHintLabel);
this.panelAdvancedSettings.Controls.Add(this.standardLogCheckBox);
this.panelAdvancedSettings.Controls.Add(standardLogLabel);
this.panelAdvancedSettings.Controls.Add(this.ecrRecoveryTimeNumericUpDown);
this.panelAdvancedSettings.Controls.Add(ecrRecoveryTimeLabel);
this.panelAdvancedSettings.Controls.Add(ecrCommMaxTimeLabel);
this.panelAdvancedSettings.Controls.Add(this.ecrCommMaxTimeNumericUpDown);
this.panelAdvancedSettings.Controls.Add(retryCountLabel);
this.panelAdvancedSettings.Controls.Add(ecrOperationMaxTimeLabel);
this.panelAdvancedSettings.Controls.Add(this.retryCountNumericUpDown);
this.panelAdvancedSettings.Controls.Add(this.ecrOperationMaxTimeNumericUpDown);
this.panelAdvancedSettings.Controls.Add(responseMaxTimeLabel);
this.panelAdvancedSettings.Controls.Add(this.responseMaxTimeNumericUpDown);
resources.ApplyResources(this.panelAdvancedSettings, "panelAdvancedSettings");
this.panelAdvancedSettings.Name = "panelAdvancedSettings";
//
// standardLogHintLabel
//
resources.ApplyResources(this.standardLogHintLabel, "standardLogHintLabel");
this.standardLogHintLabel.ForeColor = SystemColors.ControlDarkDark;
this.standardLogHintLabel.Name = "standardLogHintLabel";
//
// ecrRecoveryTimeHintLabel
//
resources.ApplyResources(this.ecrRecoveryTimeHintLabel, "ecrRecoveryTimeHintLabel");
this.ecrRecoveryTimeHintLabel.ForeColor = SystemColors.ControlDarkDark;
this.ecrRecoveryTimeHintLabel.Name = "ecrRecoveryTimeHintLabel";
//
// responseMaxTimeHintLabel
//
resources.ApplyResources(this.responseMaxTimeHintLabel, "responseMaxTimeHintLabel");
this.responseMaxTimeHintLabel.ForeColor = SystemColors.ControlDarkDark;
this.responseMaxTimeHintLabel.Name = "responseMaxTimeHintLabel";
//
// retryCountHintLabel
//
resources.ApplyResources(this.retryCountHintLabel, "retryCountHintLabel");
this.retryCountHintLabel.ForeColor = SystemColors.ControlDarkDark;
this.retryCountHintLabel.Name = "retryCountHintLabel";
//
// ecrOperationMaxTimeHintLabel
//
resources.ApplyResources(this.ecrOperationMaxTimeHintLabel, "ecrOperationMaxTimeHintLabel");
this.ecrOperationMaxTimeHintLabel.ForeColor = SystemColors.ControlDarkDark;
this.ecrOperationMaxTimeHintLabel.Name = "ecrOperationMaxTimeHintLabel";
//
// ecrCommMaxTimeHintLabel
//
resources.ApplyResources(this.ecrCommMaxTimeHintLabel, "ecrCommMaxTimeHintLabel");
this.ecrCommMaxTimeHintLabel.ForeColor = SystemColors.ControlDarkDark;
this.ecrCommMaxTimeHintLabel.Name = "ecrCommMaxTimeHintLabel";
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
this.fillRectangle2.BackColor = SystemColors.ControlDark;
this.fillRectangle2.Name = "fillRectangle2";
//
// AdvancedSettings
//
resources.ApplyResources(this, "$this");
this.AutoScaleMode = AutoScaleMode.Font;
this.Controls.Add(this.fillRectangle2);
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
