/*
 * Downloads the firmware hex file into a GrassTrack folder under the user's application data and
 * hands that path to SerialManager.InstallFirmware, both inside backgroundWorker_DoWork. The
 * worker and the UI thread share only the status string and the finished flag. The worker writes
 * them, and on each 100 ms tick the timer copies status into the label and
 * Bootloader.FirmwareUpdateProgress() into the progress bar. When finished turns true, the timer
 * stops and the Close button, disabled in the designer, is enabled.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using GrassTrack.Serial_Classes;

namespace GrassTrack.Forms
{
    /// <summary>
    /// Downloads the latest GrassMaster Pro firmware from the website, from the folder that gtver.html
    /// and firmver.html are read from, and installs it through the bootloader off the UI thread, as
    /// UploadWindow runs its upload. The caller sets PFORM and disables it; closing enables it again.
    /// </summary>
    public class FirmwareWindow : Form
    {
        public Form PFORM;
        private const string FirmwareURL = "https://www.fernhill.example/GrassTrack/GMP_firmware.hex";
        private string firmwareFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GrassTrack", "GMP_firmware.hex");
        // Written by the worker, shown by the timer, since the worker thread must not touch controls.
        private string status = "Downloading firmware...";
        /// <summary>
        /// Set by the worker after a failed download or once the install returns. It stops the
        /// timer and keeps the worker from being started again.
        /// </summary>
        private bool finished = false;

        public FirmwareWindow()
        {
            InitializeComponent();
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Started from the first tick, so the window is already showing when the download begins.
            if (!backgroundWorker.IsBusy && !finished)
            {
                // The worker sets finished before it returns, so between IsBusy and finished this
                // start happens once per window.
                backgroundWorker.RunWorkerAsync();
            }
            // ProgressBar.Value throws ArgumentOutOfRangeException outside its Minimum to Maximum
            // range, which the designer leaves at 0 to 100, so the reported progress must stay
            // within it.
            progressBar.Value = Bootloader.FirmwareUpdateProgress();
            l_status.Text = status;
            if (finished)
            {
                timer.Stop();
                b_close.Enabled = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(FirmwareURL, firmwareFile);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GT: Firmware download failed: " + ex);
                status = "The firmware could not be downloaded. Please ensure you have a connection to the internet and try again.";
                finished = true;
                return;
            }

            status = "Installing firmware. Do not disconnect the GrassMaster Pro...";
            // Only a result of 0 counts as success; any other value is reported as a failed
            // update.
            if (SerialManager.InstallFirmware(firmwareFile) == 0)
            {
                status = "Firmware update complete.";
            }
            else
            {
                status = "Firmware update failed. Please check the connection to the GrassMaster Pro and try again.";
            }
            finished = true;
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
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label l_status;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button b_close;
        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.BackgroundWorker backgroundWorker;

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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.b_close = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // l_status
            // 
            this.l_status.Location = new System.Drawing.Point(12, 12);
            this.l_status.Name = "l_status";
            this.l_status.Size = new System.Drawing.Size(376, 40);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 58);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(376, 23);
            // 
            // b_close
            // 
            this.b_close.Enabled = false;
            this.b_close.Location = new System.Drawing.Point(301, 90);
            this.b_close.Name = "b_close";
            this.b_close.Size = new System.Drawing.Size(87, 30);
            this.b_close.Text = "Close";
            this.b_close.UseVisualStyleBackColor = true;
            this.b_close.Click += new System.EventHandler(this.b_close_Click);
            // 
            // timer
            // 
            this.timer.Interval = 100;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            // 
            // FirmwareWindow
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 132);
            this.Controls.Add(this.l_status);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.b_close);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareWindow";
            this.Text = "Update firmware";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
