using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARDAREN.MELVATOR.EJViewer
{
    partial class MainForm
    {
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSearchText = new System.Windows.Forms.TextBox();
            this.buttonFindText = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonFindAllReceipts = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonFindRecieptNo = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.panelDateSelection = new System.Windows.Forms.Panel();
            this.buttonNextDay = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonPreviusDay = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonTimeAny = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonTimeToday = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonTimeMonth = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonTimeWeek = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.panelSearchControls = new System.Windows.Forms.Panel();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.buttonCancel = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.labelProgress = new System.Windows.Forms.Label();
            this.labelFoundCount = new System.Windows.Forms.Label();
            this.richTextBoxScrollBar = new System.Windows.Forms.VScrollBar();
            this.autoScrollTimer = new System.Windows.Forms.Timer(this.components);
            this.progressPanelTimer = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxProgressHighligting = new System.Windows.Forms.PictureBox();
            this.buttonPrev = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonFontDec = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonNext = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.buttonFontInc = new GARDAREN.MELVATOR.EJViewer.Keyboard.ButtonEx();
            this.keyboardControl = new GARDAREN.MELVATOR.EJViewer.Keyboard.KeyboardControl();
            this.panelSearch.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelDateSelection.SuspendLayout();
            this.panelSearchControls.SuspendLayout();
            this.panelProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressHighligting)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // listViewFiles
            // 
            resources.ApplyResources(this.listViewFiles, "listViewFiles");
            this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewFiles.FullRowSelect = true;
            this.listViewFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFiles.HideSelection = false;
            this.listViewFiles.MultiSelect = false;
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.StateImageList = this.imageList1;
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            this.listViewFiles.SelectedIndexChanged += new System.EventHandler(this.listViewFiles_SelectedIndexChanged);
            this.listViewFiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewFiles_MouseUp);
            this.listViewFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewFiles_ColumnClick);
            this.listViewFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listViewFiles_MouseMove);
            this.listViewFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewFiles_MouseDown);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // panelSearch
            // 
            this.panelSearch.BackColor = System.Drawing.SystemColors.Control;
            this.panelSearch.Controls.Add(this.panel4);
            this.panelSearch.Controls.Add(this.textBoxSearchText);
            this.panelSearch.Controls.Add(this.buttonFindText);
            this.panelSearch.Controls.Add(this.buttonFindAllReceipts);
            this.panelSearch.Controls.Add(this.buttonFindRecieptNo);
            resources.ApplyResources(this.panelSearch, "panelSearch");
            this.panelSearch.Name = "panelSearch";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxSearchText
            // 
            resources.ApplyResources(this.textBoxSearchText, "textBoxSearchText");
            this.textBoxSearchText.Name = "textBoxSearchText";
            this.textBoxSearchText.TextChanged += new System.EventHandler(this.textBoxSearchText_TextChanged);
            this.textBoxSearchText.Enter += new System.EventHandler(this.textBoxSearchText_Enter);
            // 
            // buttonFindText
            // 
            this.buttonFindText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(198)))), ((int)(((byte)(70)))));
            this.buttonFindText.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(30)))));
            resources.ApplyResources(this.buttonFindText, "buttonFindText");
            this.buttonFindText.GroupNumber = 2;
            this.buttonFindText.Name = "buttonFindText";
            this.buttonFindText.Tag = "";
            this.buttonFindText.UseVisualStyleBackColor = false;
            this.buttonFindText.Click += new System.EventHandler(this.buttonFindText_Click);
            // 
            // buttonFindAllReceipts
            // 
            this.buttonFindAllReceipts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(198)))), ((int)(((byte)(70)))));
            this.buttonFindAllReceipts.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(30)))));
            resources.ApplyResources(this.buttonFindAllReceipts, "buttonFindAllReceipts");
            this.buttonFindAllReceipts.GroupNumber = 2;
            this.buttonFindAllReceipts.Name = "buttonFindAllReceipts";
            this.buttonFindAllReceipts.Tag = "";
            this.buttonFindAllReceipts.UseVisualStyleBackColor = false;
            this.buttonFindAllReceipts.Click += new System.EventHandler(this.buttonFindAllReceipts_Click);
            // 
            // buttonFindRecieptNo
            // 
            this.buttonFindRecieptNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(198)))), ((int)(((byte)(70)))));
            this.buttonFindRecieptNo.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(30)))));
            resources.ApplyResources(this.buttonFindRecieptNo, "buttonFindRecieptNo");
            this.buttonFindRecieptNo.GroupNumber = 2;
            this.buttonFindRecieptNo.Name = "buttonFindRecieptNo";
            this.buttonFindRecieptNo.Tag = "";
            this.buttonFindRecieptNo.UseVisualStyleBackColor = false;
            this.buttonFindRecieptNo.Click += new System.EventHandler(this.buttonFindRecieptNo_Click);
            // 
            // panelDateSelection
            // 
            this.panelDateSelection.BackColor = System.Drawing.SystemColors.Control;
            this.panelDateSelection.Controls.Add(this.buttonNextDay);
            this.panelDateSelection.Controls.Add(this.buttonPreviusDay);
            this.panelDateSelection.Controls.Add(this.buttonTimeAny);
            this.panelDateSelection.Controls.Add(this.buttonTimeToday);
            this.panelDateSelection.Controls.Add(this.buttonTimeMonth);
            this.panelDateSelection.Controls.Add(this.buttonTimeWeek);
            resources.ApplyResources(this.panelDateSelection, "panelDateSelection");
            this.panelDateSelection.Name = "panelDateSelection";
            // 
            // buttonNextDay
            // 
            resources.ApplyResources(this.buttonNextDay, "buttonNextDay");
            this.buttonNextDay.BackColor = System.Drawing.Color.PowderBlue;
            this.buttonNextDay.CheckedColor = System.Drawing.Color.Empty;
            this.buttonNextDay.GroupNumber = 0;
            this.buttonNextDay.Name = "buttonNextDay";
            this.buttonNextDay.Tag = "";
            this.buttonNextDay.UseVisualStyleBackColor = false;
            this.buttonNextDay.Click += new System.EventHandler(this.buttonNextDay_Click);
            // 
            // buttonPreviusDay
            // 
            resources.ApplyResources(this.buttonPreviusDay, "buttonPreviusDay");
            this.buttonPreviusDay.BackColor = System.Drawing.Color.PowderBlue;
            this.buttonPreviusDay.CheckedColor = System.Drawing.Color.Empty;
            this.buttonPreviusDay.GroupNumber = 0;
            this.buttonPreviusDay.Name = "buttonPreviusDay";
            this.buttonPreviusDay.Tag = "";
            this.buttonPreviusDay.UseVisualStyleBackColor = false;
            this.buttonPreviusDay.Click += new System.EventHandler(this.buttonPreviusDay_Click);
            // 
            // buttonTimeAny
            // 
            this.buttonTimeAny.BackColor = System.Drawing.Color.PowderBlue;
            this.buttonTimeAny.CheckedColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.buttonTimeAny, "buttonTimeAny");
            this.buttonTimeAny.GroupNumber = 1;
            this.buttonTimeAny.Name = "buttonTimeAny";
            this.buttonTimeAny.Tag = "";
            this.buttonTimeAny.UseVisualStyleBackColor = false;
            this.buttonTimeAny.Click += new System.EventHandler(this.buttonTimeAny_Click);
            // 
            // buttonTimeToday
            // 
            this.buttonTimeToday.BackColor = System.Drawing.Color.PowderBlue;
            this.buttonTimeToday.CheckedColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.buttonTimeToday, "buttonTimeToday");
            this.buttonTimeToday.GroupNumber = 1;
            this.buttonTimeToday.Name = "buttonTimeToday";
            this.buttonTimeToday.Tag = "";
            this.buttonTimeToday.UseVisualStyleBackColor = false;
            this.buttonTimeToday.Click += new System.EventHandler(this.buttonTimeToday_Click);
            // 
            // buttonTimeMonth
            // 
            this.buttonTimeMonth.BackColor = System.Drawing.Color.PowderBlue;
            this.buttonTimeMonth.CheckedColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.buttonTimeMonth, "buttonTimeMonth");
            this.buttonTimeMonth.GroupNumber = 1;
            this.buttonTimeMonth.Name = "buttonTimeMonth";
            this.buttonTimeMonth.Tag = "";
            this.buttonTimeMonth.UseVisualStyleBackColor = false;
            this.buttonTimeMonth.Click += new System.EventHandler(this.buttonTimeMonth_Click);
            // 
            // buttonTimeWeek
            // 
            this.buttonTimeWeek.BackColor = System.Drawing.Color.PowderBlue;
            this.buttonTimeWeek.CheckedColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.buttonTimeWeek, "buttonTimeWeek");
            this.buttonTimeWeek.GroupNumber = 1;
            this.buttonTimeWeek.Name = "buttonTimeWeek";
            this.buttonTimeWeek.Tag = "";
            this.buttonTimeWeek.UseVisualStyleBackColor = false;
            this.buttonTimeWeek.Click += new System.EventHandler(this.buttonTimeWeek_Click);
            // 
            // panelSearchControls
            // 
            this.panelSearchControls.Controls.Add(this.panelSearch);
            this.panelSearchControls.Controls.Add(this.panelDateSelection);
            resources.ApplyResources(this.panelSearchControls, "panelSearchControls");
            this.panelSearchControls.Name = "panelSearchControls";
            // 
            // richTextBox
            // 
            resources.ApplyResources(this.richTextBox, "richTextBox");
            this.richTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.richTextBox.DetectUrls = false;
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.ShortcutsEnabled = false;
            this.richTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBox_MouseUp);
            this.richTextBox.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);
            this.richTextBox.Enter += new System.EventHandler(this.richTextBox_Enter);
            this.richTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.richTextBox_MouseMove);
            this.richTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBox_MouseDown);
            // 
            // panelProgress
            // 
            this.panelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgress.Controls.Add(this.buttonCancel);
            this.panelProgress.Controls.Add(this.pictureBoxProgress);
            this.panelProgress.Controls.Add(this.labelProgress);
            resources.ApplyResources(this.panelProgress, "panelProgress");
            this.panelProgress.Name = "panelProgress";
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonCancel.CheckedColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.GroupNumber = 1;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Tag = "";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // pictureBoxProgress
            // 
            resources.ApplyResources(this.pictureBoxProgress, "pictureBoxProgress");
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.TabStop = false;
            // 
            // labelProgress
            // 
            resources.ApplyResources(this.labelProgress, "labelProgress");
            this.labelProgress.Name = "labelProgress";
            // 
            // labelFoundCount
            // 
            resources.ApplyResources(this.labelFoundCount, "labelFoundCount");
            this.labelFoundCount.Name = "labelFoundCount";
            // 
            // richTextBoxScrollBar
            // 
            resources.ApplyResources(this.richTextBoxScrollBar, "richTextBoxScrollBar");
            this.richTextBoxScrollBar.LargeChange = 20;
            this.richTextBoxScrollBar.Maximum = 40;
            this.richTextBoxScrollBar.Name = "richTextBoxScrollBar";
            this.richTextBoxScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.richTextBoxScrollBar_Scroll);
            // 
            // autoScrollTimer
            // 
            this.autoScrollTimer.Interval = 50;
            this.autoScrollTimer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // progressPanelTimer
            // 
            this.progressPanelTimer.Interval = 1000;
            this.progressPanelTimer.Tick += new System.EventHandler(this.progressPanelTimer_Tick);
            // 
            // pictureBoxProgressHighligting
            // 
            resources.ApplyResources(this.pictureBoxProgressHighligting, "pictureBoxProgressHighligting");
            this.pictureBoxProgressHighligting.Name = "pictureBoxProgressHighligting";
            this.pictureBoxProgressHighligting.TabStop = false;
            // 
            // buttonPrev
            // 
            resources.ApplyResources(this.buttonPrev, "buttonPrev");
            this.buttonPrev.BackColor = System.Drawing.Color.Beige;
            this.buttonPrev.CheckedColor = System.Drawing.Color.Empty;
            this.buttonPrev.GroupNumber = 0;
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Tag = "";
            this.buttonPrev.UseVisualStyleBackColor = false;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonFontDec
            // 
            resources.ApplyResources(this.buttonFontDec, "buttonFontDec");
            this.buttonFontDec.BackColor = System.Drawing.Color.Beige;
            this.buttonFontDec.CheckedColor = System.Drawing.Color.Empty;
            this.buttonFontDec.GroupNumber = 0;
            this.buttonFontDec.Name = "buttonFontDec";
            this.buttonFontDec.Tag = "";
            this.buttonFontDec.UseVisualStyleBackColor = false;
            this.buttonFontDec.Click += new System.EventHandler(this.buttonFontDec_Click);
            // 
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.BackColor = System.Drawing.Color.Beige;
            this.buttonNext.CheckedColor = System.Drawing.Color.Empty;
            this.buttonNext.GroupNumber = 0;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Tag = "";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonFontInc
            // 
            resources.ApplyResources(this.buttonFontInc, "buttonFontInc");
            this.buttonFontInc.BackColor = System.Drawing.Color.Beige;
            this.buttonFontInc.CheckedColor = System.Drawing.Color.Empty;
            this.buttonFontInc.GroupNumber = 0;
            this.buttonFontInc.Name = "buttonFontInc";
            this.buttonFontInc.Tag = "";
            this.buttonFontInc.UseVisualStyleBackColor = false;
            this.buttonFontInc.Click += new System.EventHandler(this.buttonFontInc_Click);
            // 
            // keyboardControl
            // 
            this.keyboardControl.CloseCurrentPageButtonVisible = false;
            resources.ApplyResources(this.keyboardControl, "keyboardControl");
            this.keyboardControl.Name = "keyboardControl";
            this.keyboardControl.NewLineButtonVisible = false;
            this.keyboardControl.Returning += new System.EventHandler(this.keyboardControl_Returning);
            // 
            // TouchMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.pictureBoxProgressHighligting);
            this.Controls.Add(this.richTextBoxScrollBar);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.buttonFontDec);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonFontInc);
            this.Controls.Add(this.panelSearchControls);
            this.Controls.Add(this.keyboardControl);
            this.Controls.Add(this.listViewFiles);
            this.Controls.Add(this.labelFoundCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TouchMainForm";
            this.Load += new System.EventHandler(this.TouchMainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TouchMainForm_FormClosing);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panelDateSelection.ResumeLayout(false);
            this.panelSearchControls.ResumeLayout(false);
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressHighligting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
