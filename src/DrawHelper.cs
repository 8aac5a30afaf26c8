/*
 * Turns a print template in XML into a list of drawable items, paints some of those items onto a
 * Graphics surface, and writes item lists back out as XML of the same shape. All reading goes
 * through one private parser that walks the children of the PrintMode root and builds one item per
 * recognised Type attribute; the file and string entry points differ only in how the XDocument is
 * obtained. The most recent Page element supplies an offset that is added to later text, line,
 * image and table-label positions, and GetXmlString subtracts the same offset so a read-then-write
 * round trip keeps the file's numbers. Page size, margins and orientation are read separately, by
 * GetDrawPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Drawing;

using System.Windows.Forms;
using System.IO;

namespace evralia
{
    /// <summary>
    /// Event data carrying a single checked flag, which is false until it is set.
    /// </summary>
    public class datagridviewCheckboxHeaderEventArgs : EventArgs
    {
        private bool checkedState = false;
        public bool CheckedState
        {
            get
            {
                return checkedState;
            }
            set
            {
                checkedState = value;
            }
        }
    }

    /// <summary>
    /// Holds no fields, so each call depends only on its arguments and the files it reads.
    /// </summary>
    public static  class DrawHelper
    {
        /// <summary>
        ///  绘制
        /// </summary>
        public static void Draw(Graphics graphics, string xmlFilePath)
        {
            // The whole template is parsed before anything is painted, so a malformed file throws
            // before the first item reaches the surface.
            List<DrawItem> items = GetDrawItem(xmlFilePath);
            Draw(graphics, items);
        }

        /// <summary>
        /// Loads from a path, and any XML error raised by XDocument.Load reaches the caller.
        /// </summary>
        public static List<DrawItem> GetDrawItem(string xmlFilePath)
        {
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(xmlFilePath);
            return GetDrawItem(doc);
        }

        public static void DrawFromXmlString(Graphics graphics, string xmlString)
        {
            List<DrawItem> items = GetDrawItemFromXmlString(xmlString);
            Draw(graphics, items);
        }

        public static List<DrawItem> GetDrawItemFromXmlString(string xmlString)
        {
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Parse(xmlString);
            return GetDrawItem(doc);
        }

        /// <summary>
        /// Shared parser behind both public GetDrawItem entry points. Elements whose Type matches
        /// none of the branches are skipped without error.
        /// </summary>
        private static List<DrawItem> GetDrawItem(System.Xml.Linq.XDocument doc)
        {
            List<DrawItem> items = new List<DrawItem>();
            // Starts as a default page at (0,0), so items that come before any Page element get no
            // offset.
            DrawPage page = new DrawPage();
            // doc.Document is the document itself. If the root is not named PrintMode, Element
            // returns null and the Elements() call on the next line throws.
            System.Xml.Linq.XElement printMode = doc.Document.Element("PrintMode");
            System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> eles = printMode.Elements();
            foreach (var ele in eles)
            {
                string type = XmlHelper.GetAttributeValue(ele, "Type");
                // Only Location is read for the page here; size, margins and landscape come from
                // GetDrawPage. Replacing page changes the offset for every later item, so with two
                // Page elements each item is shifted by the nearest one above it.
                if (type == "Page")
                {
                    DrawPage p = new DrawPage();
                    string[] loc = XmlHelper.GetAttributeValue(ele, "Location").Split(',');
                    if (loc.Length == 2) p.Location = new Point(int.Parse(loc[0]), int.Parse(loc[1]));
                    page = p;
                    items.Add(p);
                }

                // This is a plain if, not else-if. A Page element fails this test and every test
                // in the chain below, so it is still handled only once.
                if (type == "Static")
                {
                    DrawText item = new DrawText();
                    item.Text = XmlHelper.GetAttributeValue(ele, "Text");
                    string[] size = XmlHelper.GetAttributeValue(ele, "Size").Split(',');
                    // A Size with anything other than two parts keeps the constructor default of
                    // 80×26.
                    if (size.Length == 2) item.Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
                    string[] loc = XmlHelper.GetAttributeValue(ele, "Location").Split(',');
                    // Example: a page Location of "10,20" and a text Location of "5,5" give a
                    // stored point of (15,25).
                    if (loc.Length == 2) item.Location = new Point(int.Parse(loc[0]) + page.Location.X, int.Parse(loc[1]) + page.Location.Y);
                    string[] color = XmlHelper.GetAttributeValue(ele, "Color").Split(',');
                    // Three parts are taken as red, green and blue, and the three-argument
                    // FromArgb makes the colour fully opaque. Any other count keeps the default
                    // black.
                    if (color.Length == 3) item.Color = Color.FromArgb(int.Parse(color[0]), int.Parse(color[1]), int.Parse(color[2]));
                    // Font is name,size[,bold[,italic[,underline]]], and a flag counts only when
                    // it is exactly "1". For "Arial,12,1,0,1" the style becomes Bold|Underline at
                    // 12 points.
                    string[] f = XmlHelper.GetAttributeValue(ele, "Font").Split(',');
                    FontStyle fs = FontStyle.Regular;
                    if (f.Length > 2 && f[2] == "1")
                    {
                        fs |= FontStyle.Bold;
                    }
                    if (f.Length > 3 && f[3] == "1")
                    {
                        fs |= FontStyle.Italic;
                    }
                    if (f.Length > 4 && f[4] == "1")
                    {
                        fs |= FontStyle.Underline;
                    }
                    // Here the size part is required: with only a name, f[1] is out of range. The
                    // invariant culture makes "10.5" parse the same way on systems that use a
                    // decimal comma.
                    item.Font = new Font(f[0], float.Parse(f[1], System.Globalization.CultureInfo.InvariantCulture), fs);
                    items.Add(item);
                }
                else if (type == "Line")
                {
                    DrawLine item = new DrawLine();
                    string[] loc1 = XmlHelper.GetAttributeValue(ele, "Point1").Split(',');
                    if (loc1.Length == 2) item.Point1 = new Point(int.Parse(loc1[0]) + page.Location.X, int.Parse(loc1[1]) + page.Location.Y);
                    string[] loc2 = XmlHelper.GetAttributeValue(ele, "Point2").Split(',');
                    if (loc2.Length == 2) item.Point2 = new Point(int.Parse(loc2[0]) + page.Location.X, int.Parse(loc2[1]) + page.Location.Y);
                    string[] color = XmlHelper.GetAttributeValue(ele, "Color").Split(',');
                    if (color.Length == 3) item.Color = Color.FromArgb(int.Parse(color[0]), int.Parse(color[1]), int.Parse(color[2]));
                    // Passes 1 as the extra argument, the same width that DrawLine's constructor
                    // sets.
                    item.Width = XmlHelper.GetAttributeValue(ele, "Width", 1);
                    items.Add(item);
                }
                else if (type == "Image")
                {
                    DrawImage item = new DrawImage();
                    string[] loc1 = XmlHelper.GetAttributeValue(ele, "Location").Split(',');
                    // Unlike the other branches there is no length check here, so Location must
                    // have at least two parts.
                    item.Location = new Point(int.Parse(loc1[0]) + page.Location.X, int.Parse(loc1[1]) + page.Location.Y);
                    string[] size = XmlHelper.GetAttributeValue(ele, "Size").Split(',');
                    if (size.Length == 2) item.Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
                    string src = XmlHelper.GetAttributeValue(ele, "Src");


                    // A Src path that does not exist at load time is swapped for ./logo1.png,
                    // resolved against the current directory. Draw later opens whichever path was
                    // kept.
                    if (File.Exists(src))
                    {
                        item.ImageSrc = src;
                    }
                    else
                    {
                        item.ImageSrc = "./logo1.png";
                    }
                    items.Add(item);
                }
                else if (type == "TableLable")
                {
                    // Parsed like a Static item, with an extra TableText attribute. Draw does not
                    // paint this type.
                    DrawTableLable item = new DrawTableLable();
                    item.Text = XmlHelper.GetAttributeValue(ele, "Text");
                    item.TableText = XmlHelper.GetAttributeValue(ele, "TableText");
                    string[] size = XmlHelper.GetAttributeValue(ele, "Size").Split(',');
                    if (size.Length == 2) item.Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
                    string[] loc = XmlHelper.GetAttributeValue(ele, "Location").Split(',');
                    if (loc.Length == 2) item.Location = new Point(int.Parse(loc[0]) + page.Location.X, int.Parse(loc[1]) + page.Location.Y);
                    string[] color = XmlHelper.GetAttributeValue(ele, "Color").Split(',');
                    if (color.Length == 3) item.Color = Color.FromArgb(int.Parse(color[0]), int.Parse(color[1]), int.Parse(color[2]));
                    string[] f = XmlHelper.GetAttributeValue(ele, "Font").Split(',');
                    FontStyle fs = FontStyle.Regular;
                    if (f.Length > 2 && f[2] == "1")
                    {
                        fs |= FontStyle.Bold;
                    }
                    if (f.Length > 3 && f[3] == "1")
                    {
                        fs |= FontStyle.Italic;
                    }
                    if (f.Length > 4 && f[4] == "1")
                    {
                        fs |= FontStyle.Underline;
                    }
                    item.Font = new Font(f[0], float.Parse(f[1], System.Globalization.CultureInfo.InvariantCulture), fs);

                    items.Add(item);
                }
                else if(type == "DrawChart")
                {
                    DrawChart item = new DrawChart();
                   
                    string[] size = XmlHelper.GetAttributeValue(ele, "Size").Split(',');
                    if (size.Length == 2) item.Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
                    string[] loc = XmlHelper.GetAttributeValue(ele, "Location").Split(',');
                    // Chart, table and title locations are taken exactly as written, without the
                    // page offset, and GetXmlString writes them back unchanged.
                    if (loc.Length == 2) item.Location = new Point(int.Parse(loc[0]), int.Parse(loc[1]));
                    string[] color = XmlHelper.GetAttributeValue(ele, "Color").Split(',');
                    if (color.Length == 3) item.Color = Color.FromArgb(int.Parse(color[0]), int.Parse(color[1]), int.Parse(color[2]));
                    string[] f = XmlHelper.GetAttributeValue(ele, "Font").Split(',');
                    FontStyle fs = FontStyle.Regular;
                    if (f.Length > 2 && f[2] == "1")
                    {
                        fs |= FontStyle.Bold;
                    }
                    if (f.Length > 3 && f[3] == "1")
                    {
                        fs |= FontStyle.Italic;
                    }
                    if (f.Length > 4 && f[4] == "1")
                    {
                        fs |= FontStyle.Underline;
                    }
                    // Chart, table and title fall back to 10.5 points when the Font attribute
                    // holds only a name, so f[1] is read only when it exists.
                    float fontSize = 10.5f;
                    if(f.Length>1)
                    {
                        fontSize = float.Parse(f[1], System.Globalization.CultureInfo.InvariantCulture);
                    }
                    item.Font = new Font(f[0], fontSize, fs);

                    items.Add(item);
                }
                else if (type == "DrawTable")
                {
                    DrawTable item = new DrawTable();

                    string[] size = XmlHelper.GetAttributeValue(ele, "Size").Split(',');
                    if (size.Length == 2) item.Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
                    string[] loc = XmlHelper.GetAttributeValue(ele, "Location").Split(',');
                    if (loc.Length == 2) item.Location = new Point(int.Parse(loc[0]), int.Parse(loc[1]));
                    string[] color = XmlHelper.GetAttributeValue(ele, "Color").Split(',');
                    if (color.Length == 3) item.Color = Color.FromArgb(int.Parse(color[0]), int.Parse(color[1]), int.Parse(color[2]));
                    string[] f = XmlHelper.GetAttributeValue(ele, "Font").Split(',');
                    FontStyle fs = FontStyle.Regular;
                    if (f.Length > 2 && f[2] == "1")
                    {
                        fs |= FontStyle.Bold;
                    }
                    if (f.Length > 3 && f[3] == "1")
                    {
                        fs |= FontStyle.Italic;
                    }
                    if (f.Length > 4 && f[4] == "1")
                    {
                        fs |= FontStyle.Underline;
                    }
                    float fontSize = 10.5f;
                    if (f.Length > 1)
                    {
                        fontSize = float.Parse(f[1], System.Globalization.CultureInfo.InvariantCulture);
                    }
                    item.Font = new Font(f[0], fontSize, fs);
                    items.Add(item);
                }
                else if (type == "DrawTitle")
                {
                    DrawTitle item = new DrawTitle();
                    item.Text = XmlHelper.GetAttributeValue(ele, "Text");
                    // int.Parse throws unless the attribute text is an integer.
                    item.Alig = int.Parse(XmlHelper.GetAttributeValue(ele, "Alig"));
                    string[] size = XmlHelper.GetAttributeValue(ele, "Size").Split(',');
                    if (size.Length == 2) item.Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
                    string[] loc = XmlHelper.GetAttributeValue(ele, "Location").Split(',');
                    if (loc.Length == 2) item.Location = new Point(int.Parse(loc[0]), int.Parse(loc[1]));
                    string[] color = XmlHelper.GetAttributeValue(ele, "Color").Split(',');
                    if (color.Length == 3) item.Color = Color.FromArgb(int.Parse(color[0]), int.Parse(color[1]), int.Parse(color[2]));
                    string[] f = XmlHelper.GetAttributeValue(ele, "Font").Split(',');
                    FontStyle fs = FontStyle.Regular;
                    if (f.Length > 2 && f[2] == "1")
                    {
                        fs |= FontStyle.Bold;
                    }
                    if (f.Length > 3 && f[3] == "1")
                    {
                        fs |= FontStyle.Italic;
                    }
                    if (f.Length > 4 && f[4] == "1")
                    {
                        fs |= FontStyle.Underline;
                    }
                    float fontSize = 10.5f;
                    if (f.Length > 1)
                    {
                        fontSize = float.Parse(f[1], System.Globalization.CultureInfo.InvariantCulture);
                    }
                    item.Font = new Font(f[0], fontSize, fs);

                    items.Add(item);
                }
            }
            // Items come back in document order, which is also the order Draw paints them in.
            return items;
        }

        /// <summary>
        /// Paints only text, line and image items and passes over every other Type. It dispatches
        /// on the Type property, so each item must keep the value its constructor set. Text is
        /// drawn at its Location without clipping to Size, and images are drawn without using
        /// DrawImage.Size.
        /// </summary>
        public static void Draw(Graphics graphics, List<DrawItem> items)
        {
            foreach (var item in items)
            {
                if (item.Type == DrawItemType.Text)
                {
                    DrawText t = item as DrawText;
                    // A new brush is created and disposed for each text item.
                    using (SolidBrush brush = new SolidBrush(t.Color))
                        graphics.DrawString(t.Text, t.Font, brush, t.Location);
                }
                else if (item.Type == DrawItemType.Line)
                {
                    DrawLine t = item as DrawLine;
                    using (Pen pen = new Pen(t.Color, t.Width))
                        graphics.DrawLine(pen, t.Point1, t.Point2);
                }
                else if (item.Type == DrawItemType.Image)
                {
                    DrawImage t = item as DrawImage;
                    // The image file is opened and disposed on every call, so a file removed after
                    // GetDrawItem ran makes Image.FromFile throw here.
                    using (Image image = Image.FromFile(t.ImageSrc))
                        graphics.DrawImage(image, t.Location);
                }
            }
        }

        /// <summary>
        /// Parses the string, then reads only the page settings through the shared private
        /// GetDrawPage.
        /// </summary>
        public static DrawPage GetDrawPageFromXmlString(string xmlString)
        {
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Parse(xmlString);
            return GetDrawPage(doc);
        }

        /// <summary>
        /// Same as GetDrawPageFromXmlString, but loads the template from a path.
        /// </summary>
        public static DrawPage GetDrawPage(string xmlFilePath)
        {
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(xmlFilePath);
            return GetDrawPage(doc);
        }

        /// <summary>
        /// Writes items in the order given. GetDrawItem shifts only items read after a Page
        /// element, so the page should come first. Text, line, image and table label positions are
        /// held with the page offset added (GetDrawItem adds it when reading), so it is taken off
        /// again here. Texts and paths are written escaped for XML, numbers in the invariant
        /// culture. Dispatch here is by runtime class, not by Type.
        /// </summary>
        public static string GetXmlString(params DrawItem[] items)
        {
            StringBuilder b = new StringBuilder();
            // Lines are separated by CRLF, and the root carries a Version attribute that the
            // readers here do not check.
            b.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            b.Append("\r\n");
            b.Append("<PrintMode Version=\"1.0\">");
            b.Append("\r\n");
            // Starts with a zero-offset page, so items written before any page keep their
            // coordinates.
            DrawPage page = new DrawPage();
            foreach (var item in items)
            {
                if (item is DrawPage)
                {
                    DrawPage i = item as DrawPage;
                    page = i;
                    // The page Font is written as a name plus four flags with no size, and
                    // Landscape as True or False. GetDrawItem reads back only Location from this
                    // element, while GetDrawPage reads Size, Margins (left,right,top,bottom) and
                    // Landscape.
                    b.Append(string.Format("<Item Type=\"Page\" Location=\"{0},{1}\" Size=\"{2},{3}\" Margins=\"{4},{5},{6},{7}\" Landscape=\"{8}\" Font=\"{9},{10},{11},{12},{13}\"   />",
                        i.Location.X,
                        i.Location.Y,
                        i.Size.Width,
                        i.Size.Height,
                        i.Margins.Left,
                        i.Margins.Right,
                        i.Margins.Top,
                        i.Margins.Bottom
                        , i.Landscape.ToString(),
                        i.Font.Name, i.Font.Bold ? 1 : 0, i.Font.Italic ? 1 : 0, i.Font.Underline ? 1 : 0, i.Font.Strikeout ? 1 : 0));
                    b.Append("\r\n");
                }
                else if (item is DrawText)
                {
                    DrawText i = item as DrawText;
                    // Example: a page at (10,20) and text at (15,25) are written as
                    // Location="5,5", undoing the shift GetDrawItem applied. Font.Size is a float,
                    // so fractional sizes keep their dot.
                    b.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, "<Item Type=\"Static\" Location=\"{0},{1}\" Font=\"{2},{3},{4},{5},{6}\" Text=\"{7}\" Color=\"{8},{9},{10}\" Size=\"{11},{12}\" />",
                        i.Location.X - page.Location.X, i.Location.Y - page.Location.Y,
                        i.Font.Name, i.Font.Size, i.Font.Bold ? 1 : 0, i.Font.Italic ? 1 : 0, i.Font.Underline ? 1 : 0,
                        System.Security.SecurityElement.Escape(i.Text), i.Color.R, i.Color.G, i.Color.B,
                        i.Size.Width, i.Size.Height));
                    b.Append("\r\n");
                }
                else if (item is DrawImage)
                {
                    DrawImage i = item as DrawImage;
                    b.Append(string.Format("<Item Type=\"Image\" Location=\"{0},{1}\" Src=\"{2}\" Size=\"{3},{4}\"  />",
                        i.Location.X - page.Location.X, i.Location.Y - page.Location.Y,
                        System.Security.SecurityElement.Escape(i.ImageSrc.ToString()),
                        i.Size.Width, i.Size.Height));
                    b.Append("\r\n");
                }
                else if (item is DrawLine)
                {
                    DrawLine i = item as DrawLine;
                    // Both endpoints lose the page offset, matching the two points that
                    // GetDrawItem shifted when reading.
                    b.Append(string.Format("<Item Type=\"Line\" Point1=\"{0},{1}\" Point2=\"{2},{3}\" Color=\"{4},{5},{6}\" Width=\"{7}\" />",
                        i.Point1.X - page.Location.X, i.Point1.Y - page.Location.Y,
                        i.Point2.X - page.Location.X, i.Point2.Y - page.Location.Y,
                        i.Color.R, i.Color.G, i.Color.B,
                        i.Width));
                    b.Append("\r\n");
                }
                else if (item is DrawTableLable)
                {
                    DrawTableLable i = item as DrawTableLable;
                    b.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, "<Item Type=\"TableLable\" Location=\"{0},{1}\" Font=\"{2},{3},{4},{5},{6}\" Text=\"{7}\" Color=\"{8},{9},{10}\" Size=\"{11},{12}\" TableText=\"{13}\"/>",
                        i.Location.X - page.Location.X, i.Location.Y - page.Location.Y,
                        i.Font.Name, i.Font.Size, i.Font.Bold ? 1 : 0, i.Font.Italic ? 1 : 0, i.Font.Underline ? 1 : 0,
                        System.Security.SecurityElement.Escape(i.Text), i.Color.R, i.Color.G, i.Color.B,
                        i.Size.Width, i.Size.Height, System.Security.SecurityElement.Escape(i.TableText)
                        ));
                    b.Append("\r\n");
                }
                else if( item is DrawChart)
                {
                    DrawChart i = item as DrawChart;
                    // Location is written raw, matching GetDrawItem, which reads chart, table and
                    // title positions without the page offset.
                    b.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, "<Item Type=\"DrawChart\" Size=\"{0},{1}\"   Location=\"{2},{3}\"  Color=\"{4},{5},{6}\" Font=\"{7},{8},{9},{10},{11}\"/>",
                        i.Size.Width, i.Size.Height,
                        i.Location.X, i.Location.Y,
                         i.Color.R, i.Color.G, i.Color.B,
                        i.Font.Name, i.Font.Size, i.Font.Bold ? 1 : 0, i.Font.Italic ? 1 : 0, i.Font.Underline ? 1 : 0
                        ));
                    b.Append("\r\n");
                }
                else if (item is DrawTable)
                {
                    DrawTable i = item as DrawTable;
                    b.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, "<Item Type=\"DrawTable\" Size=\"{0},{1}\" Location=\"{2},{3}\"  Color=\"{4},{5},{6}\"  Font=\"{7},{8},{9},{10},{11}\"/>",
                        i.Size.Width, i.Size.Height,
                        i.Location.X, i.Location.Y,
                        i.Color.R, i.Color.G, i.Color.B,
                        i.Font.Name, i.Font.Size, i.Font.Bold ? 1 : 0, i.Font.Italic ? 1 : 0, i.Font.Underline ? 1 : 0
                        ));
                    b.Append("\r\n");
                }
                else if(item is DrawTitle)
                {
                    DrawTitle i = item as DrawTitle;
                    // Alig is written as the integer that GetDrawItem parses back into
                    // DrawTitle.Alig.
                    b.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, "<Item Type=\"DrawTitle\" Size=\"{0},{1}\" Location=\"{2},{3}\"  Color=\"{4},{5},{6}\"  Text=\"{7}\" Alig= \"{8}\"  Font=\"{9},{10},{11},{12},{13}\"/>",
                        i.Size.Width, i.Size.Height,
                        i.Location.X, i.Location.Y,
                        i.Color.R, i.Color.G, i.Color.B,
                        System.Security.SecurityElement.Escape(i.Text), i.Alig,
                        i.Font.Name, i.Font.Size, i.Font.Bold ? 1 : 0, i.Font.Italic ? 1 : 0, i.Font.Underline ? 1 : 0
                        ));
                    b.Append("\r\n");
                }

            }
            b.Append("</PrintMode>");
            return b.ToString();
        }

        public static void SaveToFile(string path, params DrawItem[] items)
        {
            // File.WriteAllText replaces any existing file and writes UTF-8, which agrees with the
            // encoding named in the XML declaration.
            File.WriteAllText(path, GetXmlString(items));
        }

        /// <summary>
        /// Fills only Size, Margins and Landscape; Location stays at (0,0) whatever the file says.
        /// </summary>
        private static DrawPage GetDrawPage(System.Xml.Linq.XDocument doc)
        {
            DrawPage page = new DrawPage();

            System.Xml.Linq.XElement ele;
            string[] size;
            string[] margins;
            try
            {
                // SingleOrDefault throws when more than one child has Type Page. Reading .Value
                // throws for any child that has no Type attribute. Both failures are caught below.
                ele = doc.Document.Element("PrintMode").Elements().SingleOrDefault(p => p.Attribute("Type").Value == "Page");
                size = XmlHelper.GetAttributeValue(ele, "Size").Split(',');
                if (size.Length == 2) page.Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
                margins = XmlHelper.GetAttributeValue(ele, "Margins").Split(',');
                // The Margins constructor takes left, right, top, bottom, the same order
                // GetXmlString writes them in.
                if (margins.Length == 4) page.Margins = new System.Drawing.Printing.Margins(int.Parse(margins[0]), int.Parse(margins[1]), int.Parse(margins[2]), int.Parse(margins[3]));

                page.Landscape = XmlHelper.GetAttributeValue(ele, "Landscape", false);
            }
            catch (Exception)
            {
                // Every failure in the block, including a number that does not parse, is reported
                // as this single exception. Its message asks for a template with only one page
                // entry, and the original exception is not attached.
                throw new Exception("模板格式不正确，请确保只有一个页面配置项！");
            }
            return page;
        }
    }


}
