using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using GrassTrack.Chart_Classes;
using GrassTrack.Paddock_Classes;
using GrassTrack.Properties;
using Xunit;

namespace GrassTrack.Tests
{
    /// <summary>The chart jobs through ChartManager, on the main window's chart.</summary>
    public class ChartTests
    {
        static readonly DateTime May1 = new DateTime(2014, 5, 1), May8 = new DateTime(2014, 5, 8), May9 = new DateTime(2014, 5, 9);
        static readonly GrassType[] AllTypes = (GrassType[])Enum.GetValues(typeof(GrassType));

        internal static Series Bars { get { return GT_Manager.Chart.Series["ChartData"]; } }

        /// <summary>The paddock numbers of the chart's bars, in their order.</summary>
        internal static int[] BarPaddocks()
        {
            return Bars.Points.Cast<DataPointGT>().Select(p => p.PaddockData.PaddockNumber).ToArray();
        }

        /// <summary>The test walk, unloaded and loaded as the form's date selector does: paddocks 1, 3 and 4 have cover.</summary>
        static FarmWalk Walk()
        {
            FarmWalk walk = new FarmWalk(TestFiles.Write("GMPDATA#14_30#09_05_2014.csv", TestFiles.ProVersion3));
            walk.Unload();
            walk.Load();
            return walk;
        }

        /// <summary>Draws the test walk and returns the paddock numbers of the bars.</summary>
        static int[] Draw(DateTime from, DateTime to, int min, int max, params GrassType[] types)
        {
            ChartManager.DrawFarmwalk(Walk(), from, to, min, max, (types.Length == 0 ? AllTypes : types).ToList());
            return BarPaddocks();
        }

        static void UseSettings(ChartOrderingType ordering, ChartType chartType = ChartType.MassPerArea)
        {
            Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
            Settings.Default.Units = UnitsType.kg_ha;
            Settings.Default.ChartType = chartType;
            Settings.Default.ChartOrderingType = ordering;
            ChartManager.SetFeedWedge(0, 0, false);
            ChartManager.HighlightPaddocksBelowFeedWedgeLine(false);
            ChartManager.ResetHiddenPaddocks();
        }

        [Fact]
        public void OrdersBarsByCoverOrByPaddockNumber()
        {
            Ui.Run(() =>
            {
                GrassTrackForm form = Ui.Form;
                UseSettings(ChartOrderingType.GrassValue);
                Assert.Equal(new[] { 4, 1, 3 }, Draw(May1, May9, 1, 800));
                Assert.Equal(new[] { 3100d, 2400d, 1800d }, Bars.Points.Select(p => p.YValues[0]));
                Assert.Equal(new[] { 0.5, 1.5, 2.5 }, Bars.Points.Select(p => p.XValue));

                // Total mass is cover times area: 15500, 10800 and 5400 kg.
                UseSettings(ChartOrderingType.GrassValue, ChartType.Mass);
                Assert.Equal(new[] { 4, 1, 3 }, Draw(May1, May9, 1, 800));
                Assert.Equal(new[] { 15500d, 10800d, 5400d }, Bars.Points.Select(p => p.YValues[0]));

                UseSettings(ChartOrderingType.PaddockNumber);
                Assert.Equal(new[] { 1, 3, 4 }, Draw(May1, May9, 1, 800));
                Assert.Equal(new[] { 0.5, 1.5, 2.5 }, Bars.Points.Select(p => p.XValue));
                Assert.Equal(3, GT_Manager.Chart.ChartAreas["ChartArea1"].AxisX.Maximum);

                // Paddock 1 with no area has no mass and no bar; the bars after it leave no gap.
                UseSettings(ChartOrderingType.PaddockNumber, ChartType.Mass);
                FarmWalk noArea = new FarmWalk(TestFiles.Write("GMPDATA#14_30#09_05_2014.csv", TestFiles.ProVersion3.Select(l => l.Replace("1,Front,4.5", "1,Front,0.0")).ToArray()));
                noArea.Unload();
                noArea.Load();
                ChartManager.DrawFarmwalk(noArea, May1, May9, 1, 800, AllTypes.ToList());
                Assert.Equal(new[] { 3, 4 }, BarPaddocks());
                Assert.Equal(new[] { 0.5, 1.5 }, Bars.Points.Select(p => p.XValue));
            });
        }

        [Fact]
        public void FiltersByDatePaddockNumberGrassTypeAndHiddenPaddocks()
        {
            Ui.Run(() =>
            {
                GrassTrackForm form = Ui.Form;
                UseSettings(ChartOrderingType.PaddockNumber);
                Assert.Equal(new[] { 1, 4 }, Draw(May1, May8, 1, 800));
                Assert.Equal(new[] { 3 }, Draw(May9, May9, 1, 800));
                Assert.Equal(new[] { 3, 4 }, Draw(May1, May9, 2, 4));
                Assert.Equal(new[] { 1, 4 }, Draw(May1, May9, 1, 800, GrassType.Ryegrass, GrassType.Plantain));

                int[] drawn = Draw(May1, May9, 1, 800);
                ChartManager.DrawFarmwalk(null, May1, May9, 1, 800, AllTypes.ToList()); // no walk: the chart is left alone
                Assert.Equal(3, Bars.Points.Count);
                FarmWalk walk = Walk();
                // The hidden list holds paddock records, so the same walk's records are hidden.
                ChartManager.ResetHiddenPaddocks();
                ChartManager.AddPaddockToHiddenList(walk.Paddocks[2]);
                ChartManager.DrawFarmwalk(walk, May1, May9, 1, 800, AllTypes.ToList());
                Assert.Equal(new[] { 1, 4 }, BarPaddocks());
                ChartManager.ResetHiddenPaddocks();
                ChartManager.DrawFarmwalk(walk, May1, May9, 1, 800, AllTypes.ToList());
                Assert.Equal(drawn, BarPaddocks());
            });
        }

        [Fact]
        public void FeedWedgeHatchesBarsBelowItAndTotalsTheSurplus()
        {
            Ui.Run(() =>
            {
                GrassTrackForm form = Ui.Form;
                UseSettings(ChartOrderingType.GrassValue);
                ChartManager.SetFeedWedge(3200, 2000, true);
                ChartManager.HighlightPaddocksBelowFeedWedgeLine(true);
                Draw(May1, May9, 1, 800);

                // The wedge runs from 3200 at the first bar's edge to 2000 after the last: 3000,
                // 2600 and 2200 at the three bars' centres, against covers of 3100, 2400 and 1800.
                Series wedge = GT_Manager.Chart.Series["FeedWedgeLine"];
                Assert.True(wedge.Enabled);
                Assert.Equal(new[] { 3200d, 2000d }, wedge.Points.Select(p => p.YValues[0]));
                Assert.Equal("None Percent40 Percent40", string.Join(" ", Bars.Points.Select(p => p.BackHatchStyle)));
                Assert.Equal(100f - 200f - 400f, ChartManager.GetSurplusTotal(), 3);

                // A line that starts further along still runs through both of its points.
                FeedWedge.SetFeedWedge(3200, 2000, 1, 4);
                Assert.Equal(3200f, FeedWedge.Y_Value_at_X(1), 3);
                Assert.Equal(2000f, FeedWedge.Y_Value_at_X(4), 3);

                ChartManager.SetFeedWedge(0, 0, false);
                Draw(May1, May9, 1, 800);
                Assert.False(wedge.Enabled);
                Assert.All(Bars.Points, p => Assert.Equal(ChartHatchStyle.None, p.BackHatchStyle));
            });
        }
    }
}
