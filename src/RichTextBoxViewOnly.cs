/*
 * Rich text box whose WndProc rewrites every focus-gain message into a focus-loss message before
 * the base handler sees it, so the control responds as if focus left whenever it arrives.
 */
using System.Windows.Forms;

namespace GrassTrack
{
    public class RichTextBoxViewOnly : RichTextBox
    {
        private const int WM_SETFOCUS = 0x07;
        private const int WM_KILLFOCUS = 0x08;

        /// <summary>
        /// Created empty by InitializeComponent and disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SETFOCUS)
                m.Msg = WM_KILLFOCUS;

            base.WndProc(ref m);
        }

        public RichTextBoxViewOnly() {
            InitializeComponent();
        }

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
        }
    }
}
