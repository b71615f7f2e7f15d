namespace GrassTrack
{
    partial class ChartPrintWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The captured chart image and the print document are released with the window.
            if (disposing)
            {
                if (ChartImage != null) ChartImage.Dispose();
                CurrentPrintDocument.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartPrintWindow));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.b_cancel = new System.Windows.Forms.Button();
            this.b_saveImage = new System.Windows.Forms.Button();
            this.b_print = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.printPreview = new System.Windows.Forms.PrintPreviewControl();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.b_cancel);
            this.groupBox2.Controls.Add(this.b_saveImage);
            this.groupBox2.Controls.Add(this.b_print);
            this.groupBox2.Location = new System.Drawing.Point(9, 3);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(1164, 55);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Print options";
            // 
            // b_cancel
            // 
            this.b_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_cancel.Location = new System.Drawing.Point(1039, 18);
            this.b_cancel.Margin = new System.Windows.Forms.Padding(2);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(118, 30);
            this.b_cancel.TabIndex = 2;
            this.b_cancel.Text = "Cancel";
            this.b_cancel.UseVisualStyleBackColor = true;
            this.b_cancel.Click += new System.EventHandler(this.b_cancel_Click);
            // 
            // b_saveImage
            // 
            this.b_saveImage.Location = new System.Drawing.Point(129, 18);
            this.b_saveImage.Margin = new System.Windows.Forms.Padding(2);
            this.b_saveImage.Name = "b_saveImage";
            this.b_saveImage.Size = new System.Drawing.Size(118, 30);
            this.b_saveImage.TabIndex = 1;
            this.b_saveImage.Text = "Save image";
            this.b_saveImage.UseVisualStyleBackColor = true;
            this.b_saveImage.Click += new System.EventHandler(this.b_saveImage_Click);
            // 
            // b_print
            // 
            this.b_print.Location = new System.Drawing.Point(7, 18);
            this.b_print.Margin = new System.Windows.Forms.Padding(2);
            this.b_print.Name = "b_print";
            this.b_print.Size = new System.Drawing.Size(118, 30);
            this.b_print.TabIndex = 0;
            this.b_print.Text = "Print";
            this.b_print.UseVisualStyleBackColor = true;
            this.b_print.Click += new System.EventHandler(this.b_print_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "bmp";
            this.saveFileDialog.InitialDirectory = "C:\\";
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // printPreview
            // 
            this.printPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printPreview.AutoZoom = false;
            this.printPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printPreview.Location = new System.Drawing.Point(9, 68);
            this.printPreview.Margin = new System.Windows.Forms.Padding(2);
            this.printPreview.Name = "printPreview";
            this.printPreview.Size = new System.Drawing.Size(1164, 833);
            this.printPreview.TabIndex = 2;
            this.printPreview.TabStop = false;
            this.printPreview.UseAntiAlias = true;
            this.printPreview.Zoom = 1D;
            this.printPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.printPreview_MouseDown);
            this.printPreview.MouseEnter += new System.EventHandler(this.printPreview_MouseEnter);
            this.printPreview.MouseLeave += new System.EventHandler(this.printPreview_MouseLeave);
            this.printPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.printPreview_MouseMove);
            // 
            // ChartPrintWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1184, 912);
            this.Controls.Add(this.printPreview);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "ChartPrintWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Preview";
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button b_print;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Button b_saveImage;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.PrintPreviewControl printPreview;
    }
}
