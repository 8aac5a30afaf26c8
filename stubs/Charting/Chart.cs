// The project's own small stand-in for Chart of System.Windows.Forms.DataVisualization.Charting
// (Mono's throws NotImplementedException); only the members the program calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Draws each series as a spline through its points, in the palette's colour, over a left and
    /// a bottom axis with the Y range and the X values written beside them. Legends are kept but
    /// not drawn.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new Collection<ChartArea>();
            Legends = new Collection<Legend>();
            Series = new SeriesCollection(this);
            PaletteCustomColors = new Color[0];
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Collection<ChartArea> ChartAreas { get; private set; }

        public Collection<Legend> Legends { get; private set; }

        public Collection<Series> Series { get; private set; }

        /// <summary>
        /// A series added to the chart has the chart redrawn when its points change.
        /// </summary>
        private class SeriesCollection : Collection<Series>
        {
            private readonly Chart chart;

            public SeriesCollection(Chart chart)
            {
                this.chart = chart;
            }

            protected override void InsertItem(int index, Series item)
            {
                base.InsertItem(index, item);
                item.Points.Owner = chart;
                chart.Invalidate();
            }
        }

        /// <summary>
        /// This stub stores Palette but never reads it when painting. The library's Chart colours
        /// series from the palette, whereas this one uses PaletteCustomColors cyclically, or
        /// SteelBlue when none are set.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        public Color[] PaletteCustomColors { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Every series is painted as a spline whatever its ChartType, in one plot area, with no
        /// legend. The library's Chart draws each series in its chart type and chart area and shows
        /// enabled legends.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DataPoint[] all = Series.SelectMany(s => s.Points).ToArray();
            // The Y range here always includes zero.
            double yMin = all.Length == 0 ? 0 : Math.Min(0, all.Min(p => p.YValues[0]));
            double yMax = all.Length == 0 ? 1 : all.Max(p => p.YValues[0]);
            double xMin = all.Length == 0 ? 0 : all.Min(p => p.XValue);
            double xMax = all.Length == 0 ? 1 : all.Max(p => p.XValue);
            if (yMax <= yMin) yMax = yMin + 1;
            if (xMax <= xMin) xMax = xMin + 1;
            string top = yMax.ToString("0.##", CultureInfo.InvariantCulture);
            SizeF textSize = g.MeasureString(top, Font);
            RectangleF plot = new RectangleF(textSize.Width + 6, textSize.Height / 2 + 4,
                Width - textSize.Width - 14, Height - textSize.Height * 2 - 8);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            using (Pen axis = new Pen(Color.Gray))
            using (Brush text = new SolidBrush(ForeColor))
            {
                g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawString(top, Font, text, plot.Left - textSize.Width - 3, plot.Top - textSize.Height / 2);
                string bottom = yMin.ToString("0.##", CultureInfo.InvariantCulture);
                g.DrawString(bottom, Font, text, plot.Left - g.MeasureString(bottom, Font).Width - 3, plot.Bottom - textSize.Height / 2);
                foreach (double x in all.Select(p => p.XValue).Distinct())
                {
                    float px = (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
                    string label = x.ToString("0.##", CultureInfo.InvariantCulture);
                    g.DrawLine(axis, px, plot.Bottom, px, plot.Bottom + 3);
                    g.DrawString(label, Font, text, px - g.MeasureString(label, Font).Width / 2, plot.Bottom + 3);
                }
            }
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < Series.Count; i++)
            {
                PointF[] points = Series[i].Points.Select(p => new PointF(
                    (float)(plot.Left + (p.XValue - xMin) / (xMax - xMin) * plot.Width),
                    (float)(plot.Bottom - (p.YValues[0] - yMin) / (yMax - yMin) * plot.Height))).ToArray();
                Color color = PaletteCustomColors.Length > 0 ? PaletteCustomColors[i % PaletteCustomColors.Length] : Color.SteelBlue;
                using (Pen pen = new Pen(color, 2))
                {
                    if (points.Length > 1)
                    {
                        g.DrawCurve(pen, points, 0.5f);
                    }
                    else if (points.Length == 1)
                    {
                        g.DrawEllipse(pen, points[0].X - 2, points[0].Y - 2, 4, 4);
                    }
                }
            }
        }
    }
}
