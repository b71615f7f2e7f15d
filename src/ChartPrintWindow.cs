/*
 * Lends the shared chart held by GT_Manager to a print preview window and gives it back on close.
 * The constructor moves the chart into this form, fixes it to an A4 landscape pixel size, shows
 * its title and turns off chart interaction. Each original setting is saved first so OnFormClosing
 * can restore it. The preview's PrintPage handler captures the chart as a bitmap once and then
 * hides the live chart. Printing and saving the image both use that bitmap. The caller must set
 * PFORM before the window closes, because both closing paths enable it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using GrassTrack.Properties;

namespace GrassTrack
{
    public partial class ChartPrintWindow : Form
    {
        public Form PFORM;
        private Image ChartImage;
        private Size originalSize;
        private int originalFeedWedgeWidth;
        private AnchorStyles originalChartAnchors;
        private bool mouseIsOverPreview = false;
        private Point MouseDownLocation;
        private bool ImageGenerated = false;

        MemoryStream chartImageStream = new MemoryStream();
        /// <summary>
        /// 842 by 595 is an A4 sheet in landscape at 72 units per inch, so the chart is laid out on
        /// the page's proportions.
        /// </summary>
        Size A4Size = new Size(842, 595);
        PrintDocument CurrentPrintDocument = new PrintDocument();

        public ChartPrintWindow(string farmWalkDate)
        {
            InitializeComponent();
            Settings.Default.ChartInteractionEnabled = false;

            GT_Manager.Chart.Parent = this;
            originalChartAnchors = GT_Manager.Chart.Anchor;
            // Anchoring only to top and left keeps the chart at A4Size when this window is
            // resized, instead of stretching with it.
            GT_Manager.Chart.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            GT_Manager.Chart.BringToFront();
            GT_Manager.Chart.Titles[0].Text = "GrassTrack farm walk chart for date : " + farmWalkDate;
            GT_Manager.Chart.Titles[0].Visible = true;

            // Saved here and put back in OnFormClosing, along with the anchors and the feed wedge
            // line width, so the main window gets its chart back unchanged.
            originalSize = GT_Manager.Chart.Size;
            GT_Manager.Chart.Size = A4Size;
            originalFeedWedgeWidth = GT_Manager.Chart.Series["FeedWedgeLine"].BorderWidth;

            this.MouseWheel += new MouseEventHandler(ChartPrintWindow_MouseWheel);

            // RefreshPrintDocument adds a new PrintPage handler on every call, so it is called
            // once, from here.
            RefreshPrintDocument(); // refresh the print preview - only when the form is loaded
            printPreview.Document.DocumentName = "GrassTrack_chart";
            printPreview.Document.DefaultPageSettings.Landscape = true;
        }

        void ChartPrintWindow_MouseWheel(object sender, MouseEventArgs e)
        {
            if (mouseIsOverPreview)
            {
                // One standard wheel notch has a delta of 120, which changes the zoom by about
                // 0.034, within the range 0.54 to 1.
                printPreview.Zoom += (e.Delta / 3500f);
                if (printPreview.Zoom < 0.54f) printPreview.Zoom = 0.54f;
                if (printPreview.Zoom > 1) printPreview.Zoom = 1;
            }
        }

        private void printPreview_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }

        private void printPreview_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void printPreview_MouseEnter(object sender, EventArgs e)
        {
            mouseIsOverPreview = true;
        }

        private void printPreview_MouseLeave(object sender, EventArgs e)
        {
            mouseIsOverPreview = false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Undoes everything the constructor changed, including showing the chart that the
            // PrintPage handler hid.
            GT_Manager.Chart.Size = originalSize;
            GT_Manager.Chart.Parent = GT_Manager.ChartContainer_GroupBox;
            GT_Manager.Chart.Anchor = originalChartAnchors;
            GT_Manager.Chart.Enabled = true;
            GT_Manager.Chart.Visible = true;
            GT_Manager.IsViewingPrintPreview = false;

            GT_Manager.Chart.Titles[0].Visible = false;

            GT_Manager.Chart.Series["FeedWedgeLine"].BorderWidth = originalFeedWedgeWidth;

            Settings.Default.ChartInteractionEnabled = true;
            PFORM.Enabled = true;
        }

        private void b_cancel_Click(object sender, EventArgs e)
        {
            this.PFORM.Enabled = true;
            this.Close();
        }

        private void RefreshPrintDocument()
        {
            CurrentPrintDocument.PrintPage += (s, ev) => 
                {                                                       
                   
                        // Only the first render captures the chart, so later preview and print
                        // passes reuse the same bitmap after the live chart is hidden.
                        if (!ImageGenerated)
                        {
                            ChartImage = GT_Manager.ControlToBitmap(GT_Manager.Chart, true, false);
                            GT_Manager.Chart.Visible = false;
                            ImageGenerated = true;
                        }
                        
                        // MarginBounds are in hundredths of an inch, and the page unit is switched
                        // to pixels below. For example, a 100 margin at 600 dpi becomes 600
                        // pixels.
                        Rectangle rect = ev.MarginBounds;
                        rect.X = (int)(rect.X * (ev.Graphics.DpiX / 100));
                        rect.Y = (int)(rect.Y * (ev.Graphics.DpiY / 100));
                        rect.Width = (int)(rect.Width * (ev.Graphics.DpiX / 100));
                        rect.Height = (int)(rect.Height * (ev.Graphics.DpiY / 100));
                        
                        ev.Graphics.PageUnit = GraphicsUnit.Pixel;
                       
                        ev.Graphics.DrawImage(ChartImage, rect);
                };
            
            printPreview.Document = CurrentPrintDocument;
        }

        private void b_print_Click(object sender, EventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = printPreview.Document;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDialog.AllowPrintToFile = true;
                printPreview.Document.Print();
            }
        }   

        private void b_saveImage_Click(object sender, EventArgs e)
        {
            saveFileDialog.FileName = "GrassTrack_chart_" + DateTime.Now.ToShortDateString();
            // Removing dots, slashes, spaces and colons from the date keeps it from adding an
            // extension or folder separators to the file name.
            saveFileDialog.FileName = saveFileDialog.FileName.Replace(".", "").Replace("/", "").Replace(" ", "").Replace(":", "");
            saveFileDialog.Filter = "PNG image (.png)|*.png";
            saveFileDialog.Title = "Save chart as image file";
            saveFileDialog.InitialDirectory = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
            saveFileDialog.RestoreDirectory = false;
            saveFileDialog.ShowDialog();            
        }

        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // This writes the bitmap captured for the preview, not a fresh render of the chart.
            ChartImage.Save(saveFileDialog.FileName);
        }
    }
}
