/*
 * Lists the files in the GrassTrack/CSV folder under the user's application data as sorted,
 * trimmed names. It previews the selected file with commas shown as tabs and writes the file's
 * unchanged text to a path chosen in a save dialog. Selecting an item sets currentSelectedFileName
 * and currentSelectedFileData, which exporting and GetFileName_DateTime then read. The caller must
 * set PFORM, because closing the window re-enables it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;

namespace GrassTrack
{
	public class ExportSpreadsheetWindow : Form
	{
		public Form PFORM;
		public string[] CSVFilenames;

		// Name of our current selected file
		private string currentSelectedFileName = "";
		// Data within current selected file
		private string currentSelectedFileData = "";

		/// <summary>
		/// Looks for GMP, GM2 and GM1, in that order, in the selected item's text. With no
		/// selection the index lookup throws and the exception is swallowed; both that case and a
		/// name with no marker give null.
		/// </summary>
		private GrassMasterVersion? SelectedFile_GM_type() {
			try {
				if (listView_CSVFiles.SelectedItems[0].Text.Contains("GMP")) {
					return GrassMasterVersion.PRO;
				}
				else if (listView_CSVFiles.SelectedItems[0].Text.Contains("GM2")) {
					return GrassMasterVersion.TWO;
				}
				else if (listView_CSVFiles.SelectedItems[0].Text.Contains("GM1")) {
					return GrassMasterVersion.ONE;
				}
			}
			catch { }
			return null;
		}

		/// <summary>
		/// The file list is read here, so the CSV folder must already exist when the window is
		/// built.
		/// </summary>
		public ExportSpreadsheetWindow()
		{
			InitializeComponent();
			this.exportExcelPreviewBox.SelectionProtected = true;
			LoadCSVFileNames_into_ListView();
		}

		private string GetCSVDirectory()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GrassTrack/CSV/");
		}

		private void LoadCSVFileNames_into_ListView()
		{
			listView_CSVFiles.Items.Clear();
			CSVFilenames = Directory.GetFiles(GetCSVDirectory(), "*", SearchOption.TopDirectoryOnly);

			// Further split the string to retrieve only the timestamp
			for (int c = 0; c < CSVFilenames.Length; c++)
			{
				// Keeps the last 28 characters of the full path, swaps each # for seven spaces for
				// display, and cuts from the first dot to drop the extension.
				string listItemText = CSVFilenames[c].Remove(0, CSVFilenames[c].Length - 28); // length of filename with extensin
				listItemText = listItemText.Replace("#", "       ");
				int extensionIndex = listItemText.IndexOf('.');
				listItemText = listItemText.Remove(extensionIndex);
				listView_CSVFiles.Items.Add(listItemText);
			}
		}

		/// <summary>
		/// Re-enables PFORM, so that field must be set before the window can close.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			PFORM.Enabled = true;
		}

		private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Writes the text saved when the file was selected, overwriting any file already at
			// that path.
			File.WriteAllText(saveFileDialog.FileName, currentSelectedFileData);
			MessageBox.Show("Data was saved successfully at: " + saveFileDialog.FileName);
		}

		private void b_exportSelected_Click(object sender, EventArgs e)
		{
			// Export needs exactly one selected file; the data written is whatever the most recent
			// selection loaded.
			if (listView_CSVFiles.SelectedItems.Count == 1)
			{
				saveFileDialog.Filter = "CSV Spreadsheet (.csv)|*.csv";
				saveFileDialog.Title = "Export data to spreadsheet";
				saveFileDialog.InitialDirectory = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
				saveFileDialog.RestoreDirectory = false;
				saveFileDialog.ShowDialog();
			}
			else
			{
				MessageBox.Show("No data selected. Please select a data file from the list and try again.");
			}
		}

		private void b_cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void listView_CSVFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			exportExcelPreviewBox.Text = "";
			var item = listView_CSVFiles.SelectedItems;

			if (item.Count > 0)
			{
				currentSelectedFileName = item[0].Text;

				// Reverses the display mapping by turning seven spaces back into #, so the name
				// plus the .csv added below matches the file on disk.
				currentSelectedFileName = currentSelectedFileName.Replace("       ", "#");
				saveFileDialog.FileName = currentSelectedFileName;
				currentSelectedFileName += ".csv";

				// Joins the path by plain concatenation, which relies on GetCSVDirectory ending
				// with a slash.
				exportExcelPreviewBox.LoadFile(GetCSVDirectory() + currentSelectedFileName, RichTextBoxStreamType.PlainText);

				// The raw comma-separated text is saved before the tab swap below, so export
				// writes real CSV while the preview shows columns.
				currentSelectedFileData = exportExcelPreviewBox.Text;

				exportExcelPreviewBox.Text = exportExcelPreviewBox.Text.Replace(',', '\t');
			}
		}

		/// <summary>
		/// Returns the date and time that is extracted from the name of the CSV file
		/// that is currently selected. (The "lastest" file)
		/// </summary>
		/// <returns>String of the date and time of the selected file</returns>
		public string GetFileName_DateTime()
		{
			// Needs a selection first, since it reads currentSelectedFileName. It drops the first
			// six characters, turns # into _, removes .csv and splits on _. It then joins pieces 1
			// and 2 with a colon and pieces 3, 4 and 5 with slashes. A name that yields fewer than
			// six pieces throws IndexOutOfRangeException.
			string[] split = currentSelectedFileName.Remove(0, 6).Replace('#','_').Replace(".csv","").Split(new Char[]{'_'});

			return split[1] + ":" + split[2] + "  " + split[3] + "/" + split[4] + "/" + split[5];
		}

		#region Designer
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button b_cancel;
		private System.Windows.Forms.ListView listView_CSVFiles;
		private System.Windows.Forms.ColumnHeader timeColumn;
		private System.Windows.Forms.Button b_exportSelected;
		private RichTextBoxViewOnly exportExcelPreviewBox;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.StatusStrip statusStrip1;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSpreadsheetWindow));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.exportExcelPreviewBox = new RichTextBoxViewOnly();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.b_cancel = new System.Windows.Forms.Button();
			this.listView_CSVFiles = new System.Windows.Forms.ListView();
			this.timeColumn = new System.Windows.Forms.ColumnHeader();
			this.b_exportSelected = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.exportExcelPreviewBox);
			this.groupBox1.Location = new System.Drawing.Point(276, 9);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(547, 492);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Data Preview";
			// 
			// exportExcelPreviewBox
			// 
			this.exportExcelPreviewBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.exportExcelPreviewBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.exportExcelPreviewBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.exportExcelPreviewBox.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.exportExcelPreviewBox.Location = new System.Drawing.Point(10, 19);
			this.exportExcelPreviewBox.Margin = new System.Windows.Forms.Padding(8);
			this.exportExcelPreviewBox.Name = "exportExcelPreviewBox";
			this.exportExcelPreviewBox.ReadOnly = true;
			this.exportExcelPreviewBox.ShortcutsEnabled = false;
			this.exportExcelPreviewBox.Size = new System.Drawing.Size(527, 463);
			this.exportExcelPreviewBox.TabIndex = 2;
			this.exportExcelPreviewBox.Text = "";
			this.exportExcelPreviewBox.WordWrap = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.b_cancel);
			this.groupBox2.Controls.Add(this.listView_CSVFiles);
			this.groupBox2.Controls.Add(this.b_exportSelected);
			this.groupBox2.Location = new System.Drawing.Point(9, 9);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox2.Size = new System.Drawing.Size(259, 492);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Data Entry";
			// 
			// b_cancel
			// 
			this.b_cancel.Location = new System.Drawing.Point(162, 19);
			this.b_cancel.Margin = new System.Windows.Forms.Padding(2);
			this.b_cancel.Name = "b_cancel";
			this.b_cancel.Size = new System.Drawing.Size(87, 30);
			this.b_cancel.TabIndex = 2;
			this.b_cancel.Text = "Cancel";
			this.b_cancel.UseVisualStyleBackColor = true;
			this.b_cancel.Click += new System.EventHandler(this.b_cancel_Click);
			// 
			// listView_CSVFiles
			// 
			this.listView_CSVFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.listView_CSVFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listView_CSVFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.timeColumn});
			this.listView_CSVFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView_CSVFiles.Location = new System.Drawing.Point(10, 59);
			this.listView_CSVFiles.Margin = new System.Windows.Forms.Padding(8);
			this.listView_CSVFiles.MultiSelect = false;
			this.listView_CSVFiles.Name = "listView_CSVFiles";
			this.listView_CSVFiles.ShowGroups = false;
			this.listView_CSVFiles.Size = new System.Drawing.Size(239, 421);
			this.listView_CSVFiles.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView_CSVFiles.TabIndex = 1;
			this.listView_CSVFiles.UseCompatibleStateImageBehavior = false;
			this.listView_CSVFiles.View = System.Windows.Forms.View.Details;
			this.listView_CSVFiles.SelectedIndexChanged += new System.EventHandler(this.listView_CSVFiles_SelectedIndexChanged);
			// 
			// timeColumn
			// 
			this.timeColumn.Text = "Time";
			this.timeColumn.Width = 220;
			// 
			// b_exportSelected
			// 
			this.b_exportSelected.Location = new System.Drawing.Point(10, 19);
			this.b_exportSelected.Margin = new System.Windows.Forms.Padding(2);
			this.b_exportSelected.Name = "b_exportSelected";
			this.b_exportSelected.Size = new System.Drawing.Size(148, 30);
			this.b_exportSelected.TabIndex = 0;
			this.b_exportSelected.Text = "Export selected";
			this.b_exportSelected.UseVisualStyleBackColor = true;
			this.b_exportSelected.Click += new System.EventHandler(this.b_exportSelected_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 510);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(834, 22);
			this.statusStrip1.TabIndex = 4;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// ExportSpreadsheetWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(834, 532);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MinimumSize = new System.Drawing.Size(850, 570);
			this.Name = "ExportSpreadsheetWindow";
			this.Text = "Export to spreadsheet";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
