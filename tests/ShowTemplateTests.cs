/*
 * Tests ShowTemplate, which previews a print template either from a stored template row or from a
 * template file, and the Template page buttons that open it. Place gives each draw item's expected
 * position. Shown checks that panel1 matches the items of the sample template file and returns the
 * label texts. The tests then check the contact values: from a row they are filled in, and from a
 * file only their prefixes appear.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace evralia.Tests
{
    public class ShowTemplateTests
    {
        public ShowTemplateTests()
        {
            Support.ResetDatabase();
        }

        private static Point Place(DrawItem item)
        {
            DrawLine line = item as DrawLine;
            // A line is placed at its first point; for any other item the Location property is
            // read by reflection on the item's runtime type.
            return line != null ? line.Point1 : (Point)item.GetType().GetProperty("Location").GetValue(item);
        }

        /// <summary>
        /// Shows the preview and checks that panel1 holds one control per item of the sample
        /// template (the Page excepted), each at its item's place; returns the labels' texts.
        /// </summary>
        private static string[] Shown(ShowTemplate form)
        {
            form.Show();
            // The DrawPage item gets no control, so it is left out of the expected list.
            List<DrawItem> items = DrawHelper.GetDrawItem("templates/report.xml").Where(i => !(i is DrawPage)).ToList();
            Control.ControlCollection shown = Support.Find<Panel>(form, "panel1").Controls;
            Assert.Equal(items.Count, shown.Count);
            // Positions are compared in sequence, so the controls must also be in the same order
            // as the template's items.
            Assert.Equal(items.Select(Place), shown.Cast<Control>().Select(c => c.Location));
            return shown.OfType<Label>().Select(l => l.Text).ToArray();
        }

        [Fact]
        public void ATemplateRowShowsItsItemsWithTheRowsContactValuesAndClosesWithItsButton()
        {
            ShowTemplate form = new ShowTemplate(1);
            string[] texts = Shown(form);

            Assert.Contains("示例宠物医院", texts);
            Assert.Contains("电话：010-12345678", texts);
            Assert.Contains("联系人：张医生", texts);
            Assert.Contains("地址：示例市示例路1号", texts);
            Support.Find<Button>(form, "button1").PerformClick();
            // Clicking button1 disposes the form, so no Close is needed.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ATemplateFileShowsItsItemsWithEmptyContactValues()
        {
            ShowTemplate form = new ShowTemplate("templates/report.xml");
            string[] texts = Shown(form);

            // Without a template row there are no contact values, so only the prefixes appear.
            Assert.Contains("电话：", texts);
            Assert.Contains("联系人：", texts);
            form.Close();
        }

        [Fact]
        public void TheTemplatePagePreviewsTheSelectedRowOrThePickedFileAndRefusesWithoutOne()
        {
            Template page = new Template("1");
            page.Show();
            int closed;
            // With a row selected, Preview opens one modal dialog and shows no message.
            Assert.Empty(Support.AnswerDialogs(() => Support.Find<Button>(page, "btnPreview").PerformClick(), out closed));
            Assert.Equal(1, closed);
            // Preview File with an empty path is refused with one message.
            Assert.Equal(new[] { "请选择模板文件！" }, Support.AnswerDialogs(() => Support.Find<Button>(page, "btnPreviewFile").PerformClick()));
            Support.Find<TextBox>(page, "txtPath").Text = "templates/report.xml";
            Assert.Empty(Support.AnswerDialogs(() => Support.Find<Button>(page, "btnPreviewFile").PerformClick(), out closed));
            Assert.Equal(1, closed);
            page.Close();

            Template empty = new Template("2");
            empty.Show();
            // The page built for "2" has no template to select, so Preview is refused.
            Assert.Equal(new[] { "请选择模板！" }, Support.AnswerDialogs(() => Support.Find<Button>(empty, "btnPreview").PerformClick()));
            empty.Close();
        }
    }
}
