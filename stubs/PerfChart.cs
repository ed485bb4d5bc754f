// Stand-in for the third-party SpPerfChart.PerfChart live-value chart, which no package registry serves:
// keeps the recent values and draws them as a scrolling line (newest at the right).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SpPerfChart
{
    public class PerfChart : UserControl
    {
        private const int MaxValues = 1000;
        private const int PixelsPerValue = 3;
        private const int GridSpacing = 20;

        private readonly List<decimal> values = new List<decimal>();
        private string unit = "";

        public PerfChart()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
            ForeColor = Color.Lime;
        }

        public void SetUnit(string unit)
        {
            this.unit = unit ?? "";
            Invalidate();
        }

        public void AddValue(decimal value)
        {
            values.Add(value);
            if (values.Count > MaxValues) values.RemoveRange(0, values.Count - MaxValues);
            Invalidate();
        }

        public void Clear()
        {
            values.Clear();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int w = ClientSize.Width, h = ClientSize.Height;
            if (w < 2 || h < 2) return;

            using (Pen grid = new Pen(Color.FromArgb(0, 70, 0)))
            {
                for (int x = w - 1; x >= 0; x -= GridSpacing) g.DrawLine(grid, x, 0, x, h);
                for (int y = h - 1; y >= 0; y -= GridSpacing) g.DrawLine(grid, 0, y, w, y);
            }
            if (values.Count == 0) return;

            // The values that fit the width, newest at the right edge.
            int count = Math.Min(values.Count, w / PixelsPerValue + 1);
            int first = values.Count - count;
            decimal min = values[first], max = values[first];
            for (int i = first; i < values.Count; i++)
            {
                if (values[i] < min) min = values[i];
                if (values[i] > max) max = values[i];
            }
            double range = (double)(max - min);
            const int margin = 4;
            float plotH = Math.Max(1, h - 2 * margin);

            PointF[] pts = new PointF[count];
            for (int i = 0; i < count; i++)
            {
                float x = w - 1 - (count - 1 - i) * PixelsPerValue;
                double frac = range > 0 ? (double)(values[first + i] - min) / range : 0.5;
                pts[i] = new PointF(x, (float)(h - margin - frac * plotH));
            }
            using (Pen line = new Pen(ForeColor, 1.5f))
            {
                if (count >= 2) g.DrawLines(line, pts);
                else g.DrawLine(line, pts[0].X - PixelsPerValue, pts[0].Y, pts[0].X, pts[0].Y);
            }

            string text = values[values.Count - 1].ToString("G6", CultureInfo.CurrentCulture);
            if (unit.Length > 0) text += " " + unit;
            SizeF size = g.MeasureString(text, Font);
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, 2, 2, size.Width + 2, size.Height);
            using (Brush brush = new SolidBrush(ForeColor))
                g.DrawString(text, Font, brush, 3, 2);
        }
    }
}
