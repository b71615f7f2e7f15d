using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using GrassTrack.Chart_Classes;
using GrassTrack.Paddock_Classes;

namespace GrassTrack
{
    internal static class ChartManager
    {
        public static int chartBarAlpha = 200;
        public static Color defaultColor = Color.FromArgb(chartBarAlpha, 53, 218, 0);
        public static Color highlightColour = Color.Blue;
        static List<Paddock_Base> hiddenPaddocks = new List<Paddock_Base>();
        static Font chartDrawFont;
        static Brush chartDrawBrush;
        static bool feedWedge_drawn = false;
        static int feedWedge_preGC = 0;
        static int feedWedge_postGC = 0;
        private static bool feedWedge_pointsBelowTarget_highlighted = false;
        
        static Color[] GrassTypeColors = new Color[11]
        {
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,0),
        };
        
        /// <summary>
        /// Getter and Setter for the alpha value of the chart bars.
        /// </summary>
        public static int ChartBarAlpha
        {
            get { return ChartManager.chartBarAlpha; }
            set { ChartManager.chartBarAlpha = value; defaultColor = Color.FromArgb(value, defaultColor); }
        }


        /// <summary>
        /// Calculates the leftmost visible datapoint in the chart.
        /// </summary>
        /// <returns>integer value of the leftmost visible point to eliminate rounding errors.</returns>
        public static int ScaleViewStart()
        {
            int viewMin = (int)GT_Manager.Chart.ChartAreas["ChartArea1"].AxisX.ScaleView.ViewMinimum;
            // Clamped to the range 0 to the point count so the value can be used as an index start
            // or loop bound over the ChartData points.
            if (viewMin > GT_Manager.Chart.Series["ChartData"].Points.Count())
            {
                viewMin = GT_Manager.Chart.Series["ChartData"].Points.Count();
            }

            if (viewMin < 0)
            {
                viewMin = 0;
            }

            return viewMin;
        }

        public static int ScaleViewEnd()
        {
            int viewMax = (int)GT_Manager.Chart.ChartAreas["ChartArea1"].AxisX.ScaleView.ViewMaximum;
            if (viewMax > GT_Manager.Chart.Series["ChartData"].Points.Count())
            {
                viewMax = GT_Manager.Chart.Series["ChartData"].Points.Count();
            }

            if (viewMax < 0)
            {
                viewMax = 0;
            }

            return viewMax;
        }

        public static int ScaleViewWidth()
        {
            int w = (ScaleViewEnd() - ScaleViewStart());
            // Kept at least 1 because ResetZoomModeLabels divides by this width.
            if(w < 1)
            {
                w = 1;
            }
            return w;
        }

        /// <summary>
        /// Getter and Setter to adjust how readily the chart zooms to a detLevel.Paddock_Data, at which the drawing routine will display a number for each paddock.
        /// </summary>
        public static int ZoomThreshold
        {
            // Returns a bar count, not the stored value: chart width in pixels divided by
            // threshold, so a larger threshold lets labels appear only at higher zoom.
            get { return GT_Manager.Chart.Width / threshold; }
            set { threshold = value; }
        }
        /// <summary>
        /// Dividing by zero in ZoomThreshold throws, so this must not be set to 0.
        /// </summary>
        static int threshold = 10; //the threshold that sets the base zoom level, beyond which the chart will begin to display labels for each point.

