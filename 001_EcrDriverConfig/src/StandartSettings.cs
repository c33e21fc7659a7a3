/*
 * Edits an ECR connection either through a COM port (number and settings string) or over Ethernet
 * (IP address, TCP port, password), and hosts an AdvancedSettings block. Every edit runs
 * EnteredDataChanged, which flags fields that differ from their defaults and enables one group of
 * fields or the other, based on IsComPort and IsEthernet. The nested AdvancedSettings reads these
 * same two checks through its Parent. Validating handlers check the Ethernet fields only while the
 * COM number is zero.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Common;
using EcrDriverConfig.Properties;

namespace EcrDriverConfig
{
public class StandartSettings : UserControl, IAdvanced
{
private IContainer components;
private TextBox passwordTextEdit;
private BindingSource settingsBindingSource;
private TextBox comSettingsTextEdit;
private Label comSettingsLabel;
private FillRectangle fillRectangle1;
private TextBox ipAddressTextBox;
private BindingSource dbgErrorLogTypeBindingSource;
private Label passwordLabel;
private NumericUpDown tcpPortNumericUpDown;
private Label tcpPortLabel;
private Label ipAddressLabel;
private NumericUpDown comNumberNumericUpDown;
private Label comNumberLabel;
private BindingSource eCRsBindingSource;
private ErrorProvider errorProvider;
private AdvancedSettings advancedSettings1;

public int ComNumber
{
get
{
return (int)comNumberNumericUpDown.Value;
}
set
{
comNumberNumericUpDown.Value = value;
}
}

public string ComSettings
{
get
{
return comSettingsTextEdit.Text;
}
set
{
comSettingsTextEdit.Text = value;
}
}

public string IpAddress
{
get
{
return ipAddressTextBox.Text;
}
set
{
ipAddressTextBox.Text = value;
}
}

public int TcpPort
{
get
{
return (int)tcpPortNumericUpDown.Value;
}
set
{
tcpPortNumericUpDown.Value = value;
}
}

public string Password
{
get
{
return passwordTextEdit.Text;
}
set
{
passwordTextEdit.Text = value;
}
}

public AdvancedSettings AdvancedSettings
{
get
{
return advancedSettings1;
}
}

public bool IsComPort()
{
// A COM number of 0 means no serial port; any value from 1 to 255 selects serial.
return comNumberNumericUpDown.Value != 0m;
}

public bool IsEthernet()
{
return (ipAddressTextBox.Text + tcpPortNumericUpDown.Value + passwordTextEdit.Text) != 2000.ToString();
}

public StandartSettings()
{
this.InitializeComponent();
}

private void EnteredDataChanged(object sender, EventArgs e)
{
Tools.MarkControlAsChanged(comNumberNumericUpDown, (comNumberNumericUpDown.Value != 0m));
Tools.MarkControlAsChanged(ipAddressTextBox, (ipAddressTextBox.Text != ""));
Tools.MarkControlAsChanged(tcpPortNumericUpDown, (2000 != tcpPortNumericUpDown.Value));
Tools.MarkControlAsChanged(passwordTextEdit, (passwordTextEdit.Text != ""));
Tools.MarkControlAsChanged(comSettingsTextEdit, (comSettingsTextEdit.Text != "baud=38400"));

// With COM 3, the Ethernet fields are disabled. With COM 0 and an IP entered, the COM fields are
// disabled, because IsEthernet is then true.
ipAddressLabel.Enabled = tcpPortLabel.Enabled = passwordLabel.Enabled = ipAddressTextBox.Enabled = tcpPortNumericUpDown.Enabled = passwordTextEdit.Enabled = (!IsComPort());
comNumberLabel.Enabled = comNumberNumericUpDown.Enabled = comSettingsLabel.Enabled = comSettingsTextEdit.Enabled = (IsComPort() || (!IsEthernet()));
}

private void ipAddressTextBox_Validating(object sender, CancelEventArgs e)
{
// The IP is checked only when the COM number is 0 and text was entered. Otherwise, any earlier
// error mark on the box is cleared.
if (comNumberNumericUpDown.Value == 0m && !string.IsNullOrEmpty(ipAddressTextBox.Text))
Common.Validate.IpAddress(ipAddressTextBox.Text, true, sender, e, errorProvider);
else
errorProvider.SetError((Control)sender, null);
}

private void tcpPortNumericUpDown_Validating(object sender, CancelEventArgs e)
{
if (comNumberNumericUpDown.Value == 0m)
Common.Validate.Integer(tcpPortNumericUpDown.Value.ToString(), 0L, 65535L, sender, e, errorProvider);
else
errorProvider.SetError((Control)sender, null);
}

private void passwordTextEdit_Validating(object sender, CancelEventArgs e)
{
if (comNumberNumericUpDown.Value == 0m)
Common.Validate.Text(passwordTextEdit.Text, false, 1, 64, null, sender, e, errorProvider);
else
errorProvider.SetError((Control)sender, null);
}

protected override void Dispose(bool disposing)
{
if (disposing && components != null)
components.Dispose();
base.Dispose(disposing);
}

private void InitializeComponent()
{
this.components = new Container();
ComponentResourceManager resources = new ComponentResourceManager(typeof(StandartSettings));
this.passwordTextEdit = new TextBox();
this.settingsBindingSource = new BindingSource(this.components);
this.comSettingsTextEdit = new TextBox();
this.comSettingsLabel = new Label();
this.ipAddressTextBox = new TextBox();
this.dbgErrorLogTypeBindingSource = new BindingSource(this.components);
this.passwordLabel = new Label();
this.tcpPortNumericUpDown = new NumericUpDown();
this.tcpPortLabel = new Label();
this.ipAddressLabel = new Label();
this.comNumberNumericUpDown = new NumericUpDown();
this.comNumberLabel = new Label();
this.eCRsBindingSource = new BindingSource(this.components);
this.errorProvider = new ErrorProvider(this.components);
this.advancedSettings1 = new AdvancedSettings();
this.fillRectangle1 = new FillRectangle();
((ISupportInitialize)(this.settingsBindingSource)).BeginInit();
((ISupportInitialize)(this.dbgErrorLogTypeBindingSource)).BeginInit();
((ISupportInitialize)(this.tcpPortNumericUpDown)).BeginInit();
((ISupportInitialize)(this.comNumberNumericUpDown)).BeginInit();
((ISupportInitialize)(this.eCRsBindingSource)).BeginInit();
((ISupportInitialize)(this.errorProvider)).BeginInit();
this.SuspendLayout();
//
// passwordTextEdit
//
resources.ApplyResources(this.passwordTextEdit, "passwordTextEdit");
this.passwordTextEdit.Name = "passwordTextEdit";
this.passwordTextEdit.TextChanged += new EventHandler(this.EnteredDataChanged);
this.passwordTextEdit.Validating += new CancelEventHandler(this.passwordTextEdit_Validating);
//
// settingsBindingSource
//
this.settingsBindingSource.DataMember = "Settings";
//
// comSettingsTextEdit
//
resources.ApplyResources(this.comSettingsTextEdit, "comSettingsTextEdit");
this.comSettingsTextEdit.Name = "comSettingsTextEdit";
this.comSettingsTextEdit.TextChanged += new EventHandler(this.EnteredDataChanged);
//
// comSettingsLabel
//
resources.ApplyResources(this.comSettingsLabel, "comSettingsLabel");
this.comSettingsLabel.Name = "comSettingsLabel";
//
// ipAddressTextBox
//
resources.ApplyResources(this.ipAddressTextBox, "ipAddressTextBox");
this.ipAddressTextBox.Name = "ipAddressTextBox";
this.ipAddressTextBox.TextChanged += new EventHandler(this.EnteredDataChanged);
this.ipAddressTextBox.Validating += new CancelEventHandler(this.ipAddressTextBox_Validating);
//
// dbgErrorLogTypeBindingSource
//
this.dbgErrorLogTypeBindingSource.DataMember = "DbgErrorLogType";
//
// passwordLabel
//
resources.ApplyResources(this.passwordLabel, "passwordLabel");
this.passwordLabel.Name = "passwordLabel";
//
// tcpPortNumericUpDown
//
resources.ApplyResources(this.tcpPortNumericUpDown, "tcpPortNumericUpDown");
this.tcpPortNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
this.tcpPortNumericUpDown.Name = "tcpPortNumericUpDown";
this.tcpPortNumericUpDown.ValueChanged += new EventHandler(this.EnteredDataChanged);
this.tcpPortNumericUpDown.Validating += new CancelEventHandler(this.tcpPortNumericUpDown_Validating);
//
// tcpPortLabel
//
resources.ApplyResources(this.tcpPortLabel, "tcpPortLabel");
this.tcpPortLabel.Name = "tcpPortLabel";
//
// ipAddressLabel
//
resources.ApplyResources(this.ipAddressLabel, "ipAddressLabel");
this.ipAddressLabel.Name = "ipAddressLabel";
//
// comNumberNumericUpDown
//
resources.ApplyResources(this.comNumberNumericUpDown, "comNumberNumericUpDown");
this.comNumberNumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
this.comNumberNumericUpDown.Name = "comNumberNumericUpDown";
this.comNumberNumericUpDown.ValueChanged += new EventHandler(this.EnteredDataChanged);
//
// comNumberLabel
//
resources.ApplyResources(this.comNumberLabel, "comNumberLabel");
this.comNumberLabel.Name = "comNumberLabel";
//
// eCRsBindingSource
//
this.eCRsBindingSource.DataMember = "ECRs";
//
// errorProvider
//
this.errorProvider.ContainerControl = this;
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
// fillRectangle1
//
this.fillRectangle1.BackColor = SystemColors.ControlDark;
resources.ApplyResources(this.fillRectangle1, "fillRectangle1");
this.fillRectangle1.Name = "fillRectangle1";
//
// StandartSettings
//
resources.ApplyResources(this, "$this");
this.AutoScaleMode = AutoScaleMode.Font;
this.AutoValidate = AutoValidate.EnableAllowFocusChange;
this.Controls.Add(this.advancedSettings1);
this.Controls.Add(this.passwordTextEdit);
this.Controls.Add(this.comSettingsTextEdit);
this.Controls.Add(this.comSettingsLabel);
this.Controls.Add(this.fillRectangle1);
this.Controls.Add(this.ipAddressTextBox);
this.Controls.Add(this.passwordLabel);
this.Controls.Add(this.tcpPortNumericUpDown);
this.Controls.Add(this.tcpPortLabel);
this.Controls.Add(this.ipAddressLabel);
this.Controls.Add(this.comNumberNumericUpDown);
this.Controls.Add(this.comNumberLabel);
this.Name = "StandartSettings";
((ISupportInitialize)(this.settingsBindingSource)).EndInit();
((ISupportInitialize)(this.dbgErrorLogTypeBindingSource)).EndInit();
((ISupportInitialize)(this.tcpPortNumericUpDown)).EndInit();
((ISupportInitialize)(this.comNumberNumericUpDown)).EndInit();
((ISupportInitialize)(this.eCRsBindingSource)).EndInit();
((ISupportInitialize)(this.errorProvider)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();
}
}
}
