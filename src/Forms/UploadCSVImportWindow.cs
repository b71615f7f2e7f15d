using System;
using System.Windows.Forms;
using GrassTrack.Paddock_Classes;
using GrassTrack.Properties;

namespace GrassTrack.Forms
{
    /// <summary>
    /// The Upload tab's "Import from CSV" window. It lists the stored GrassMaster PRO farm walks and
    /// adds an upload row for each paddock of the chosen walk that has a name or an area. The caller
    /// sets PFORM and disables it; closing enables it again.
    /// </summary>
    public class UploadCSVImportWindow : Form
    {
        public Form PFORM;

        public UploadCSVImportWindow()
        {
            InitializeComponent();
            // The Upload tab is shown only for the PRO, so the walk list holds the PRO walks, in the
            // same order as the list box items.
            foreach (FarmWalk farmWalk in FarmWalkManager.FarmWalks)
            {
                listBox_farmWalks.Items.Add(farmWalk.DateTime);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            PFORM.Enabled = true;
        }

        private void b_import_Click(object sender, EventArgs e)
        {
            if (listBox_farmWalks.SelectedIndex < 0)
            {
                MessageBox.Show("No farm walk selected. Please select a farm walk from the list and try again.", "Error");
                return;
            }

            FarmWalk farmWalk = FarmWalkManager.FarmWalks[listBox_farmWalks.SelectedIndex];
            farmWalk.Load();
            foreach (Paddock_GM_PRO paddock in farmWalk.Paddocks)
            {
                if (paddock == null || (string.IsNullOrWhiteSpace(paddock.name) && paddock.area_ha == 0))
                {
                    continue;
                }
                // The area goes in the units chosen on the Options tab, as the grid's area column shows.
                float area = Settings.Default.Units == UnitsType.kg_ha ? paddock.area_ha : paddock.area_ac;
                DataGridManager.CreateNewUploadDataRow(paddock.PaddockNumber, paddock.name.Trim(), area, paddock.grassType);
            }
            Close();
        }

        private void b_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Designer
        private System.Windows.Forms.ListBox listBox_farmWalks;
        private System.Windows.Forms.Button b_import;
        private System.Windows.Forms.Button b_cancel;

        private void InitializeComponent()
        {
            this.listBox_farmWalks = new System.Windows.Forms.ListBox();
            this.b_import = new System.Windows.Forms.Button();
            this.b_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_farmWalks
            // 
            this.listBox_farmWalks.Location = new System.Drawing.Point(10, 10);
            this.listBox_farmWalks.Name = "listBox_farmWalks";
            this.listBox_farmWalks.Size = new System.Drawing.Size(260, 300);
            // 
            // b_import
            // 
            this.b_import.Location = new System.Drawing.Point(10, 320);
            this.b_import.Name = "b_import";
            this.b_import.Size = new System.Drawing.Size(126, 30);
            this.b_import.Text = "Import paddocks";
            this.b_import.UseVisualStyleBackColor = true;
            this.b_import.Click += new System.EventHandler(this.b_import_Click);
            // 
            // b_cancel
            // 
            this.b_cancel.Location = new System.Drawing.Point(183, 320);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(87, 30);
            this.b_cancel.Text = "Cancel";
            this.b_cancel.UseVisualStyleBackColor = true;
            this.b_cancel.Click += new System.EventHandler(this.b_cancel_Click);
            // 
            // UploadCSVImportWindow
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(280, 360);
            this.Controls.Add(this.listBox_farmWalks);
            this.Controls.Add(this.b_import);
            this.Controls.Add(this.b_cancel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UploadCSVImportWindow";
            this.Text = "Import paddocks from a farm walk";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
