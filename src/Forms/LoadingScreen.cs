/*
 * Polls shared static fields on GT_Manager from a timer that the designer enables at 100 ms. Each
 * tick copies splashStatus into the label docked at the bottom of the borderless window, which is
 * sized to the splash image, and the window closes once StartupComplete is true.
 */
using System;
using System.Windows.Forms;

namespace GrassTrack.Forms
{
    /// <summary>
    /// The splash screen that SplashForm runs on its own thread while GrassTrackForm is built. It
    /// shows GT_Manager.splashStatus and closes itself once GT_Manager.StartupComplete is set, before
    /// the update checks show their dialogs.
    /// </summary>
    public class LoadingScreen : Form
    {
        public LoadingScreen()
        {
            InitializeComponent();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            l_status.Text = GT_Manager.splashStatus;
            if (GT_Manager.StartupComplete)
            {
                // The timer is stopped before Close, so no later tick reads the status or calls
                // Close again while the form shuts down.
                timer.Stop();
                Close();
            }
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label l_status;
        private System.Windows.Forms.Timer timer;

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
            this.components = new System.ComponentModel.Container();
            this.l_status = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // l_status
            // 
            this.l_status.BackColor = System.Drawing.Color.Transparent;
            this.l_status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.l_status.Name = "l_status";
            this.l_status.Size = new System.Drawing.Size(480, 24);
            this.l_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 100;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // LoadingScreen
            // 
            this.BackgroundImage = global::GrassTrack.Properties.Resources.splash;
            this.ClientSize = this.BackgroundImage.Size;
            this.Controls.Add(this.l_status);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LoadingScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GrassTrack";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
