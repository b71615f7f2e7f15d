/*
 * Shows progress while a background worker sends the grid's upload rows to the meter one at a time
 * through SerialManager. The constructor counts the rows and starts the timer. The first tick
 * starts the worker, and each tick turns the shared rowsUploaded and abortUpload fields into the
 * progress bar, the count text and closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GrassTrack.Serial_Classes;
using GrassTrack.Forms;

namespace GrassTrack.Forms
{
    public partial class UploadWindow : Form
    {
        /// <summary>
        /// Counted once in the constructor, while the worker re-reads the row list, converting acres
        /// to hectares only then. "Upload Complete" shows only when the worker's count reaches this
        /// number.
        /// </summary>
        int rowsToUpload;
        /// <summary>
        /// Must be set before the window closes, since every close path sets its Enabled to true.
        /// </summary>
        public Form PFORM;
        int rowsUploaded;
        bool abortUpload;
        bool uploadStarted;
        public UploadWindow()
        {
            InitializeComponent();
            rowsToUpload = DataGridManager.UploadDataGridEntriesCount();
            timer.Start();
        }

        private void b_cancel_Click(object sender, EventArgs e)
        {
            backgroundWorker1.CancelAsync();
            SerialManager.StopUpload();

            PFORM.Enabled = true;
            this.Close();
        }
        /// <summary>
        /// Runs on the UI thread every 50 ms. The worker is started here on the first tick rather
        /// than in the constructor.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            t_uploadMessage.SelectionLength = 0;
            t_status.SelectionLength = 0;
            if (uploadStarted == false)
            {
                uploadStarted = true;
                backgroundWorker1.RunWorkerAsync();
            }

            if (rowsToUpload > 0)
            {
                // The guard stops a division by zero when there are no rows. For example, 3 of 8
                // rows gives 37.5, truncated to 37.
                statusBar.Value = (int)(((float)rowsUploaded / rowsToUpload) * 100);
            }
            t_status.Text = rowsUploaded + "/" + rowsToUpload;
            // With zero rows the counts are equal at once, so the first tick already shows
            // completion.
            if (rowsUploaded == rowsToUpload)
            {
                t_uploadMessage.Text = "Upload Complete";
                b_cancel.Text = "Close";
            }
            if (abortUpload == true)
            {
                this.Close();
            }
        } 

        /// <summary>
        /// Runs for every close, whether from Cancel, an aborted upload or the window frame, so the
        /// upload is stopped and PFORM re-enabled each time.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            backgroundWorker1.CancelAsync();
            SerialManager.StopUpload();
            PFORM.Enabled = true;
        }

        private void UploadStatusDialog_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs off the UI thread and writes only rowsUploaded and abortUpload, which the timer
        /// reads. A cancel mid-loop returns before the StopUpload at the end, but the paths that
        /// cancel already call it.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (backgroundWorker1.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            SerialManager.StartUpload();
            Console.WriteLine("GT: UPLOAD STARTED");
            
            //grab the paddocks to upload
            foreach (DataGridViewRow uploadRow in DataGridManager.DataRowsToUpload())
            {
                if (backgroundWorker1.CancellationPending == true)
                {
                    return;
                }
                if (SerialManager.uploadError == true)
                {
                    backgroundWorker1.CancelAsync();
                    abortUpload = true;
                    break;
                }
                SerialManager.UploadRowToGrassMaster(uploadRow);
                // A row the meter refused is not counted, so the count never reaches the total.
                if (SerialManager.uploadError == false)
                {
                    rowsUploaded = rowsUploaded + 1;
                }
                System.Threading.Thread.Sleep(50);
            }
            // An error on the last row ends the loop without the check above.
            if (SerialManager.uploadError == true)
            {
                abortUpload = true;
            }

            SerialManager.StopUpload();
            Console.WriteLine("GT: UPLOAD COMPLETE");
        }

        private void t_uploadMessage_MouseHover(object sender, EventArgs e)
        {
            t_uploadMessage.Cursor = Cursors.Arrow;
        }

        private void t_status_MouseHover(object sender, EventArgs e)
        {
            t_status.Cursor = Cursors.Arrow;
        }
    }
}
