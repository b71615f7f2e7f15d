// Stand-in for the chart library System.Windows.Forms.DataVisualization.Charting, used by the build
// everywhere but on Windows: Mono ships that library only as a shell that throws. It holds only the
// types and members that GrassTrack uses, keeps what the program puts in, and draws it plainly:
// column series as bars, line series as lines, the visible titles and the axis titles, then raises
// PostPaint. Grids, labels, 3D and the other designer settings are stored and not drawn.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, Line }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum ChartHatchStyle { None, Percent40, Percent60 }
    public enum ChartElementType { Nothing, DataPoint }
    public enum ChartValueType { Auto, Int32 }
    public enum DateTimeIntervalType { Auto, Number }
    [Flags]
    public enum AreaAlignmentOrientations { None = 0, Vertical = 1, Horizontal = 2, All = 3 }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public Color Color { get; set; }
        public Color BackSecondaryColor { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public int BorderWidth { get; set; } = 1;

        public DataPoint() { }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues[0] = yValue;
        }
    }

    /// <summary>A list whose changes repaint the chart it belongs to.</summary>
    public class ChartList<T> : Collection<T>
    {
        internal Chart Chart;

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(item); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(default(T)); }
        protected override void ClearItems() { base.ClearItems(); Changed(default(T)); }

        protected virtual void Changed(T item)
        {
            Chart?.Invalidate();
        }
    }

    public class DataPointCollection : ChartList<DataPoint> { }

    /// <summary>Series, areas and titles, found by name or by index.</summary>
    public class NamedList<T> : ChartList<T> where T : NamedElement
    {
        public T this[string name]
        {
            get
            {
                T item = this.FirstOrDefault(i => i.Name == name);
                if (item == null)
                    throw new ArgumentException("No chart element is named " + name);
                return item;
            }
        }

        protected override void Changed(T item)
        {
            if (item != null)
                item.Chart = Chart;
            base.Changed(item);
        }
    }

    public class NamedElement
    {
        Chart chart;
        public string Name { get; set; } = "";

        internal virtual Chart Chart
        {
            get { return chart; }
            set { chart = value; }
        }
    }

    public class SeriesCollection : NamedList<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public class ChartAreaCollection : NamedList<ChartArea> { }
    public class TitleCollection : NamedList<Title> { }

    public class Series : NamedElement
    {
        readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public Series()
        {
            Points = new DataPointCollection();
        }

        public DataPointCollection Points { get; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
        public string ChartArea { get; set; } = "";
        public ChartValueType XValueType { get; set; }
        public bool Enabled { get; set; } = true;

        /// <summary>Custom entries such as "PointWidth".</summary>
        public string this[string name]
        {
            get { string value; return customProperties.TryGetValue(name, out value) ? value : null; }
            set { customProperties[name] = value; }
        }

        internal double PointWidth
        {
            get { return this["PointWidth"] == null ? 0.8 : double.Parse(this["PointWidth"], CultureInfo.InvariantCulture); }
        }

        internal override Chart Chart
        {
            get { return base.Chart; }
            set { base.Chart = value; Points.Chart = value; }
        }
    }

    public class Title : NamedElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public bool Visible { get; set; } = true;
    }

    public class Area3DStyle
    {
        public int Inclination { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public int Perspective { get; set; }
        public int PointDepth { get; set; }
        public int PointGapDepth { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    public class Cursor
    {
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class ChartArea : NamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
            AxisY2 = new Axis(this, false);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        /// <summary>
        /// Three axes here, with no AxisX2, where the real ChartArea.Axes holds four: X, Y, X2 and
        /// Y2.
        /// </summary>
        public Axis[] Axes { get { return new[] { AxisX, AxisY, AxisY2 }; } }
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public Area3DStyle Area3DStyle { get; } = new Area3DStyle();
        public Cursor CursorX { get; } = new Cursor();

        /// <summary>The plot area in the chart's pixels, inside room for the titles and axis titles.</summary>
        internal Rectangle PlotRectangle()
        {
            // Fixed pixel margins are used, where the real chart lays out the plot from the sizes
            // of labels, legend and titles, and every area gets this same rectangle. For example,
            // a 400 by 300 chart with one visible title whose font height is 13 gives top = 10 +
            // 13 + 4 = 27 and the rectangle (60, 27, 320, 228).
            int top = 10 + Chart.Titles.Where(t => t.Visible).Sum(t => t.Font.Height + 4);
            return new Rectangle(60, top, Math.Max(1, Chart.Width - 80), Math.Max(1, Chart.Height - top - 45));
        }

        internal IEnumerable<Series> VisibleSeries()
        {
            return Chart.Series.Where(s => s.Enabled && (s.ChartArea == Name || s.ChartArea == ""));
        }
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark : Grid { }

    public class AxisScrollBar
    {
        public double Size { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class AxisScaleView
    {
        readonly Axis axis;
        double position = double.NaN;
        double size = double.NaN;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        public bool Zoomable { get; set; } = true;

        /// <summary>The visible width in axis units; NaN shows the whole axis.</summary>
        public double Size
        {
            get { return size; }
            set { size = value; axis.Area.Chart?.Invalidate(); }
        }

        public double ViewMinimum
        {
            get { return double.IsNaN(size) || double.IsNaN(position) ? axis.RangeMinimum() : position; }
        }

        public double ViewMaximum
        {
            get { return double.IsNaN(size) ? axis.RangeMaximum() : ViewMinimum + size; }
        }

        public void Zoom(double viewStart, double viewEnd)
        {
            position = viewStart;
            Size = viewEnd - viewStart;
        }
    }

    public class Axis
    {
        readonly bool horizontal;

        internal Axis(ChartArea area, bool horizontal)
        {
            Area = area;
            this.horizontal = horizontal;
            ScaleView = new AxisScaleView(this);
        }

        internal ChartArea Area { get; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public double Crossing { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public bool IsMarginVisible { get; set; }
        public int LabelAutoFitMinFontSize { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; }

        internal double RangeMinimum()
        {
            return double.IsNaN(Minimum) ? 0 : Minimum;
        }

        /// <summary>Without a set Maximum: the point count across, and a tenth above the tallest point up.</summary>
        internal double RangeMaximum()
        {
            // The range is not rounded to whole label intervals as on the real axis: a tallest
            // point of 2500 gives exactly 2750. With no points, the result falls back to
            // RangeMinimum() + 1, which is 1 when Minimum is unset.
            if (!double.IsNaN(Maximum) || Area.Chart == null)
                return double.IsNaN(Maximum) ? 1 : Maximum;
            List<Series> series = Area.VisibleSeries().ToList();
            double max = horizontal
                ? series.Select(s => (double)s.Points.Count).DefaultIfEmpty(0).Max()
                : series.SelectMany(s => s.Points).Select(p => p.YValues[0] * 1.1).DefaultIfEmpty(0).Max();
            return Math.Max(max, RangeMinimum() + 1);
        }

        /// <summary>Maps a value in the current view onto the plot area.</summary>
        public double ValueToPixelPosition(double axisValue)
        {
            Rectangle plot = Area.PlotRectangle();
            double min = ScaleView.ViewMinimum, max = ScaleView.ViewMaximum;
            double fraction = max > min ? (axisValue - min) / (max - min) : 0;
            return horizontal ? plot.Left + fraction * plot.Width : plot.Bottom - fraction * plot.Height;
        }
    }

    public class BorderSkin
    {
        public Color BackColor { get; set; }
    }

    public class ChartGraphics
    {
        public Graphics Graphics { get; internal set; }
    }

    public class ChartPaintEventArgs : EventArgs
    {
        public object ChartElement { get; internal set; }
        public ChartGraphics ChartGraphics { get; internal set; }
    }

    public class ViewEventArgs : EventArgs { }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public object Object { get; internal set; }
        public Series Series { get; internal set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            // The designer sets BackColor to Transparent, which a control refuses without this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartAreaCollection { Chart = this };
            Series = new SeriesCollection { Chart = this };
            Titles = new TitleCollection { Chart = this };
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public TitleCollection Titles { get; }
        public Color BorderlineColor { get; set; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();

        public event EventHandler<ChartPaintEventArgs> PostPaint;
#pragma warning disable 67 // raised by a user's scrolling, which this stand-in does not offer
        public event EventHandler<ViewEventArgs> AxisViewChanged;
#pragma warning restore 67

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The column point under (x, y) with its series, or Nothing.</summary>
        public HitTestResult HitTest(int x, int y, ChartElementType requestedElement)
        {
            // requestedElement is ignored and only column data points are found, so a line point,
            // an axis or the plot area gives Nothing here, where the real chart reports the
            // element under the cursor. Later series are drawn on top, so they are searched first.
            foreach (ChartArea area in ChartAreas)
            {
                foreach (Series series in area.VisibleSeries().Where(s => s.ChartType == SeriesChartType.Column).Reverse())
                {
                    foreach (DataPoint point in series.Points)
                    {
                        if (BarRectangle(area, series, point).Contains(x, y))
                            return new HitTestResult { ChartElementType = ChartElementType.DataPoint, Object = point, Series = series };
                    }
                }
            }
            return new HitTestResult { ChartElementType = ChartElementType.Nothing };
        }

        static RectangleF BarRectangle(ChartArea area, Series series, DataPoint point)
        {
            double halfWidth = series.PointWidth / 2;
            float left = (float)area.AxisX.ValueToPixelPosition(point.XValue - halfWidth);
            float right = (float)area.AxisX.ValueToPixelPosition(point.XValue + halfWidth);
            float top = (float)area.AxisY.ValueToPixelPosition(Math.Max(point.YValues[0], 0));
            float bottom = (float)area.AxisY.ValueToPixelPosition(Math.Min(point.YValues[0], 0));
            return RectangleF.FromLTRB(left, top, right, bottom);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Invalidate(); // the handlers recolour points
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int titleTop = 5;
            foreach (Title title in Titles.Where(t => t.Visible))
            {
                SizeF size = g.MeasureString(title.Text, title.Font);
                g.DrawString(title.Text, title.Font, Brushes.Black, (Width - size.Width) / 2, titleTop);
                titleTop += title.Font.Height + 4;
            }
            foreach (ChartArea area in ChartAreas)
                DrawArea(g, area);
            // PostPaint is raised once, with the Chart as ChartElement, after all drawing. The
            // real chart raises it for each element it paints, such as areas and series, so
            // handlers that test ChartElement see only the Chart here.
            PostPaint?.Invoke(this, new ChartPaintEventArgs { ChartElement = this, ChartGraphics = new ChartGraphics { Graphics = g } });
        }

        void DrawArea(Graphics g, ChartArea area)
        {
            Rectangle plot = area.PlotRectangle();
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            SizeF xTitle = g.MeasureString(area.AxisX.Title, area.AxisX.TitleFont);
            g.DrawString(area.AxisX.Title, area.AxisX.TitleFont, Brushes.Black, plot.Left + (plot.Width - xTitle.Width) / 2, plot.Bottom + 15);
            GraphicsState state = g.Save();
            SizeF yTitle = g.MeasureString(area.AxisY.Title, area.AxisY.TitleFont);
            g.TranslateTransform(plot.Left - 50, plot.Top + (plot.Height + yTitle.Width) / 2);
            g.RotateTransform(-90);
            g.DrawString(area.AxisY.Title, area.AxisY.TitleFont, Brushes.Black, 0, 0);
            g.Restore(state);

            state = g.Save();
            g.SetClip(plot);
            foreach (Series series in area.VisibleSeries())
            {
                if (series.ChartType == SeriesChartType.Column)
                {
                    foreach (DataPoint point in series.Points)
                        DrawBar(g, area, series, point);
                }
                else if (series.Points.Count > 1)
                {
                    using (Pen pen = new Pen(series.Color, series.BorderWidth))
                    {
                        // Only Dash is honoured here; Dot, DashDot and DashDotDot draw solid,
                        // unlike the real chart.
                        if (series.BorderDashStyle == ChartDashStyle.Dash)
                            pen.DashStyle = DashStyle.Dash;
                        g.DrawLines(pen, series.Points.Select(p => new PointF((float)area.AxisX.ValueToPixelPosition(p.XValue),
                            (float)area.AxisY.ValueToPixelPosition(p.YValues[0]))).ToArray());
                    }
                }
            }
            g.Restore(state);
        }

        static void DrawBar(Graphics g, ChartArea area, Series series, DataPoint point)
        {
            RectangleF bar = BarRectangle(area, series, point);
            Color color = point.Color.IsEmpty ? series.Color : point.Color;
            using (Brush fill = point.BackHatchStyle == ChartHatchStyle.None
                ? (Brush)new SolidBrush(color)
                : new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), point.BackHatchStyle.ToString()), color, point.BackSecondaryColor))
            {
                g.FillRectangle(fill, bar);
            }
            // An empty series BorderColor gives a black outline here, where the real chart draws
            // no border. The width comes from the point alone, default 1, where a real point takes
            // the series' BorderWidth unless its own is set.
            using (Pen border = new Pen(series.BorderColor.IsEmpty ? Color.Black : series.BorderColor, point.BorderWidth))
            {
                g.DrawRectangle(border, bar.X, bar.Y, bar.Width, bar.Height);
            }
        }
    }
}
