/*
 * Lets the operator edit three folder paths and a timeline flag in a modal dialog. The public
 * fields carry values in: the Load handler copies them into the controls, and the OK handler
 * checks each folder before copying the edited values back into the same fields and closing with
 * OK. The three Browse handlers share one folder dialog, each seeding it with its own text box.
 */
using System;
using System.IO;

using System.Windows.Forms;

namespace ElisaWorkstation
{

	/*** 
	 * Description      : Handles the Change Setting functionality. 
	 **/


	public partial class OptionsForm : Form
	{
		public string mProgramPath;
		public string mAssayPath;
		public string mOverlayPath;
		public string mDataPath;
		/// <summary>
		/// Stored as text: on load only "1" checks the box, so any other value, null included,
		/// leaves it unchecked; OK writes back "1" or "0".
		/// </summary>
		public string mShowTimeline;

		public OptionsForm()
		{
			InitializeComponent();
		}

		private void InitializeFields()
		{
			textBoxAssayPath.Text = mAssayPath;
			textBoxOverlayPath.Text = mOverlayPath;
			textBoxDataPath.Text = mDataPath;

			checkBoxTimeline.Checked = mShowTimeline == "1";
		}

		private void OptionsForm_Load(object sender, EventArgs e)
		{
			InitializeFields();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Folders are checked in the order assay, overlay, data; the first missing one gets
			// the message and focus, so one click reports one problem.
			if (!Directory.Exists(textBoxAssayPath.Text))
			{
				MessageBox.Show("Directory does not exist!");
				// DialogResult stays None, so the form stays open for the operator to fix the
				// path; the dialog closes with OK only once all three folders exist.
				this.DialogResult = DialogResult.None;
				textBoxAssayPath.Focus();
				return;
			}

			if (!Directory.Exists(textBoxOverlayPath.Text))
			{
				MessageBox.Show("Directory does not exist!");
				this.DialogResult = DialogResult.None;
				textBoxOverlayPath.Focus();
				return;
			}

			if (!Directory.Exists(textBoxDataPath.Text))
			{
				MessageBox.Show("Directory does not exist!");
				this.DialogResult = DialogResult.None;
				textBoxDataPath.Focus();
				return;
			}

			// The fields change only after all three checks pass, so a rejected OK leaves their
			// earlier values intact.
			mAssayPath = textBoxAssayPath.Text;
			mOverlayPath = textBoxOverlayPath.Text;
			mDataPath = textBoxDataPath.Text;

			mShowTimeline = checkBoxTimeline.Checked ? "1" : "0";
			this.DialogResult = DialogResult.OK;

		}

		private void buttonBrowseAssayPath_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.SelectedPath = textBoxAssayPath.Text;

			// Cancel leaves the text box as it was.
			if (folderBrowserDialog.ShowDialog() == DialogResult.Cancel) return;


			textBoxAssayPath.Text = folderBrowserDialog.SelectedPath;
		}

		private void buttonBrowseOverlayPath_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.SelectedPath = textBoxOverlayPath.Text;

			if (folderBrowserDialog.ShowDialog() == DialogResult.Cancel) return;


			textBoxOverlayPath.Text = folderBrowserDialog.SelectedPath;
		}

		private void buttonBrowseDataPath_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.SelectedPath = textBoxDataPath.Text;

			if (folderBrowserDialog.ShowDialog() == DialogResult.Cancel) return;
			
			textBoxDataPath.Text = folderBrowserDialog.SelectedPath;
		}
	}
}
