using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// One result drawn against its reference range in a row of a TableTemp: a grey scale, the
    /// range from the minimum to the maximum as a bar in the table's colour, and a marker at the
    /// value, red when it lies outside the range. A row without a range (0 to 0) or without a
    /// number shows no bar.
    /// </summary>
    public class TableChart : UserControl
    {
        private double value;
        private bool hasValue;
        private double min;
        private double max;
        private Color color = Color.FromArgb(73, 208, 203);

        public TableChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Margin = new Padding(0);
        }

        /// <summary>
        /// The value may carry the marks ↑ ↓ &gt; &lt; =, as results do; they are left out.
        /// </summary>
        public void SetData(string value, double min, double max, Color color)
        {
            string number = value.Replace("↑", "").Replace("↓", "").Replace(">", "").Replace("<", "").Replace("=", "").Trim();
            hasValue = double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out this.value);
            this.min = min;
            this.max = max;
            this.color = color;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!hasValue || max <= min)
            {
                return;
            }
            // The scale reaches half the range's span beyond each end of the range.
            double span = max - min;
            double low = min - span / 2;
            double high = max + span / 2;
            float left = 8;
            float right = Width - 8;
            float mid = Height / 2f;
            Func<double, float> x = v => left + (float)((Math.Max(low, Math.Min(high, v)) - low) / (high - low)) * (right - left);
            using (Brush track = new SolidBrush(Color.Gainsboro))
            using (Brush range = new SolidBrush(color))
            using (Brush marker = new SolidBrush(value < min || value > max ? Color.Red : Color.DimGray))
            {
                e.Graphics.FillRectangle(track, left, mid - 2, right - left, 4);
                e.Graphics.FillRectangle(range, x(min), mid - 3, x(max) - x(min), 6);
                float px = x(value);
                e.Graphics.FillPolygon(marker, new[] { new PointF(px - 5, mid - 10), new PointF(px + 5, mid - 10), new PointF(px, mid - 1) });
                e.Graphics.FillRectangle(marker, px - 1, mid - 1, 2, 9);
            }
        }
    }
}
