namespace GARDAREN.MELVATOR.EJViewer
{
  partial class PL_SDLabelInfoForm
  {
    private System.ComponentModel.IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PL_SDLabelInfoForm));
      this.listView1 = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.labelSDstatus = new System.Windows.Forms.Label();
      this.labelSaleReceiptRange = new System.Windows.Forms.Label();
      this.labelZreportRange = new System.Windows.Forms.Label();
      this.labelDateRange = new System.Windows.Forms.Label();
      this.labelFiscalNumber = new System.Windows.Forms.Label();
      this.labelSDnumber = new System.Windows.Forms.Label();
      this.labelSDLabel = new System.Windows.Forms.Label();
      this.sdStatusLabel = new System.Windows.Forms.Label();
      this.saleReceiptRangeLabel = new System.Windows.Forms.Label();
      this.zReportRangeLabel = new System.Windows.Forms.Label();
      this.dateRangeLabel = new System.Windows.Forms.Label();
      this.fiscalNumberLabel = new System.Windows.Forms.Label();
      this.sdNumberLabel = new System.Windows.Forms.Label();
      this.SDlabelLabel = new System.Windows.Forms.Label();
      this.labelDateRange2 = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // listView1
      // 
      resources.ApplyResources(this.listView1, "listView1");
      this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
      this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            new System.Windows.Forms.ListViewGroup(resources.GetString("listView1.Groups")),
            new System.Windows.Forms.ListViewGroup(resources.GetString("listView1.Groups1"))});
      this.listView1.Name = "listView1";
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.listView1.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.ForeColor = System.Drawing.Color.Red;
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.ForeColor = System.Drawing.Color.Green;
      this.label2.Name = "label2";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.labelDateRange2);
      this.groupBox1.Controls.Add(this.labelSDstatus);
      this.groupBox1.Controls.Add(this.labelSaleReceiptRange);
      this.groupBox1.Controls.Add(this.labelZreportRange);
      this.groupBox1.Controls.Add(this.labelDateRange);
      this.groupBox1.Controls.Add(this.labelFiscalNumber);
      this.groupBox1.Controls.Add(this.labelSDnumber);
      this.groupBox1.Controls.Add(this.labelSDLabel);
      this.groupBox1.Controls.Add(this.sdStatusLabel);
      this.groupBox1.Controls.Add(this.saleReceiptRangeLabel);
      this.groupBox1.Controls.Add(this.zReportRangeLabel);
      this.groupBox1.Controls.Add(this.dateRangeLabel);
      this.groupBox1.Controls.Add(this.fiscalNumberLabel);
      this.groupBox1.Controls.Add(this.sdNumberLabel);
      this.groupBox1.Controls.Add(this.SDlabelLabel);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // labelSDstatus
      // 
      resources.ApplyResources(this.labelSDstatus, "labelSDstatus");
      this.labelSDstatus.Name = "labelSDstatus";
      // 
      // labelSaleReceiptRange
      // 
      resources.ApplyResources(this.labelSaleReceiptRange, "labelSaleReceiptRange");
      this.labelSaleReceiptRange.Name = "labelSaleReceiptRange";
      // 
      // labelZreportRange
      // 
      resources.ApplyResources(this.labelZreportRange, "labelZreportRange");
      this.labelZreportRange.Name = "labelZreportRange";
      // 
      // labelDateRange
      // 
      resources.ApplyResources(this.labelDateRange, "labelDateRange");
      this.labelDateRange.Name = "labelDateRange";
      // 
      // labelFiscalNumber
      // 
      resources.ApplyResources(this.labelFiscalNumber, "labelFiscalNumber");
      this.labelFiscalNumber.Name = "labelFiscalNumber";
      // 
      // labelSDnumber
      // 
      resources.ApplyResources(this.labelSDnumber, "labelSDnumber");
      this.labelSDnumber.Name = "labelSDnumber";
      // 
      // labelSDLabel
      // 
      resources.ApplyResources(this.labelSDLabel, "labelSDLabel");
      this.labelSDLabel.Name = "labelSDLabel";
      // 
      // sdStatusLabel
      // 
      resources.ApplyResources(this.sdStatusLabel, "sdStatusLabel");
      this.sdStatusLabel.Name = "sdStatusLabel";
      // 
      // saleReceiptRangeLabel
      // 
      resources.ApplyResources(this.saleReceiptRangeLabel, "saleReceiptRangeLabel");
      this.saleReceiptRangeLabel.Name = "saleReceiptRangeLabel";
      // 
      // zReportRangeLabel
      // 
      resources.ApplyResources(this.zReportRangeLabel, "zReportRangeLabel");
      this.zReportRangeLabel.Name = "zReportRangeLabel";
      // 
      // dateRangeLabel
      // 
      resources.ApplyResources(this.dateRangeLabel, "dateRangeLabel");
      this.dateRangeLabel.Name = "dateRangeLabel";
      // 
      // fiscalNumberLabel
      // 
      resources.ApplyResources(this.fiscalNumberLabel, "fiscalNumberLabel");
      this.fiscalNumberLabel.Name = "fiscalNumberLabel";
      // 
      // sdNumberLabel
      // 
      resources.ApplyResources(this.sdNumberLabel, "sdNumberLabel");
      this.sdNumberLabel.Name = "sdNumberLabel";
      // 
      // SDlabelLabel
      // 
      resources.ApplyResources(this.SDlabelLabel, "SDlabelLabel");
      this.SDlabelLabel.Name = "SDlabelLabel";
      // 
      // labelDateRange2
      // 
      resources.ApplyResources(this.labelDateRange2, "labelDateRange2");
      this.labelDateRange2.Name = "labelDateRange2";
      // 
      // groupBox2
      // 
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Controls.Add(this.treeView1);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // treeView1
      // 
      resources.ApplyResources(this.treeView1, "treeView1");
      this.treeView1.Name = "treeView1";
      // 
      // PL_SDLabelInfoForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.listView1);
      this.MinimizeBox = false;
      this.Name = "PL_SDLabelInfoForm";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.ListView listView1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label sdNumberLabel;
    private System.Windows.Forms.Label SDlabelLabel;
    private System.Windows.Forms.Label dateRangeLabel;
    private System.Windows.Forms.Label fiscalNumberLabel;
    private System.Windows.Forms.Label saleReceiptRangeLabel;
    private System.Windows.Forms.Label zReportRangeLabel;
    private System.Windows.Forms.Label labelSDstatus;
    private System.Windows.Forms.Label labelSaleReceiptRange;
    private System.Windows.Forms.Label labelZreportRange;
    private System.Windows.Forms.Label labelDateRange;
    private System.Windows.Forms.Label labelFiscalNumber;
    private System.Windows.Forms.Label labelSDnumber;
    private System.Windows.Forms.Label labelSDLabel;
    private System.Windows.Forms.Label sdStatusLabel;
    private System.Windows.Forms.Label labelDateRange2;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.TreeView treeView1;
  }
}
