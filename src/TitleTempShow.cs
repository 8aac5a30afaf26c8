using System;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// A title bar of a report: filled with BackColor, its text drawn in ForeColor at the left,
    /// the centre or the right and centred vertically. With an empty text it is a line's bar.
    /// </summary>
    public class TitleTempShow : UserControl
    {
        private string text = "";
        private ContentAlignment textAlign = ContentAlignment.MiddleLeft;

        public TitleTempShow()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Margin = new Padding(0);
        }

        public void SetFont(Font font)
        {
            Font = font;
            Invalidate();
        }

        public void SetText(string value)
        {
            text = value ?? "";
            Invalidate();
        }

        public string GetText()
        {
            return text;
        }

        public void SetType(HorizontalAlignment alignment)
        {
            if (alignment == HorizontalAlignment.Center)
            {
                textAlign = ContentAlignment.MiddleCenter;
            }
            else if (alignment == HorizontalAlignment.Right)
            {
                textAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                textAlign = ContentAlignment.MiddleLeft;
            }
            Invalidate();
        }

        public ContentAlignment GetTextAlign()
        {
            return textAlign;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            SizeF size = e.Graphics.MeasureString(text, Font);
            float x = 0;
            if (textAlign == ContentAlignment.MiddleCenter)
            {
                x = (Width - size.Width) / 2;
            }
            else if (textAlign == ContentAlignment.MiddleRight)
            {
                x = Width - size.Width;
            }
            using (Brush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(text, Font, brush, x, (Height - size.Height) / 2);
            }
        }
    }
}
