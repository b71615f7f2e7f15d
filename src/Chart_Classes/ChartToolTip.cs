/*
 * A chart tooltip set for owner drawing, with delays of a few milliseconds and no animation or
 * fading.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GrassTrack.Chart_Classes
{
    class ChartToolTip : ToolTip
    {
        public ChartToolTip()
        {
            this.OwnerDraw = true;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.AutomaticDelay = 10;
            this.AutoPopDelay = 10;
            this.InitialDelay = 10;
            this.ReshowDelay = 1;
            this.UseAnimation = false;
            this.UseFading = false;
        }

    }
}
