namespace ElisaWorkstation
{
	partial class OptionsForm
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
			this.buttonBrowseDataPath = new System.Windows.Forms.Button();
			this.textBoxDataPath = new System.Windows.Forms.TextBox();
			this.labelDataPath = new System.Windows.Forms.Label();
			this.checkBoxTimeline = new System.Windows.Forms.CheckBox();
			this.buttonBrowseOverlayPath = new System.Windows.Forms.Button();
			this.textBoxOverlayPath = new System.Windows.Forms.TextBox();
			this.labelOverlayPath = new System.Windows.Forms.Label();
			this.buttonBrowseAssayPath = new System.Windows.Forms.Button();
			this.textBoxAssayPath = new System.Windows.Forms.TextBox();
			this.labelAssayPath = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// buttonBrowseDataPath
			// 
			this.buttonBrowseDataPath.Location = new System.Drawing.Point(327, 123);
			this.buttonBrowseDataPath.Name = "buttonBrowseDataPath";
			this.buttonBrowseDataPath.Size = new System.Drawing.Size(60, 23);
			this.buttonBrowseDataPath.TabIndex = 19;
			this.buttonBrowseDataPath.Text = "Browse";
			this.buttonBrowseDataPath.UseVisualStyleBackColor = true;
			this.buttonBrowseDataPath.Click += new System.EventHandler(this.buttonBrowseDataPath_Click);
			// 
			// textBoxDataPath
			// 
			this.textBoxDataPath.Location = new System.Drawing.Point(12, 126);
			this.textBoxDataPath.Name = "textBoxDataPath";
			this.textBoxDataPath.Size = new System.Drawing.Size(309, 20);
			this.textBoxDataPath.TabIndex = 18;
			// 
			// labelDataPath
			// 
			this.labelDataPath.AutoSize = true;
			this.labelDataPath.Location = new System.Drawing.Point(9, 110);
			this.labelDataPath.Name = "labelDataPath";
			this.labelDataPath.Size = new System.Drawing.Size(78, 13);
			this.labelDataPath.TabIndex = 17;
			this.labelDataPath.Text = "Data Directory:";
			// 
			// checkBoxTimeline
			// 
			this.checkBoxTimeline.AutoSize = true;
			this.checkBoxTimeline.Location = new System.Drawing.Point(12, 201);
			this.checkBoxTimeline.Name = "checkBoxTimeline";
			this.checkBoxTimeline.Size = new System.Drawing.Size(114, 17);
			this.checkBoxTimeline.TabIndex = 16;
			this.checkBoxTimeline.Text = "Show Timeline Bar";
			this.checkBoxTimeline.UseVisualStyleBackColor = true;
			// 
			// buttonBrowseOverlayPath
			// 
			this.buttonBrowseOverlayPath.Location = new System.Drawing.Point(327, 75);
			this.buttonBrowseOverlayPath.Name = "buttonBrowseOverlayPath";
			this.buttonBrowseOverlayPath.Size = new System.Drawing.Size(60, 23);
			this.buttonBrowseOverlayPath.TabIndex = 15;
			this.buttonBrowseOverlayPath.Text = "Browse";
			this.buttonBrowseOverlayPath.UseVisualStyleBackColor = true;
			this.buttonBrowseOverlayPath.Click += new System.EventHandler(this.buttonBrowseOverlayPath_Click);
			// 
			// textBoxOverlayPath
			// 
			this.textBoxOverlayPath.Location = new System.Drawing.Point(12, 78);
			this.textBoxOverlayPath.Name = "textBoxOverlayPath";
			this.textBoxOverlayPath.Size = new System.Drawing.Size(309, 20);
			this.textBoxOverlayPath.TabIndex = 14;
			// 
			// labelOverlayPath
			// 
			this.labelOverlayPath.AutoSize = true;
			this.labelOverlayPath.Location = new System.Drawing.Point(9, 62);
			this.labelOverlayPath.Name = "labelOverlayPath";
			this.labelOverlayPath.Size = new System.Drawing.Size(91, 13);
			this.labelOverlayPath.TabIndex = 13;
			this.labelOverlayPath.Text = "Overlay Directory:";
			// 
			// buttonBrowseAssayPath
			// 
			this.buttonBrowseAssayPath.Location = new System.Drawing.Point(327, 27);
			this.buttonBrowseAssayPath.Name = "buttonBrowseAssayPath";
			this.buttonBrowseAssayPath.Size = new System.Drawing.Size(60, 23);
			this.buttonBrowseAssayPath.TabIndex = 12;
			this.buttonBrowseAssayPath.Text = "Browse";
			this.buttonBrowseAssayPath.UseVisualStyleBackColor = true;
			this.buttonBrowseAssayPath.Click += new System.EventHandler(this.buttonBrowseAssayPath_Click);
			// 
			// textBoxAssayPath
			// 
			this.textBoxAssayPath.Location = new System.Drawing.Point(12, 30);
			this.textBoxAssayPath.Name = "textBoxAssayPath";
			this.textBoxAssayPath.Size = new System.Drawing.Size(309, 20);
			this.textBoxAssayPath.TabIndex = 11;
			// 
			// labelAssayPath
			// 
			this.labelAssayPath.AutoSize = true;
			this.labelAssayPath.Location = new System.Drawing.Point(9, 14);
			this.labelAssayPath.Name = "labelAssayPath";
			this.labelAssayPath.Size = new System.Drawing.Size(83, 13);
			this.labelAssayPath.TabIndex = 10;
			this.labelAssayPath.Text = "Assay Directory:";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(172, 262);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 20;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// OptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(404, 297);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonBrowseDataPath);
			this.Controls.Add(this.textBoxDataPath);
			this.Controls.Add(this.labelDataPath);
			this.Controls.Add(this.checkBoxTimeline);
			this.Controls.Add(this.buttonBrowseOverlayPath);
			this.Controls.Add(this.textBoxOverlayPath);
			this.Controls.Add(this.labelOverlayPath);
			this.Controls.Add(this.buttonBrowseAssayPath);
			this.Controls.Add(this.textBoxAssayPath);
			this.Controls.Add(this.labelAssayPath);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.OptionsForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonBrowseDataPath;
		private System.Windows.Forms.TextBox textBoxDataPath;
		private System.Windows.Forms.Label labelDataPath;
		private System.Windows.Forms.Button buttonBrowseAssayPath;
		private System.Windows.Forms.TextBox textBoxAssayPath;
		private System.Windows.Forms.Label labelAssayPath;
		private System.Windows.Forms.CheckBox checkBoxTimeline;
		private System.Windows.Forms.Button buttonBrowseOverlayPath;
		private System.Windows.Forms.TextBox textBoxOverlayPath;
		private System.Windows.Forms.Label labelOverlayPath;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
	}
}
