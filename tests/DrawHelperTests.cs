/*
 * These tests check how DrawHelper reads print templates, where a PrintMode document holds a Page
 * item followed by seven drawing items. They verify that the page location shifts only some item
 * types, and that saving and reloading keeps text, font and positions under a culture that writes
 * decimals with a comma. They also verify that a second Page item is refused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace evralia.Tests
{
    public class DrawHelperTests
    {
        /// <summary>
        /// The seven items come in a fixed order after the page items. With one Page item at index
        /// 0, they parse to indexes 1 to 7.
        /// </summary>
        private const string Items =
            "<Item Type=\"Static\" Location=\"10,20\" Font=\"宋体,12\" Text=\"t\" />" +
            "<Item Type=\"Line\" Point1=\"10,20\" Point2=\"30,40\" />" +
            "<Item Type=\"Image\" Location=\"10,20\" Src=\"missing.png\" />" +
            "<Item Type=\"TableLable\" Location=\"10,20\" Font=\"宋体,12\" TableText=\"[phone]\" />" +
            "<Item Type=\"DrawChart\" Location=\"10,20\" Font=\"宋体\" />" +
            "<Item Type=\"DrawTable\" Location=\"10,20\" Font=\"宋体\" />" +
            "<Item Type=\"DrawTitle\" Location=\"10,20\" Alig=\"2\" Font=\"宋体\" />";

        private static string Template(string pages)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrintMode Version=\"1.0\">" + pages + Items + "</PrintMode>";
        }

        [Fact]
        public void APageLocationShiftsTextLineImageAndTableLabelsButNotChartTableAndTitle()
        {
            List<DrawItem> items = DrawHelper.GetDrawItemFromXmlString(Template("<Item Type=\"Page\" Location=\"5,7\" Size=\"595,842\" />"));

            // The page location 5,7 added to 10,20 gives 15,27, and added to Point2 30,40 gives
            // 35,47.
            Assert.Equal(new Point(15, 27), ((DrawText)items[1]).Location);
            Assert.Equal(new Point(15, 27), ((DrawLine)items[2]).Point1);
            Assert.Equal(new Point(35, 47), ((DrawLine)items[2]).Point2);
            Assert.Equal(new Point(15, 27), ((DrawImage)items[3]).Location);
            // An image whose Src file does not exist ends up with ./logo1.png.
            Assert.Equal("./logo1.png", ((DrawImage)items[3]).ImageSrc);
            Assert.Equal(new Point(15, 27), ((DrawTableLable)items[4]).Location);
            Assert.Equal(new Point(10, 20), ((DrawChart)items[5]).Location);
            // A Font with only a name gives the chart 10.5 points.
            Assert.Equal(10.5f, ((DrawChart)items[5]).Font.Size);
            Assert.Equal(new Point(10, 20), ((DrawTable)items[6]).Location);
            Assert.Equal(new Point(10, 20), ((DrawTitle)items[7]).Location);
            Assert.Equal(2, ((DrawTitle)items[7]).Alig);
        }

        [Fact]
        public void SavedItemsLoadAgainAsTheyWere()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes 10.5 as 10,5, so this checks that saving and reading numbers does not
            // depend on the thread's culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                string text = "<Item Type=\"Static\" Location=\"10,20\" Font=\"宋体,10.5,1,0,0\" Text=\"A &amp; &quot;B&quot; &lt;C&gt;\" />";
                // The added text item follows the page at index 1, so the fixed items move up by
                // one: the Line is at 3 and the Image at 4.
                List<DrawItem> items = DrawHelper.GetDrawItemFromXmlString(Template("<Item Type=\"Page\" Location=\"5,7\" Size=\"595,842\" />" + text));

                // The parsed items are written back and parsed again, and they must come back
                // unchanged, including the escaped ampersand, quotes and angle brackets.
                List<DrawItem> again = DrawHelper.GetDrawItemFromXmlString(DrawHelper.GetXmlString(items.ToArray()));
                DrawText saved = (DrawText)again[1];
                Assert.Equal("A & \"B\" <C>", saved.Text);
                Assert.Equal(10.5f, saved.Font.Size);
                Assert.True(saved.Font.Bold);
                // The reloaded location is still 15,27, so the page offset is not applied a second
                // time when the saved items are read.
                Assert.Equal(new Point(15, 27), saved.Location);
                Assert.Equal(new Point(35, 47), ((DrawLine)again[3]).Point2);
                Assert.Equal(new Point(15, 27), ((DrawImage)again[4]).Location);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ASecondPageIsRefusedWithTheSinglePageError()
        {
            string page = "<Item Type=\"Page\" Location=\"0,0\" Size=\"595,842\" />";
            Assert.Equal(new Size(595, 842), DrawHelper.GetDrawPageFromXmlString(Template(page)).Size);

            // A second Page item makes parsing throw a plain Exception with this message.
            Exception e = Assert.Throws<Exception>(() => DrawHelper.GetDrawPageFromXmlString(Template(page + page)));
            Assert.Equal("模板格式不正确，请确保只有一个页面配置项！", e.Message);
        }
    }
}