        /// <summary>
        /// Initializes the chart. Prepares the needed chart series, layout and formats.
        /// </summary>
        public static void Initialize()
        {
            GT_Manager.Chart.Series["ChartData"].ChartType = SeriesChartType.Column;

            GT_Manager.Chart.Series["ChartData"].Color = defaultColor;
            // A PointWidth of 1 makes each column fill its whole X interval, so adjacent bars
            // touch.
            GT_Manager.Chart.Series["ChartData"]["PointWidth"] = "1"; //removes the space between bars in the chart.
            GT_Manager.Chart.Series["ChartData"].BorderWidth = 1;
            GT_Manager.Chart.Series["ChartData"].BorderDashStyle = ChartDashStyle.Solid;

            GT_Manager.Chart.Series.Add("FeedWedgeLine");
            GT_Manager.Chart.Series["FeedWedgeLine"].ChartType = SeriesChartType.Line;
            GT_Manager.Chart.Series["FeedWedgeLine"].Color = FeedWedge.LineColor;
            GT_Manager.Chart.Series["FeedWedgeLine"].BorderWidth = FeedWedge.BorderWidth;
            GT_Manager.Chart.Series["FeedWedgeLine"].BorderDashStyle = ChartDashStyle.Dash;
            GT_Manager.Chart.Series["FeedWedgeLine"].Enabled = false;

            GT_Manager.Chart.Series.Add("debug");
            GT_Manager.Chart.Series["debug"].ChartType = SeriesChartType.Line;
            GT_Manager.Chart.Series["debug"].Color = Color.Salmon;
            GT_Manager.Chart.Series["debug"].BorderWidth = 2;
            GT_Manager.Chart.Series["debug"].BorderDashStyle = ChartDashStyle.Dash;
            GT_Manager.Chart.Series["debug"].Enabled = false;

            chartDrawFont = new Font(SystemFonts.CaptionFont.SystemFontName, 9);
            chartDrawBrush = Brushes.Black;
            Console.WriteLine(@"*	Chart Manager Initialized");
        }

        /// <summary>
        /// Sets the bar color used for paddocks of the given grass type.
        /// </summary>
        /// <param name="grasstype">The grass type whose color is set.</param>
        /// <param name="color">The color to use for that grass type.</param>
        public static void SetChartGrasstypeColor(GrassType grasstype, Color color)
        {
            // The enum value is the array index; it must lie between 0 and 10.
            GrassTypeColors[(int)grasstype] = color;
        }

        /// <summary>
        /// Adds a specific paddock data instance to a list of paddocks that are excluded from the chart draw method.
        /// </summary>
        /// <param name="paddock">a reference to the paddock that should be excluded from the chart drawing method.</param>
        public static void AddPaddockToHiddenList(Paddock_Base paddock)
        {
            hiddenPaddocks.Add(paddock);
        }

        /// <summary>
        /// Clears the list of paddocks that has been compiled by previous calls to the AddPaddockToHidden() method.
        /// </summary>
        public static void ResetHiddenPaddocks()
        {
            hiddenPaddocks.Clear();
        }

        /// <summary>
        /// Clears the chart of any graph information stored in the 'charted data' series
        /// </summary>
        private static void ClearChart()
        {
            GT_Manager.Chart.Series["ChartData"].Points.Clear();
        }

