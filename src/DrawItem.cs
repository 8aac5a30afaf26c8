/*
 * Plain data classes for print-template items. Each subclass sets its Type in its constructor,
 * together with default colour, size or font where it has them. DrawHelper dispatches on Type when
 * painting and on the runtime class when writing XML. The items only hold values and do no drawing
 * themselves.
 */
using System;

using System.Drawing;
using System.Drawing.Printing;

namespace evralia
{
    public class DrawItem
    {
        /// <summary>
        /// Has a public setter, so changing it after construction changes how Draw treats the item.
        /// </summary>
        public DrawItemType Type { get; set; }
    }

    public class DrawText : DrawItem
    {
        public DrawText()
        {
            Type = DrawItemType.Text;
            Color = Color.Black;
            // This 80×26 is kept when the template's Size is missing or does not have two parts.
            Size = new Size(80, 26);
            Font = new Font("宋体", 12);
        }
        public string Text { get; set; }

        public Font Font { get; set; }

        public Color Color { get; set; }

        public Size Size { get; set; }

        public Point Location { get; set; }
    }

    public class DrawLine : DrawItem
    {
        public DrawLine()
        {
            Type = DrawItemType.Line;
            Color = Color.Black;
            // Pen width in the Graphics unit, passed straight to the Pen constructor in Draw.
            Width = 1;
        }

        public Point Point1 { get; set; }
        public Point Point2 { get; set; }

        public Color Color { get; set; }
        public float Width { get; set; }
    }

    public class DrawTableLable : DrawItem
    {
        public DrawTableLable()
        {
            // Unlike text, there is no default Size, so it stays zero unless the template gives
            // two parts.
            Type = DrawItemType.TableLabel;
            Color = Color.Black;
            Font = new Font("宋体", 12);
        }
        public string Text { get; set; }

        public string TableText { get; set; }

        public Font Font { get; set; }
        public Color Color { get; set; }
        public Size Size { get; set; }

        public Point Location { get; set; }
    }

    public class DrawPage : DrawItem
    {
        public DrawPage()
        {
            Type = DrawItemType.Page;
            Font = new Font("宋体", 12);
            // A zero offset and zero margins, so a template without a Page element leaves item
            // positions unshifted.
            Location = new Point(0, 0);
            Margins = new Margins(0, 0, 0, 0);
        }

        public Font Font { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Margins Margins { get; set; }

        public bool Landscape { get; set; }
    }

    public class DrawImage : DrawItem
    {
        public DrawImage()
        {
            // No other defaults are set: ImageSrc stays null until it is assigned, and Size and
            // Location start at zero.
            Type = DrawItemType.Image;
        }

        public string ImageSrc { get; set; }

        public Size Size { get; set; }

        public Point Location { get; set; }
    }

    public class DrawChart : DrawItem
    {
        public DrawChart()
        {
            Type = DrawItemType.Chart;
            // Chart, table and title default to white at 10.5 points, unlike the black, 12-point
            // text and table-label items.
            Color = Color.White;
            Font = new Font("宋体", 10.5f);
        }

        public Font Font { get; set; }
        public Color Color { get; set; }
        public Size Size { get; set; }

        public Point Location { get; set; }
    }

    public class DrawTable : DrawItem
    {
        public DrawTable()
        {
            Type = DrawItemType.Table;
            Color = Color.White;
            Font = new Font("宋体", 10.5f);
        }

        public Font Font { get; set; }
        public Color Color { get; set; }
        public Size Size { get; set; }

        public Point Location { get; set; }
    }

    public class DrawTitle : DrawItem
    {
        public DrawTitle()
        {
            Type = DrawItemType.Title;
            Color = Color.White;
            Font = new Font("宋体", 10.5f);
        }
        public string Text { get; set; }

        /// <summary>
        /// A HorizontalAlignment value: 0 left, 1 right, 2 center.
        /// </summary>
        public int Alig { get; set; }

        public Font Font { get; set; }
        public Color Color { get; set; }
        public Size Size { get; set; }

        public Point Location { get; set; }
    }
}
