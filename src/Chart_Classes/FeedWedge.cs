/*
 * Keeps one shared straight line, the feed wedge, from PreGrazeCover at the start X to
 * PostGrazeCover at the end X. SetFeedWedge must run first; until then the gradient and intercept
 * are zero, so the line reads 0 everywhere. GetDistanceToDataPoint gives a point's height above
 * the line.
 */
using GrassTrack.Paddock_Classes;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GrassTrack.Properties;
using GrassTrack.Forms;

namespace GrassTrack.Chart_Classes
{
    public static class FeedWedge
    {
        public static bool IsVisible()
        {
            return GT_Manager.Chart.Series["FeedWedgeLine"].Enabled;
        }

        public static Color LineColor = Color.Blue;
        public static int BorderWidth = 2;

        public static DataPoint PreGrazeCover;
        public static DataPoint PostGrazeCover;

        private static float Gradient;
        private static float Y_Intercept;

        public static void SetFeedWedge(float PregrazeCover, float PostgrazeCover, float StartPoint, float EndPoint)
        {
            PreGrazeCover = new DataPoint(StartPoint, PregrazeCover);
            PostGrazeCover = new DataPoint(EndPoint, PostgrazeCover);
            // Equal start and end X give an infinite or NaN gradient. Covers of 2800 at X 0 and
            // 1600 at X 20 give a gradient of -60.
            Gradient = (PostgrazeCover - PregrazeCover) / (EndPoint - StartPoint);
            Y_Intercept = PregrazeCover - Gradient * StartPoint;
        }

        public static float Y_Value_at_X(float X) { return Gradient * X + Y_Intercept; }

        public static float GetDistanceToDataPoint(DataPoint DataPoint){ return (float)DataPoint.YValues[0] - Y_Value_at_X((float)DataPoint.XValue); }

    }

}
