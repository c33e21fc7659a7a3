/*
 * Checks text pasted into a box against a SHA-1 hash and reports the outcome on a label and
 * through a print command to the fiscal device. On click, ParseTextBox reads the receipt number
 * and the two ids after the fiscal logo, swaps the logo for a marker and joins the lines. FixBytes
 * then turns the marker's bytes into a fixed byte triple before hashing. The receipt/report choice
 * selects which comparison decides the result. ShowResult relies on the number and ids set by the
 * parse that runs just before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

using GARDAREN.MELVATOR.EJViewer;
using Common;

namespace GARDAREN.MELVATOR.EJViewer
{
    public class PL_Verification : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioButtonReceipt;
        private System.Windows.Forms.RadioButton radioButtonReport;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Set by ParseTextBox from the current text and passed to the device print command; reset
        /// on each parse so earlier values do not carry over.
        /// </summary>
        private int receiptNumber;
        private string fisRegId;
        private string fisSerId;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PL_Verification));
            textBox1 = new System.Windows.Forms.TextBox();
            button1 = new System.Windows.Forms.Button();
            radioButtonReceipt = new System.Windows.Forms.RadioButton();
            radioButtonReport = new System.Windows.Forms.RadioButton();
            textBox3 = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // radioButtonReceipt
            // 
            resources.ApplyResources(this.radioButtonReceipt, "radioButtonReceipt");
            this.radioButtonReceipt.Checked = true;
            this.radioButtonReceipt.Name = "radioButtonReceipt";
            this.radioButtonReceipt.TabStop = true;
            this.radioButtonReceipt.UseVisualStyleBackColor = true;
            // 
            // radioButtonReport
            // 
            resources.ApplyResources(this.radioButtonReport, "radioButtonReport");
            this.radioButtonReport.Name = "radioButtonReport";
            this.radioButtonReport.UseVisualStyleBackColor = true;
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Verification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.radioButtonReport);
            this.Controls.Add(this.radioButtonReceipt);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Name = "Verification";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public PL_Verification()
        {
            InitializeComponent();
        } 

        /// <summary>
        /// The whole check runs inside a try block, so any failure goes to
        /// AppController.HandleException instead of leaving the event handler.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string printedHash;
                byte[] textBytes = FixBytes(ParseTextBox(out printedHash));
                
                //to debug
                File.WriteAllBytes(Path.Combine(Logger.ApplicationDataDir, "tmp.txt"), textBytes);


                SHA1Managed sha1 = new SHA1Managed();
                sha1.ComputeHash(textBytes);

                // Upper-case hex with no dashes. The typed hash only loses dashes and spaces, so
                // the comparison is case-sensitive.
                string computedSha1 = BitConverter.ToString(sha1.Hash).Replace("-", "");
                string providedSha1 = textBox3.Text.Replace("-","").Replace(" ","");

                // In receipt mode, an empty typed hash with an empty printedHash gives "not
                // verified"; otherwise the typed hash decides whenever one is given.
                if (radioButtonReceipt.Checked)
                {
                    if (String.IsNullOrEmpty(printedHash))
                    {
                        if (String.IsNullOrEmpty(textBox3.Text))
                        {
                            ShowResult(Strings.Verification_Nonverifie);
                        }
                        else
                        {
                            ShowResult(providedSha1 == computedSha1 ? Strings.Verification_Positive : Strings.Verification_Negative);
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(textBox3.Text))
                        {
                            ShowResult(printedHash == computedSha1 ? Strings.Verification_Positive : Strings.Verification_Negative);
                        }
                        else
                        {
                            ShowResult(providedSha1 == computedSha1 ? Strings.Verification_Positive : Strings.Verification_Negative);
                        }
                    }
                }
                else
                {
                    // In report mode, a printedHash match is positive; otherwise an empty typed
                    // hash gives "not verified" and a typed hash decides.
                    if (printedHash == computedSha1)
                        ShowResult(Strings.Verification_Positive);
                    else
                    {
                        if (string.IsNullOrEmpty(textBox3.Text))
                        {
                            ShowResult(Strings.Verification_Nonverifie);
                        }
                        else
                            ShowResult(providedSha1 == computedSha1 ? Strings.Verification_Positive : Strings.Verification_Negative);
                    }
                }
            }
            catch (Exception ex)
            {
                AppController.HandleException(ex, false, false);
            }
        }

        /// <summary>
        /// Hides the old result first. If the device is not ready, reports an error and shows
        /// nothing. "Not verified" shows a black label without printing; negative and positive each
        /// send the report command, with 0 and 1 respectively, and show red or green.
        /// </summary>
        private void ShowResult(string result)
        {
            label2.Visible = false;

            if (!FiscalCommands.IsEcrReady())
            {
                AppController.HandleException(new Exception(Strings.Fiscal_EcrIsNotReady), false, false); ;
                return;
            }

            if (result == Strings.Verification_Nonverifie)
            {
                label2.Text = result;
                label2.ForeColor = System.Drawing.Color.Black;
                label2.Visible = true;
                return;
            }
            if (result == Strings.Verification_Negative)
            {
                FiscalCommands.PrintReport(16, receiptNumber, 0, fisRegId, fisSerId);
                label2.Text = result;
                label2.ForeColor = System.Drawing.Color.Red;
                label2.Visible = true;
                return;
            }
            if (result == Strings.Verification_Positive)
            {
                FiscalCommands.PrintReport(16, receiptNumber, 1, fisRegId, fisSerId);
                label2.Text = result;
                label2.ForeColor = System.Drawing.Color.Green;
                label2.Visible = true;
            }
        }

        /// <summary>
        /// The lines are joined with no separators, so line breaks are not part of the hashed text.
        /// </summary>
        private byte[] ParseTextBox(out string printedHash)
        {
            string result = "";
            printedHash = "";

            receiptNumber = 0;
            fisRegId = "";
            fisSerId = "";

            Regex receiptRegex = new Regex(Configuration.SearchRegExReceiptPattern, RegexOptions.CultureInvariant );
            foreach (string line in this.textBox1.Lines)
            {
                Match match = receiptRegex.Match(line);
                if (match.Success)
                {
                    // Group 2 of the configured pattern holds the receipt number. The last
                    // matching line wins, and a failed parse leaves 0.
                    int.TryParse(match.Groups[2].ToString(),out receiptNumber);
                }

                // The logo is matched with two spaces before it and one after.
                string logo = String.Format("  {0} ",Configuration.FiscalLogo);
                if (line.Contains(logo))
                {
                    int index = line.IndexOf(logo);
                    string[] ids = line.Substring(index+logo.Length).Trim().Split(' ');
                    // The ids are taken only when exactly two words follow the logo.
                    if (ids.Length == 2)
                    {
                        fisRegId = ids[0];
                        fisSerId = ids[1];
                    }
                }


                // The logo is replaced with the characters _'_ so FixBytes can find it after
                // encoding.
                string markedLine = line.Replace(logo, String.Format("  {0}{1}{2} ", (char)95, '\'', (char)95));

                result += markedLine;

            }
            
            return Configuration.Encoding.GetBytes(result);            
        }

        /// <summary>
        /// Copies the bytes, replacing each 95,39,95 triple with 129,130,131 and stepping past it,
        /// and drops every byte equal to 255.
        /// </summary>
        private static byte[] FixBytes(byte[] bytes)
        {
            List<byte> newBytes = new List<byte>();
            for (int i = 0; i < bytes.Length; i++ )
            {
                //replace _'_ with 129 130 131
                if (i + 2 < bytes.Length && bytes[i] == 95 && bytes[i+1]==39 && bytes[i+2]==95)
                {
                    newBytes.AddRange(new byte[]{129,130,131});
                    i += 2;
                    continue;                    
                }

                if (bytes[i] == 255) continue;

                newBytes.Add(bytes[i]);
            }

            return newBytes.ToArray();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Any edit hides the previous result so it is not taken for the new text.
            label2.Visible = false;
        }
    }
}
