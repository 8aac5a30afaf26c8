/*
 * Has no data of its own. SetColor and SetFont store the style and invalidate the panel, and
 * panelChart_Paint redraws the whole picture from those values on every paint. The 1-pixel Padding
 * keeps the white docked panel off the control's edges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// Template preview of a chart area: an empty chart (caption and axes, no data) drawn in the
    /// template's colour and font on white. The control's own BackColor shows as a 1 pixel frame.
    /// </summary>
    public class ChartTemp : UserControl
    {
        private Panel panelChart;
        /// <summary>
        /// Black until SetColor is called; both the text brush and the axis pen take it.
        /// </summary>
        private Color color = Color.Black;

        public ChartTemp()
        {
            InitializeComponent();
        }

        public void SetColor(Color color)
        {
            this.color = color;
            panelChart.Invalidate();
        }

        public void SetFont(Font font)
        {
            panelChart.Font = font;
            panelChart.Invalidate();
        }

        private void panelChart_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Font font = panelChart.Font;
            int h = panelChart.ClientSize.Height;
            int w = panelChart.ClientSize.Width;
            // The brush and pen are made per paint and disposed at its end, so a colour change
            // needs only Invalidate.
            using (Brush brush = new SolidBrush(color))
            using (Pen pen = new Pen(color))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString("项目名称", font, brush, new RectangleF(0, 4, w, font.Height), center);
                int left = 40;
                // The plot box starts below the caption (drawn at 4 with one font height) and ends
                // one font height plus 8 pixels above the bottom, leaving room for the x labels;
                // the 40 pixels on the left hold the y labels.
                int top = 8 + font.Height;
                int bottom = h - 8 - font.Height;
                int right = w - 16;
                g.DrawLine(pen, left, top, left, bottom);
                g.DrawLine(pen, left, bottom, right, bottom);
                for (int i = 0; i <= 4; i++)
                {
                    // Five ticks labelled 0, 25, 50, 75, 100. For example, with top 20 and bottom
                    // 120, i = 1 gives 120 - 100 * 1 / 4 = 95.
                    int y = bottom - (bottom - top) * i / 4;
                    g.DrawLine(pen, left - 4, y, left, y);
                    g.DrawString((i * 25).ToString(), font, brush, new RectangleF(0, y - font.Height / 2, left - 6, font.Height),
                        new StringFormat { Alignment = StringAlignment.Far });
                }
                for (int i = 1; i <= 8; i++)
                {
                    // Eight x ticks labelled 1 to 8. Multiplying before the integer division puts
                    // i = 8 exactly on right.
                    int x = left + (right - left) * i / 8;
                    g.DrawLine(pen, x, bottom, x, bottom + 4);
                    g.DrawString(i.ToString(), font, brush, new RectangleF(x - 20, bottom + 5, 40, font.Height), center);
                }
            }
        }

        private void InitializeComponent()
        {
            this.panelChart = new Panel();
            this.SuspendLayout();
            this.panelChart.BackColor = Color.White;
            this.panelChart.Dock = DockStyle.Fill;
            this.panelChart.Name = "panelChart";
            this.panelChart.Paint += new PaintEventHandler(this.panelChart_Paint);
            this.Controls.Add(this.panelChart);
            this.Padding = new Padding(1);
            this.Name = "ChartTemp";
            this.ResumeLayout(false);
        }
    }
}
