namespace QUAVABEX.WelteNor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CrystalDecisions.Windows.Forms;

    public partial class WelteNorMainForm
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

        #region Windows Form Designer generated code

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer;
        private System.Windows.Forms.StatusStrip statusStripMainFrm;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxReports;
        private System.Windows.Forms.ToolStripLabel toolStripLabelReports;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportWord;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportPDF;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportHTML;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonMail;
        private System.Windows.Forms.ToolStripMenuItem pDFAttachmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelAttachmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wordAttachmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpenResultFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportRpt;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelteNorMainForm));
            this.crystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.statusStripMainFrm = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpenResultFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportRpt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelReports = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxReports = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelExport = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonExportExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportWord = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportPDF = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportHTML = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonMail = new System.Windows.Forms.ToolStripSplitButton();
            this.pDFAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wordAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.statusStripMainFrm.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalReportViewer
            // 
            this.crystalReportViewer.ActiveViewIndex = -1;
            this.crystalReportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer.Location = new System.Drawing.Point(0, 28);
            this.crystalReportViewer.Name = "crystalReportViewer";
            this.crystalReportViewer.SelectionFormula = "";
            this.crystalReportViewer.ShowCloseButton = false;
            this.crystalReportViewer.ShowExportButton = false;
            this.crystalReportViewer.ShowGroupTreeButton = false;
            this.crystalReportViewer.ShowLogo = false;
            this.crystalReportViewer.ShowParameterPanelButton = false;
            this.crystalReportViewer.ShowRefreshButton = false;
            this.crystalReportViewer.Size = new System.Drawing.Size(799, 538);
            this.crystalReportViewer.TabIndex = 0;
            this.crystalReportViewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.crystalReportViewer.ViewTimeSelectionFormula = "";
            // 
            // statusStripMainFrm
            // 
            this.statusStripMainFrm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStripMainFrm.Location = new System.Drawing.Point(0, 544);
            this.statusStripMainFrm.Name = "statusStripMainFrm";
            this.statusStripMainFrm.Size = new System.Drawing.Size(799, 22);
            this.statusStripMainFrm.TabIndex = 1;
            this.statusStripMainFrm.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpenResultFile,
            this.toolStripButtonExportRpt,
            this.toolStripSeparator2,
            this.toolStripLabelReports,
            this.toolStripComboBoxReports,
            this.toolStripSeparator1,
            this.toolStripLabelExport,
            this.toolStripButtonExportExcel,
            this.toolStripButtonExportWord,
            this.toolStripButtonExportPDF,
            this.toolStripButtonExportHTML,
            this.toolStripSplitButtonMail,
            this.toolStripButtonHelp});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(799, 25);
            this.toolBar.TabIndex = 2;
            this.toolBar.Text = "toolStrip1";
            // 
            // toolStripButtonOpenResultFile
            // 
            this.toolStripButtonOpenResultFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpenResultFile.Image = global::WelteNor.Properties.Resources.openfolderHS;
            this.toolStripButtonOpenResultFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpenResultFile.Name = "toolStripButtonOpenResultFile";
            this.toolStripButtonOpenResultFile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpenResultFile.ToolTipText = "Open Result File";
            this.toolStripButtonOpenResultFile.Click += new System.EventHandler(this.toolStripButtonOpenResultFile_Click);
            // 
            // toolStripButtonExportRpt
            // 
            this.toolStripButtonExportRpt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportRpt.Image = global::WelteNor.Properties.Resources.saveHS;
            this.toolStripButtonExportRpt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportRpt.Name = "toolStripButtonExportRpt";
            this.toolStripButtonExportRpt.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExportRpt.ToolTipText = "Save to Report (*.rpt)";
            this.toolStripButtonExportRpt.Click += new System.EventHandler(this.toolStripButtonExportRpt_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelReports
            // 
            this.toolStripLabelReports.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelReports.Name = "toolStripLabelReports";
            this.toolStripLabelReports.Size = new System.Drawing.Size(105, 22);
            this.toolStripLabelReports.Text = "Report Template:";
            // 
            // toolStripComboBoxReports
            // 
            this.toolStripComboBoxReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxReports.Name = "toolStripComboBoxReports";
            this.toolStripComboBoxReports.Size = new System.Drawing.Size(350, 25);
            this.toolStripComboBoxReports.ToolTipText = "Select Report Template.";
            this.toolStripComboBoxReports.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxReports_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelExport
            // 
            this.toolStripLabelExport.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelExport.Name = "toolStripLabelExport";
            this.toolStripLabelExport.Size = new System.Drawing.Size(47, 22);
            this.toolStripLabelExport.Text = "Export:";
            // 
            // toolStripButtonExportExcel
            // 
            this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportExcel.Image = global::WelteNor.Properties.Resources.excel_icon;
            this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
            this.toolStripButtonExportExcel.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExportExcel.ToolTipText = "Export to Microsoft Excel";
            this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
            // 
            // toolStripButtonExportWord
            // 
            this.toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportWord.Image = global::WelteNor.Properties.Resources.word_icon;
            this.toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
            this.toolStripButtonExportWord.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExportWord.ToolTipText = "Export to Microsoft Word";
            this.toolStripButtonExportWord.Click += new System.EventHandler(this.toolStripButtonExportWord_Click);
            // 
            // toolStripButtonExportPDF
            // 
            this.toolStripButtonExportPDF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportPDF.Image = global::WelteNor.Properties.Resources.pdf_icon;
            this.toolStripButtonExportPDF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportPDF.Name = "toolStripButtonExportPDF";
            this.toolStripButtonExportPDF.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExportPDF.ToolTipText = "Export to PDF";
            this.toolStripButtonExportPDF.Click += new System.EventHandler(this.toolStripButtonExportPDF_Click);
            // 
            // toolStripButtonExportHTML
            // 
            this.toolStripButtonExportHTML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportHTML.Image = global::WelteNor.Properties.Resources.html_icon;
            this.toolStripButtonExportHTML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportHTML.Name = "toolStripButtonExportHTML";
            this.toolStripButtonExportHTML.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExportHTML.ToolTipText = "Export to HTML Page";
            this.toolStripButtonExportHTML.Click += new System.EventHandler(this.toolStripButtonExportHTML_Click);
            // 
            // toolStripSplitButtonMail
            // 
            this.toolStripSplitButtonMail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonMail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pDFAttachmentToolStripMenuItem,
            this.excelAttachmentToolStripMenuItem,
            this.wordAttachmentToolStripMenuItem});
            this.toolStripSplitButtonMail.Image = global::WelteNor.Properties.Resources.mail_icon;
            this.toolStripSplitButtonMail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonMail.Name = "toolStripSplitButtonMail";
            this.toolStripSplitButtonMail.Size = new System.Drawing.Size(32, 22);
            this.toolStripSplitButtonMail.ToolTipText = "Send Report by Email";
            this.toolStripSplitButtonMail.Visible = false;
            // 
            // pDFAttachmentToolStripMenuItem
            // 
            this.pDFAttachmentToolStripMenuItem.Image = global::WelteNor.Properties.Resources.pdf_icon;
            this.pDFAttachmentToolStripMenuItem.Name = "pDFAttachmentToolStripMenuItem";
            this.pDFAttachmentToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.pDFAttachmentToolStripMenuItem.Text = "PDF Attachment";
            this.pDFAttachmentToolStripMenuItem.Click += new System.EventHandler(this.pDFAttachmentToolStripMenuItem_Click);
            // 
            // excelAttachmentToolStripMenuItem
            // 
            this.excelAttachmentToolStripMenuItem.Image = global::WelteNor.Properties.Resources.excel_icon;
            this.excelAttachmentToolStripMenuItem.Name = "excelAttachmentToolStripMenuItem";
            this.excelAttachmentToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.excelAttachmentToolStripMenuItem.Text = "Excel Attachment";
            // 
            // wordAttachmentToolStripMenuItem
            // 
            this.wordAttachmentToolStripMenuItem.Image = global::WelteNor.Properties.Resources.word_icon;
            this.wordAttachmentToolStripMenuItem.Name = "wordAttachmentToolStripMenuItem";
            this.wordAttachmentToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.wordAttachmentToolStripMenuItem.Text = "Word Attachment";
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::WelteNor.Properties.Resources.questionmark_icon;            
            this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;            
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHelp.ToolTipText = "Show About Dialog";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);            
            // 
            // WelteNorMainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 566);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.statusStripMainFrm);
            this.Controls.Add(this.crystalReportViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WelteNorMainForm";
            this.Text = "Crocodile Result Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WelteNorMainForm_FormClosing);
            this.Shown += new System.EventHandler(this.WelteNorMainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.WelteNorMainForm_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ResultViewer_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ResultViewer_DragEnter);
            this.statusStripMainFrm.ResumeLayout(false);
            this.statusStripMainFrm.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