        /// <summary>
        /// Draws the paddocks of a farm walk that fall within the given date range, paddock number range and grass types.
        /// </summary>
        public static void DrawFarmwalk(FarmWalk farmWalk, DateTime startDate, DateTime endDate, int minPaddockNumber, int maxPaddockNumber, List<GrassType> grassTypesToDraw)
        {
            if (farmWalk == null)
            {
                return;
            }

            // Cleared before the empty check so an empty walk leaves a blank chart rather than the
            // previous walk's bars.
            ClearChart();

            if(farmWalk.HasOnlyEmptyPaddockEntries)
            {
                return;
            }

            List<DataPointGT> allDataPointsGT = new List<DataPointGT>(farmWalk.PaddocksAsDatapoints());
            
            for (int i = 0; i < allDataPointsGT.Count(); i++)
            {
                // Chooses which paddock value is charted from the device version, units and chart
                // type settings; if no branch matches, YValues[0] keeps the value from
                // PaddocksAsDatapoints.
                if(Properties.Settings.Default.GrassMasterType == GrassMasterVersion.PRO)
                {
                    if (Properties.Settings.Default.Units == UnitsType.kg_ha)
                    {
                        if (Properties.Settings.Default.ChartType == ChartType.MassPerArea)
                        {
                            // The cast assumes every paddock in the walk matches the configured
                            // version; a different paddock type throws InvalidCastException.
                            allDataPointsGT[i].YValues[0] = ((Paddock_GM_PRO)allDataPointsGT[i].PaddockData).averageGrass_kg_per_ha;
                        }

                        if (Properties.Settings.Default.ChartType == ChartType.Mass)
                        {
                            allDataPointsGT[i].YValues[0] = ((Paddock_GM_PRO)allDataPointsGT[i].PaddockData).averageGrass_kg;
                        }
                    }

                    if (Properties.Settings.Default.Units == GrassTrack.UnitsType.lb_ac)
                    {
                        if (Properties.Settings.Default.ChartType == ChartType.MassPerArea)
                        {
                            allDataPointsGT[i].YValues[0] = ((Paddock_GM_PRO)allDataPointsGT[i].PaddockData).averageGrass_lb_per_ac;
                        }

                        if (Properties.Settings.Default.ChartType == ChartType.Mass)
                        {
                            allDataPointsGT[i].YValues[0] = ((Paddock_GM_PRO)allDataPointsGT[i].PaddockData).averageGrass_lb;
                        }
                    }
                }

                if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.TWO)
                {
                    if (Properties.Settings.Default.Units == UnitsType.kg_ha)
                    {
                        allDataPointsGT[i].YValues[0] = ((Paddock_GM_2)allDataPointsGT[i].PaddockData).DMT;
                    }

                    if (Properties.Settings.Default.Units == UnitsType.lb_ac)
                    {
                        allDataPointsGT[i].YValues[0] = GT_Manager.Convert_kgperha_To_lbperac(((Paddock_GM_2)allDataPointsGT[i].PaddockData).DMT);
                    }
                }

                if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.ONE)
                {
                    if (Properties.Settings.Default.Units == UnitsType.kg_ha)
                    {
                        allDataPointsGT[i].YValues[0] = ((Paddock_GM_1)allDataPointsGT[i].PaddockData).DMT;
                    }

                    if (Properties.Settings.Default.Units == UnitsType.lb_ac)
                    {
                        allDataPointsGT[i].YValues[0] = GT_Manager.Convert_kgperha_To_lbperac(((Paddock_GM_1)allDataPointsGT[i].PaddockData).DMT);
                    }
                }
            }

            //determine the datapoints in AllDataPoints that are not in the specified date range or are set to be hidden in paddockHideList.
            List<DataPointGT> dataPointsToBeRemoved = new List<DataPointGT>();

            foreach (DataPointGT dataPoint in allDataPointsGT)
            {
                // Only the date part is compared, so an entry on endDate at any time of day is
                // kept, provided endDate itself has no time part.
                if(dataPoint.PaddockData.EntryDateTime.Date < startDate || dataPoint.PaddockData.EntryDateTime.Date > endDate)
                {
                    dataPointsToBeRemoved.Add(dataPoint);
                    continue;
                }

                if (dataPoint.PaddockData.PaddockNumber < minPaddockNumber || dataPoint.PaddockData.PaddockNumber > maxPaddockNumber)
                {
                    dataPointsToBeRemoved.Add(dataPoint);
                    continue;
                }

                if (hiddenPaddocks.Contains(dataPoint.PaddockData))
                {
                    dataPointsToBeRemoved.Add(dataPoint);
                    continue;
                }

                // The grass type filter applies only to PRO paddocks; other paddock types pass
                // regardless of grassTypesToDraw.
                if(dataPoint.PaddockData is Paddock_GM_PRO)
                {
                    Paddock_GM_PRO dataPointPaddock = (Paddock_GM_PRO)dataPoint.PaddockData;
                    if (!grassTypesToDraw.Contains((GrassType)dataPointPaddock.grassType))
                    {
                        dataPointsToBeRemoved.Add(dataPoint);
                        continue;
                    }
                }
            }

            //remove the excluded datapoints from the chart
            foreach(DataPointGT pnt in dataPointsToBeRemoved)
            {
                allDataPointsGT.Remove(pnt);
            }




            //draw the charted data

            if (Properties.Settings.Default.ChartOrderingType == ChartOrderingType.GrassValue)
            {
                // Sorted ascending then reversed, giving highest cover first; ResetChartHeight
                // relies on point 0 being the tallest bar in this mode.
                allDataPointsGT = allDataPointsGT.OrderBy(o => o.YValues[0]).ToList();
                allDataPointsGT.Reverse();

                for (int i = 0; i < allDataPointsGT.Count(); i++)
                {
                    // X is set from the position in the sorted list before the zero check;
                    // zero-cover paddocks sort to the end, so they leave no gaps between bars.
                    allDataPointsGT[i].XValue = i + 0.5f;

                    // Paddocks with zero cover are never added to the chart, yet counts used for
                    // axis width and feed wedge include only added points.
                    if (allDataPointsGT[i].YValues[0] != 0d)
                    {
                        GT_Manager.Chart.Series["ChartData"].Points.Add(allDataPointsGT[i]);
                    }
                }
            }
           
            if (Properties.Settings.Default.ChartOrderingType == ChartOrderingType.PaddockNumber)
            {
                for (int i = 0; i < allDataPointsGT.Count(); i++)
                {
                    if (allDataPointsGT[i].YValues[0] != 0d)
                    {
                        // X follows the bars added so far, so skipped zero-cover paddocks leave
                        // no gaps.
                        allDataPointsGT[i].XValue = GT_Manager.Chart.Series["ChartData"].Points.Count + 0.5f;
                        GT_Manager.Chart.Series["ChartData"].Points.Add(allDataPointsGT[i]);
                    }
                }
            }
            
            if (feedWedge_drawn)
            {
                GT_Manager.Chart.Series["FeedWedgeLine"].Points.Clear();
                GT_Manager.Chart.Series["debug"].Points.Clear();
                // The wedge spans X from 0 to the number of bars drawn, so it must be set after
                // ChartData is filled.
                FeedWedge.SetFeedWedge(feedWedge_preGC, feedWedge_postGC, 0, GT_Manager.Chart.Series["ChartData"].Points.Count);

                GT_Manager.Chart.Series["FeedWedgeLine"].Points.Add(FeedWedge.PreGrazeCover);
                GT_Manager.Chart.Series["FeedWedgeLine"].Points.Add(FeedWedge.PostGrazeCover);

                GT_Manager.Chart.Series["FeedWedgeLine"].Enabled = true;
            }
            else
            {
                GT_Manager.Chart.Series["FeedWedgeLine"].Points.Clear();
                GT_Manager.Chart.Series["FeedWedgeLine"].Enabled = false;
            }
            
            // Coloring runs after the wedge is rebuilt because hatching compares each bar with the
            // current wedge line.
            foreach(DataPoint p in GT_Manager.Chart.Series["ChartData"].Points)
            {
                DetermineDatapointColor((DataPointGT)p);
            }

            // ResetChartHeight reads ScaleViewStart, which depends on the zoom set here, so zoom
            // must come first.
            ResetChartZoom();
            ResetChartWidth();
            ResetChartHeight();

            ResetChartZoom();
            ResetChartWidth();
            ResetChartHeight();
        }

        /// <summary>
        /// Colors the bar by the paddock's grass type, or with the standard color for other paddocks. If the feed wedge is drawn and highlighting is on,
        /// a bar below the feed wedge line is hatched.
        /// </summary>
        /// <param name="dp"></param>
        static public void DetermineDatapointColor(DataPointGT dp)
        {
            if (!(dp.PaddockData is Paddock_GM_PRO))
            {
                dp.Color = defaultColor;
            }
            else
            {
            // grassType is used directly as an index into an 11-entry array; values outside 0 to
            // 10 throw.
            dp.Color = GrassTypeColors[((Paddock_GM_PRO)dp.PaddockData).grassType];
            }
            

            // Cleared first so a bar hatched in an earlier draw loses the hatch when it is no
            // longer below the line.
            dp.BackHatchStyle = ChartHatchStyle.None;

            if (feedWedge_drawn == true && feedWedge_pointsBelowTarget_highlighted)
            {
                // A negative distance means the bar lies below the wedge line.
                if(FeedWedge.GetDistanceToDataPoint(dp) < 0)
                {
                    dp.BackHatchStyle = ChartHatchStyle.Percent40;
                }
            }
        }

        /// <summary>
        /// Informs the chart controller of any changes to the preGrazeCover, postGrazeCover, and whether the feedWedge is being drawn or not.
        /// These should be called before any time the DrawFarmwalk() is called, otherwise the feedwedge will not be displayed correctly.
        /// </summary>
        /// <param name="preGC">The desired pre-graze cover to be depicted by the Feedwedge.</param>
        /// <param name="postGC">The desired post-graze cover to be depicted by the feedWedge.</param>
        /// <param name="drawFeedWedge">TRUE or FALSE value indicating whether the chart's feedWedge should be displayed or not for the next DrawFarmwalk() call.</param>
        static public void SetFeedWedge(int preGC, int postGC, bool drawFeedWedge)
        {
            feedWedge_preGC = preGC;
            feedWedge_postGC = postGC;
            feedWedge_drawn = drawFeedWedge;
        }

        /// <summary>
        /// Sums the distances from the feed wedge line for all data points on the chart.
        /// </summary>
        /// <returns>The sum of all the distances from the feed wedge line on the chart.</returns>
        static public float GetSurplusTotal()
        {
            float total = 0;
            foreach (DataPointGT dp in GT_Manager.Chart.Series["ChartData"].Points)
            {
                // Distances below the line are negative, so deficits offset surpluses in this
                // total.
                total += FeedWedge.GetDistanceToDataPoint(dp);
            }

            return total;
        }

        static public void HighlightPaddocksBelowFeedWedgeLine(bool highlight)
        {
            feedWedge_pointsBelowTarget_highlighted = highlight;
        }

        /// <summary>
        /// Resets the chart's zoom level to show the whole farmwalk to date and all paddocks in it. 
        /// Destroys all current magnifications made with panning, and zoom in or out functions.
        /// </summary>
        static public void ResetChartZoom()
        {
            GT_Manager.Chart.ChartAreas["ChartArea1"].AxisX.ScaleView.Zoom(0, GT_Manager.Chart.Series["ChartData"].Points.Count);
        }

        /// <summary>
        /// Resets the x axis to show all points of the charted data.
        /// </summary>
        static private void ResetChartWidth()
        {
            GT_Manager.Chart.ChartAreas["ChartArea1"].AxisX.Minimum = 0;
            GT_Manager.Chart.ChartAreas["ChartArea1"].AxisX.Maximum = GT_Manager.Chart.Series["ChartData"].Points.Count;
        }

        /// <summary>
        /// Readjusts the chart's vertical measurements so that the chart bars fill the chart window to a height that features the selected feed wedge or the tallest bar in view.
        /// </summary>
        static public void ResetChartHeight()
        {
            if(GT_Manager.Chart.Series["ChartData"].Points.Count > 0)
            {

                if (Properties.Settings.Default.ChartOrderingType == ChartOrderingType.GrassValue)
                {
                    // Point 0 is the tallest bar only in cover ordering; a visible wedge higher
                    // than it sets the height instead.
                    if (FeedWedge.IsVisible() && FeedWedge.PreGrazeCover.YValues[0] > GT_Manager.Chart.Series["ChartData"].Points[0].YValues[0])
                    {
                        GT_Manager.Chart.ChartAreas["ChartArea1"].AxisY.ScaleView.Size = FeedWedge.PreGrazeCover.YValues[0];
                    }
                    else
                    {
                        // Sizes to the first bar in view, which in descending order is the tallest
                        // visible one.
                        GT_Manager.Chart.ChartAreas["ChartArea1"].AxisY.ScaleView.Size = GT_Manager.Chart.Series["ChartData"].Points[ScaleViewStart()].YValues[0];
                    }
                }

                if (Properties.Settings.Default.ChartOrderingType == ChartOrderingType.PaddockNumber)
                {
                    double maxValue = 0;

                    foreach (DataPointGT pnt in GT_Manager.Chart.Series["ChartData"].Points)
                    {
                        if (pnt.YValues[0] > maxValue)
                        {
                            maxValue = pnt.YValues[0];
                        }
                    }

                    // Adds 5% headroom, e.g. a tallest bar of 2000 gives a view height of 2100.
                    double buffer = 0.05 * maxValue;
                    GT_Manager.Chart.ChartAreas["ChartArea1"].AxisY.ScaleView.Size = maxValue + buffer;
                }
                GT_Manager.Chart.ChartAreas["ChartArea1"].AxisY.ScrollBar.Enabled = false;
            }
        }

        static public void ResetZoomModeLabels(Graphics chartGraphics)
        {
            // Series[0] is checked by index, while the check below uses "ChartData" by name; with
            // points present in Series[0] but none in "ChartData", the empty-chart message is
            // drawn.
            if(GT_Manager.Chart.Series[0].Points.Count == 0)
            {
                return;
            }

            float MaxTextSize = 15;

            // Font size scales with bars in view: 0.4 of chart width per visible bar, e.g. a 1000
            // px chart showing 50 bars gives 8 pt, capped at 15 pt below.
            // Each replaced font is disposed, so repaints do not use up GDI handles.
            Font previousFont = chartDrawFont;
            chartDrawFont = new Font(previousFont.FontFamily, (0.4f) * (GT_Manager.Chart.Width) / ScaleViewWidth());
            previousFont.Dispose();

            if(chartDrawFont.Size >= MaxTextSize)
            {
                previousFont = chartDrawFont;
                chartDrawFont = new Font(previousFont.FontFamily, MaxTextSize);
                previousFont.Dispose();
            }

            if (GT_Manager.Chart.Series["ChartData"].Points.Count == 0)
            {
                chartGraphics.DrawString("No data to display.", chartDrawFont, chartDrawBrush, GT_Manager.Chart.Width / 2 - 60, GT_Manager.Chart.Height / 2 - 15);
                return;
            }

            // Labels are drawn only when fewer bars are visible than ZoomThreshold, which is chart
            // width divided by threshold; with width 1000 and threshold 10, fewer than 100 bars
            // must be in view.
            if (ScaleViewWidth() < ZoomThreshold)
            {
                // After a -90 degree rotation, x in DrawString runs up the chart from the bottom
                // (negative values) and y runs left to right, so the bar's pixel position is
                // passed as the second coordinate.
                chartGraphics.RotateTransform(-90);

                for (int i = ScaleViewStart(); i < ScaleViewEnd(); i++)
                {
                    string chartDrawDisplayText = ((DataPointGT)GT_Manager.Chart.Series["ChartData"].Points[i]).GetZoomModeLabelString();

                    int textOffsetWidth = (int)chartGraphics.MeasureString(chartDrawDisplayText, chartDrawFont).Width;
                    int textOffsetHeight = (int)chartGraphics.MeasureString(chartDrawDisplayText, chartDrawFont).Height;


                    // Bars sit at X = index + 0.5, so this is the pixel centre of bar i; half the
                    // text height is added and later taken off again to centre the rotated text on
                    // the bar.
                    float barStartDrawingPosition = (float)GT_Manager.Chart.ChartAreas["ChartArea1"].AxisX.ValueToPixelPosition(i + 0.5f) + textOffsetHeight / 2f;

                    // Negative because of the rotation: this places the start of the text one
                    // sixth of the chart height above the bottom edge.
                    float verticaloffset = -(float)GT_Manager.Chart.Height + GT_Manager.Chart.Height / 6f;
                    chartGraphics.DrawString(chartDrawDisplayText, chartDrawFont, chartDrawBrush, verticaloffset, barStartDrawingPosition - textOffsetHeight);
                }

            }
            // Must run on every path that rotated, otherwise later drawing on the same Graphics
            // stays rotated.
            chartGraphics.ResetTransform();
        }
    }
}
