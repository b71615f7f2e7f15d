/*
 * Shows the program name and the version from Settings.Default.GrassTrackVersion in a fixed dialog
 * centred on its parent; closing it by any means enables the caller's PFORM again.
 */
using System;
using System.Windows.Forms;
using GrassTrack.Properties;

namespace GrassTrack.Forms
{
    /// <summary>
    /// The Help tab's About window. The caller sets PFORM and disables it; closing enables it again.
    /// </summary>
    public class AboutWindow : Form
    {
        public Form PFORM;

        public AboutWindow()
        {
            InitializeComponent();
            l_version.Text = "Version " + Settings.Default.GrassTrackVersion;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // PFORM must be set before the window closes, since it is used here without a null
            // check.
            PFORM.Enabled = true;
        }

        private void b_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Designer
        private System.Windows.Forms.Label l_name;
        private System.Windows.Forms.Label l_version;
        private System.Windows.Forms.Button b_close;

        private void InitializeComponent()
        {
            this.l_name = new System.Windows.Forms.Label();
            this.l_version = new System.Windows.Forms.Label();
            this.b_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_name
            // 
            this.l_name.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.l_name.Location = new System.Drawing.Point(12, 12);
            this.l_name.Name = "l_name";
            this.l_name.Size = new System.Drawing.Size(296, 30);
            this.l_name.Text = "GrassTrack";
            // 
            // l_version
            // 
            this.l_version.Location = new System.Drawing.Point(12, 48);
            this.l_version.Name = "l_version";
            this.l_version.Size = new System.Drawing.Size(296, 20);
            // 
            // b_close
            // 
            this.b_close.Location = new System.Drawing.Point(221, 80);
            this.b_close.Name = "b_close";
            this.b_close.Size = new System.Drawing.Size(87, 30);
            this.b_close.Text = "Close";
            this.b_close.UseVisualStyleBackColor = true;
            this.b_close.Click += new System.EventHandler(this.b_close_Click);
            // 
            // AboutWindow
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 122);
            this.Controls.Add(this.l_name);
            this.Controls.Add(this.l_version);
            this.Controls.Add(this.b_close);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About GrassTrack";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
