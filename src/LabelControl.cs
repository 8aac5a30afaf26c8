/*
 * Draws a text block itself instead of using a Label. set() stores the font, colour, text, wrap
 * width and line count, then repaints. OnPaint splits ShowText into rows on each paint and draws
 * them at a fixed pitch. GetColor and GetFont return what set() stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// A block of report text wrapped at the width given to set(): each line is the longest part
    /// of the rest that fits, placed height / lines below the one before, as the print code lays
    /// its lines out.
    /// </summary>
    public class LabelControl : UserControl
    {
        private int wrapWidth;
        private int lines = 1;

        public LabelControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Margin = new Padding(0);
            ShowText = "";
        }

        public string ShowText { get; private set; }

        public void set(Font font, Color color, string text, int width, int height, int lines)
        {
            Font = font;
            ForeColor = color;
            ShowText = text ?? "";
            wrapWidth = width;
            this.lines = Math.Max(lines, 1);
            Size = new Size(width, height);
            Invalidate();
        }

        public Color GetColor()
        {
            return ForeColor;
        }

        public Font GetFont()
        {
            return Font;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<string> rows = new List<string>();
            string rest = ShowText;
            while (rest.Length > 0)
            {
                int n = rest.Length;
                // n stops at 1, so a single character wider than wrapWidth still becomes its own
                // row and rest always shrinks; without that floor the outer loop would never end.
                while (n > 1 && e.Graphics.MeasureString(rest.Substring(0, n), Font).Width > wrapWidth)
                {
                    n--;
                }
                rows.Add(rest.Substring(0, n));
                rest = rest.Substring(n);
            }
            float pitch = (float)Height / lines;
            using (Brush brush = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    e.Graphics.DrawString(rows[i], Font, brush, 0, i * pitch);
                }
            }
        }
    }
}
