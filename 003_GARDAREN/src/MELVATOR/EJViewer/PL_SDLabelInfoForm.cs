/*
 * Builds a read-only summary of an SD card check. The list view puts each file path into a pass or
 * fail group according to its Verified flag. The tree gets one node per earlier SD card row, and
 * the group box labels show the newest row. Report and receipt ranges are chained across rows, so
 * each one starts one past the previous row's last number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Common;

namespace GARDAREN.MELVATOR.EJViewer
{
  public partial class PL_SDLabelInfoForm : Form
  {
    public PL_SDLabelInfoForm()
    {
      InitializeComponent();
    }

    public PL_SDLabelInfoForm(
                bool completed,
                List<SdFileInfo> files,
                SdCardReceiptsIndexFile sdCardReceipts,
                FisMemIdIndexFile fisMemId
                )
    {
      InitializeComponent();

      label1.Visible = !completed;
      label2.Visible = completed;

      ListView lv = this.listView1;
      // Group indices follow the order the groups are added in InitializeComponent: index 0
      // collects unverified files and index 1 verified ones.
      ListViewGroup successGroup = lv.Groups[1];
      ListViewGroup failGroup = lv.Groups[0];
      ListViewItem item;
      foreach (SdFileInfo file in files)
      {
        item = new ListViewItem(file.filePath, file.Verified ? successGroup : failGroup);

        lv.Items.Add(item);
      }

      // If either index is missing or there are no rows, only the file list and the status label
      // are filled.
      if (sdCardReceipts != null && fisMemId != null && sdCardReceipts.Data.Length > 0)
      {
        int zNo = 1;
        int rcpNo = 1;

        // Every row except the last becomes a tree node; the last row fills the group box labels
        // instead.
        for (int i = 0; i < sdCardReceipts.Data.Length-1; i++)
        {
            SdCardReceiptsIndexFile.DataObject row = sdCardReceipts.Data[i];

            var sdLabel = $"{fisMemId.FisMemIdNum}{row.SdCardNo:000}";
            var mainNode = new TreeNode(sdLabel);
            mainNode.Nodes.Add(SDlabelLabel.Text + " " + sdLabel);
            mainNode.Nodes.Add(sdNumberLabel.Text + " " + row.SdCardNo);
            // A close time equal to DateTime.MinValue marks the card as still open, and its
            // close-date line is left blank.
            mainNode.Nodes.Add(sdStatusLabel.Text + " " + (row.SDcloseDateTime == DateTime.MinValue ? Strings.Open: Strings.Closed));
            mainNode.Nodes.Add(fiscalNumberLabel.Text + " " + fisMemId.FisMemId + " " + fisMemId.FisMemIdNum);
            mainNode.Nodes.Add(dateRangeLabel.Text);
            mainNode.Nodes.Add("        " + row.SDopenDateTime.AddYears(2000));
            mainNode.Nodes.Add("        " + (row.SDcloseDateTime == DateTime.MinValue ? "": row.SDcloseDateTime.AddYears(2000).ToString()));
            mainNode.Nodes.Add(zReportRangeLabel.Text + " " + (row.LastZReportNo>0 ? $"{zNo} - {row.LastZReportNo}" : "-"));
            mainNode.Nodes.Add(saleReceiptRangeLabel.Text + " " + (row.LastReceiptNo > 0 ? $"{rcpNo} - {row.LastReceiptNo}" : "-"));

            // Example: a row ending at Z report 12 makes the next row's range start at 13, while a
            // row with 0 resets the start to 1.
            zNo = row.LastZReportNo + 1;
            rcpNo = row.LastReceiptNo + 1;

            treeView1.Nodes.Add(mainNode);
        }


        var lastRow = sdCardReceipts.Data[sdCardReceipts.Data.Length - 1];


        labelSDLabel.Text = $"{fisMemId.FisMemIdNum}{lastRow.SdCardNo:000}";
        labelSDnumber.Text = lastRow.SdCardNo.ToString();
        labelSDstatus.Text = lastRow.SDcloseDateTime == DateTime.MinValue ? Strings.Open : Strings.Closed;
        labelFiscalNumber.Text = fisMemId.FisMemId + " " + fisMemId.FisMemIdNum;
        labelDateRange.Text = lastRow.SDopenDateTime.AddYears(2000).ToString();
        labelDateRange2.Text = lastRow.SDcloseDateTime == DateTime.MinValue ? "" : lastRow.SDcloseDateTime.AddYears(2000).ToString();


        // With a single row both ranges start at 1; otherwise they start one past the
        // second-to-last row's numbers.
        if(sdCardReceipts.Data.Length > 1)
        {
            zNo = sdCardReceipts.Data[sdCardReceipts.Data.Length-2].LastZReportNo + 1;
            rcpNo = sdCardReceipts.Data[sdCardReceipts.Data.Length-2].LastReceiptNo + 1;
        }

        labelZreportRange.Text = lastRow.LastZReportNo > 0 ? $"{zNo} - {lastRow.LastZReportNo}" : "-";
        labelSaleReceiptRange.Text = lastRow.LastReceiptNo > 0 ? $"{rcpNo} - {lastRow.LastReceiptNo}" : "-";

      }
    }
  }
}
