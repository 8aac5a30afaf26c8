using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace evralia
{
    /// <summary>
    /// One project's curve in a report: a caption with the project name above a Chart of its
    /// points. It is 185 × 154 template units, so three fit in a row of a 555-wide chart area;
    /// the report multiplies its size by the page ratio. Controls[0] holds the caption and the
    /// Chart, as the print code reads them.
    /// </summary>
    public class ChartControl : UserControl
    {
        private Panel panel;
        private Label caption;
        private Chart chart;
        private Series series;

        public ChartControl()
        {
            panel = new Panel();
            caption = new Label();
            chart = new Chart();
            series = new Series();
            panel.Dock = DockStyle.Fill;
            panel.Margin = new Padding(0);
            panel.BackColor = Color.White;
            caption.Dock = DockStyle.Top;
            caption.Height = 22;
            caption.TextAlign = ContentAlignment.MiddleCenter;
            caption.Name = "caption";
            chart.Dock = DockStyle.Fill;
            chart.Name = "chart";
            chart.ChartAreas.Add(new ChartArea { Name = "ChartArea1" });
            chart.Palette = ChartColorPalette.None;
            series.ChartArea = "ChartArea1";
            series.ChartType = SeriesChartType.Spline;
            series.Name = "Series1";
            chart.Series.Add(series);
            panel.Controls.Add(chart);
            panel.Controls.Add(caption);
            Controls.Add(panel);
            Size = new Size(185, 154);
        }

        /// <summary>
        /// y holds the values as text; one that is no number is left out with its x.
        /// </summary>
        public void SetData(string project, List<int> x, List<string> y)
        {
            caption.Text = project;
            series.Points.Clear();
            for (int i = 0; i < x.Count && i < y.Count; i++)
            {
                double value;
                if (double.TryParse(y[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    series.Points.AddXY(x[i], value);
                }
            }
        }

        /// <summary>
        /// The caption's fill and the curve take the colour.
        /// </summary>
        public void SetColor(Color color)
        {
            caption.BackColor = color;
            chart.PaletteCustomColors = new Color[] { color };
            chart.Invalidate();
        }

        public void SetFont(Font font)
        {
            caption.Font = font;
            chart.Font = font;
        }

        /// <summary>
        /// The caption's height is in template units too.
        /// </summary>
        public void SetRatio(float ratio)
        {
            caption.Height = (int)(22 * ratio);
        }
    }
}
