// Stand-in for Microsoft's Chart control (System.Windows.Forms.DataVisualization): Mono's version throws
// NotImplementedException in ChartAreas.Add, so the window could not be built. Only the members P34 uses; draws lines.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control
    {
        private readonly ChartAreaCollection chartAreas;
        private readonly SeriesCollection series;

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            chartAreas = new ChartAreaCollection(this);
            series = new SeriesCollection(this);
        }

        public ChartAreaCollection ChartAreas { get { return chartAreas; } }
        public SeriesCollection Series { get { return series; } }

        /// <summary>
        /// Unlike the library chart, this stub draws only the first chart area, with every series
        /// as a 2-pixel line in a fixed colour cycle, no grid lines, and axis labels only at the
        /// two ends.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (chartAreas.Count == 0) return;
            ChartArea area = chartAreas[0];
            Graphics g = e.Graphics;

            // Collect the points of this area's series (for automatic limits).
            List<Series> shown = new List<Series>();
            for (int i = 0; i < series.Count; i++)
                if (series[i].ChartArea == area.Name || (string.IsNullOrEmpty(series[i].ChartArea) && chartAreas.Count == 1))
                    shown.Add(series[i]);
            double xMin, xMax, yMin, yMax;
            Limits(area.AxisX, shown, true, out xMin, out xMax);
            Limits(area.AxisY, shown, false, out yMin, out yMax);

            string xMinText = Fmt(xMin), xMaxText = Fmt(xMax), yMinText = Fmt(yMin), yMaxText = Fmt(yMax);
            int lineH = Font.Height;
            int yTitleW = string.IsNullOrEmpty(area.AxisY.Title) ? 0 : (int)g.MeasureString(area.AxisY.Title, Font).Width + 4;
            int yLabelW = (int)Math.Max(g.MeasureString(yMinText, Font).Width, g.MeasureString(yMaxText, Font).Width) + 4;
            int xLabelHalf = (int)g.MeasureString(xMaxText, Font).Width / 2 + 2;
            int left = 4 + yTitleW + yLabelW;
            int top = lineH / 2 + 4;
            int right = Width - 4 - xLabelHalf;
            int bottom = Height - 4 - lineH - (string.IsNullOrEmpty(area.AxisX.Title) ? 0 : lineH + 2);
            Rectangle plot = new Rectangle(left, top, Math.Max(1, right - left), Math.Max(1, bottom - top));

            using (Brush text = new SolidBrush(ForeColor))
            {
                g.DrawRectangle(Pens.Gray, plot);
                StringFormat rightAlign = new StringFormat { Alignment = StringAlignment.Far };
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString(yMaxText, Font, text, new RectangleF(0, plot.Top - lineH / 2, plot.Left - 2, lineH), rightAlign);
                g.DrawString(yMinText, Font, text, new RectangleF(0, plot.Bottom - lineH / 2, plot.Left - 2, lineH), rightAlign);
                g.DrawString(xMinText, Font, text, plot.Left, plot.Bottom + 2, center);
                g.DrawString(xMaxText, Font, text, plot.Right, plot.Bottom + 2, center);
                if (!string.IsNullOrEmpty(area.AxisX.Title))
                    g.DrawString(area.AxisX.Title, Font, text, plot.Left + plot.Width / 2f, plot.Bottom + 2 + lineH + 2, center);
                if (!string.IsNullOrEmpty(area.AxisY.Title))
                    g.DrawString(area.AxisY.Title, Font, text, 4, plot.Top + plot.Height / 2f - lineH / 2f);
            }

            g.SetClip(plot);
            Color[] colors = { Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.Purple };
            for (int s = 0; s < shown.Count; s++)
            {
                List<PointF> pts = new List<PointF>();
                foreach (DataPoint p in shown[s].Points.Items)
                {
                    if (!Finite(p.X) || !Finite(p.Y)) continue;
                    float px = (float)(plot.Left + (p.X - xMin) / (xMax - xMin) * plot.Width);
                    float py = (float)(plot.Bottom - (p.Y - yMin) / (yMax - yMin) * plot.Height);
                    // keep far-off points within GDI+'s range; the clip hides them anyway
                    pts.Add(new PointF(Math.Max(-1e5f, Math.Min(1e5f, px)), Math.Max(-1e5f, Math.Min(1e5f, py))));
                }
                if (pts.Count < 2) continue;
                using (Pen pen = new Pen(colors[s % colors.Length], 2f))
                    g.DrawLines(pen, pts.ToArray());
            }
            g.ResetClip();
        }

        private static bool Finite(double v) { return !double.IsNaN(v) && !double.IsInfinity(v); }

        private static string Fmt(double v) { return v.ToString("G4", CultureInfo.CurrentCulture); }

        // The axis limits, or (where NaN) those of the points; never min == max.
        private static void Limits(Axis axis, List<Series> shown, bool x, out double min, out double max)
        {
            double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
            foreach (Series s in shown)
                foreach (DataPoint p in s.Points.Items)
                {
                    double v = x ? p.X : p.Y;
                    if (!Finite(v)) continue;
                    lo = Math.Min(lo, v);
                    hi = Math.Max(hi, v);
                }
            // Automatic limits here are exactly the extremes of the points (0 to 1 with none),
            // whereas the library widens the automatic range to round interval values.
            if (lo > hi) { lo = 0; hi = 1; }
            min = Finite(axis.Minimum) ? axis.Minimum : lo;
            max = Finite(axis.Maximum) ? axis.Maximum : hi;
            if (max < min) { double t = min; min = max; max = t; }
            if (max == min) { min -= 1; max += 1; }
        }
    }

    public class ChartArea
    {
        internal Chart Owner;
        public ChartArea() { AxisX = new Axis(this); AxisY = new Axis(this); }
        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        internal void Changed() { if (Owner != null) Owner.Invalidate(); }
    }

    public class Axis
    {
        private readonly ChartArea area;
        private double minimum = double.NaN, maximum = double.NaN;
        internal Axis(ChartArea area) { this.area = area; }
        public string Title { get; set; }
        public double Minimum { get { return minimum; } set { minimum = value; area.Changed(); } }
        public double Maximum { get { return maximum; } set { maximum = value; area.Changed(); } }
    }

    public class Series
    {
        public Series() { Points = new DataPointCollection(); }
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPoint
    {
        public DataPoint(double x, double y) { X = x; Y = y; }
        public double X { get; private set; }
        public double Y { get; private set; }
    }

    public class DataPointCollection
    {
        internal readonly List<DataPoint> Items = new List<DataPoint>();
        internal Chart Owner;
        public int Count { get { return Items.Count; } }
        public DataPoint this[int index] { get { return Items[index]; } }
        public void AddXY(double x, double y) { Items.Add(new DataPoint(x, y)); Changed(); }
        public void Clear() { Items.Clear(); Changed(); }
        private void Changed() { if (Owner != null) Owner.Invalidate(); }
    }

    public class ChartAreaCollection
    {
        private readonly Chart owner;
        private readonly List<ChartArea> items = new List<ChartArea>();
        internal ChartAreaCollection(Chart owner) { this.owner = owner; }
        public int Count { get { return items.Count; } }
        public ChartArea this[int index] { get { return items[index]; } }
        public ChartArea this[string name] { get { return items.Find(a => a.Name == name); } }
        public void Add(ChartArea area) { area.Owner = owner; items.Add(area); owner.Invalidate(); }
    }

    public class SeriesCollection
    {
        private readonly Chart owner;
        private readonly List<Series> items = new List<Series>();
        internal SeriesCollection(Chart owner) { this.owner = owner; }
        public int Count { get { return items.Count; } }
        public Series this[int index] { get { return items[index]; } }
        public void Add(Series series) { series.Points.Owner = owner; items.Add(series); owner.Invalidate(); }
    }
}
