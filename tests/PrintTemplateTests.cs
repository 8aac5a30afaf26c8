/*
 * Tests the PrintTemplate report window against the sample database, which the constructor reloads
 * before each test. Open builds a window for a comma-separated id list in single or batch mode.
 * Texts, Charts and Rows then read the shown texts, the chart captions and the table's item column
 * out of panel1, so the tests can compare them with the sample rows. Document reaches the form's
 * private print document by reflection, and Preview prints it into page images. The paging tests
 * count those pages and sample pixels from them, and each test closes the windows it opened.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace evralia.Tests
{
    public class PrintTemplateTests
    {
        public PrintTemplateTests()
        {
            Support.ResetDatabase();
        }

        /// <summary>
        /// Opens the report of user 1 with the newest template (row 1, templates/report.xml); its
        /// Load builds panel1.
        /// </summary>
        private static PrintTemplate Open(string ids, bool isSingle, out Panel panel)
        {
            PrintTemplate form = new PrintTemplate(ids, 2, "1", "1", false, isSingle);
            // Show has to come before Find, because panel1 is filled only when the form's Load
            // runs.
            form.Show();
            panel = Support.Find<Panel>(form, "panel1");
            return form;
        }

        private static List<string> Texts(Panel panel)
        {
            // Plain labels carry their text in Text and LabelControl items carry it in ShowText,
            // so both kinds are merged into one list; callers test only membership, so the order
            // of the list is irrelevant.
            return panel.Controls.OfType<Label>().Select(l => l.Text)
                .Concat(panel.Controls.OfType<LabelControl>().Select(l => l.ShowText)).ToList();
        }

        private static List<string> Charts(Panel panel)
        {
            // Single throws unless panel1 holds exactly one FlowLayoutPanel; each ChartControl's
            // caption is the one Label inside its first child control.
            return panel.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<ChartControl>()
                .Select(c => c.Controls[0].Controls.OfType<Label>().Single().Text).ToList();
        }

        /// <summary>
        /// The item column of each row of the result table.
        /// </summary>
        private static List<string> Rows(Panel panel)
        {
            // The table sits two levels down: the TableTemp's first child holds a single
            // TableLayoutPanel.
            TableLayoutPanel rows = panel.Controls.OfType<TableTemp>().Single().Controls[0].Controls.OfType<TableLayoutPanel>().Single();
            // Column 1 is read for each row from 0 to RowCount - 1; with RowCount 2 this returns
            // the texts at (1,0) and (1,1).
            return Enumerable.Range(0, rows.RowCount).Select(r => rows.GetControlFromPosition(1, r).Text).ToList();
        }

        private static PrintDocument Document(PrintTemplate form)
        {
            // printDocument1 is a private instance field; the object returned is the form's own
            // document, so the form prints with any controller set on it.
            return (PrintDocument)typeof(PrintTemplate).GetField("printDocument1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Prints the document into preview pages, as the preview dialog does.
        /// </summary>
        private static PreviewPageInfo[] Preview(PrintDocument document)
        {
            // The controller is set before Print so the pages are drawn into images instead of
            // being sent to a printer; GetPreviewPageInfo returns one entry per printed page.
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();
            return preview.GetPreviewPageInfo();
        }

        [Fact]
        public void SingleResultsShowTheFirstRowsPatientTheirTableRowsChartAndExplanations()
        {
            Panel panel;
            // In single mode with ids "1,2", the patient texts come from the first id's test.
            PrintTemplate form = Open("1,2", true, out panel);

            List<string> texts = Texts(panel);
            foreach (string text in new[] { "示例宠物医院", "宠物名称：豆豆", "物种：犬", "性别：雌", "年龄：2岁3月", "主人：李先生", "样本号：1",
                "审核人：张医生", "电话：010-12345678", "联系人：张医生", "T4:T4正常TSH:TSH偏高", "T4:甲状腺功能正常", "TSH:TSH偏高",
                "提示原发性甲状腺功能减退。", "临床症状：精神良好。", "诊断说明：结果在参考范围内。" })
            {
                Assert.Contains(text, texts);
            }
            // Titles with empty text are filtered out, so only the two captioned titles are
            // compared, in layout order.
            Assert.Equal(new[] { "检测结果", "检测曲线" }, panel.Controls.OfType<TitleTempShow>().Select(t => t.GetText()).Where(t => t != ""));
            Assert.Equal(new[] { "甲状腺" }, Charts(panel));
            Assert.Equal(new[] { "T4", "TSH" }, Rows(panel));
            // Two TableChart controls, one for each result row (T4 and TSH).
            Assert.Equal(2, panel.Controls.OfType<TableTemp>().Single().Controls[0].Controls.OfType<TableChart>().Count());
            Assert.Equal(new[] { "标准", "" }, Support.Find<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls.Cast<Control>().Select(c => c.Text));
            Assert.Equal("标准报告单", Support.Find<Label>(form, "label2").Text);
            form.Close();
        }

        [Fact]
        public void BatchTestsShowEveryResultOfThoseTestsWithAChartPerProject()
        {
            Panel panel;
            PrintTemplate form = Open("1,2", false, out panel);

            List<string> texts = Texts(panel);
            Assert.Contains("宠物名称：豆豆", texts);
            Assert.DoesNotContain("宠物名称：咪咪", texts);
            // The SDMA entry ends at its colon because that row has no explanation text.
            Assert.Contains("CREA:肌酐偏高BUN:尿素氮正常SDMA:", texts);
            Assert.Contains("临床症状：精神良好。多饮多尿。", texts);
            Assert.Equal(new[] { "甲状腺", "肾功能" }, Charts(panel));
            Assert.Equal(new[] { "T4", "TSH", "fT4", "CREA", "BUN", "SDMA" }, Rows(panel));
            // The height is 25 pixels for each of seven rows: the six item rows listed above plus
            // one more.
            Assert.Equal(25 * 7, panel.Controls.OfType<TableTemp>().Single().Height);
            form.Close();
        }

        [Fact]
        public void AnEmptyAgeLeavesTheAgeWithoutAValue()
        {
            // Clears pet_age of test 1 directly in the database; the constructor's reset restores
            // it for the next test.
            MySqlHelper.ExecuteSql("update sh_test_info set pet_age = '' where test_id = 1");
            Panel panel;
            PrintTemplate form = Open("1,2", true, out panel);

            Assert.Contains("年龄：", Texts(panel));
            form.Close();
        }

        [Fact]
        public void AReportWindowKeepsItsOwnTestsWhenAnotherIsOpen()
        {
            Panel panel;
            PrintTemplate first = Open("1", false, out panel);
            Panel other;
            // A second window on another test is opened first; the click then makes the first
            // window redraw, and it must still show its own test's patient.
            PrintTemplate second = Open("2", false, out other);

            Support.Click(Support.Find<PictureBox>(first, "1"));
            Assert.Contains("宠物名称：豆豆", Texts(panel));
            Assert.DoesNotContain("宠物名称：咪咪", Texts(panel));
            second.Close();
            first.Close();
        }

        [Fact]
        public void AChartOnTheSecondPageIsPrintedThere()
        {
            Panel panel;
            PrintTemplate form = Open("1,2", false, out panel);
            PrintDocument document = Document(form);
            // A template whose chart lies wholly below the first page.
            string path = Path.Combine(Path.GetTempPath(), "evralia-test-template.xml");
            // The Page item is 842 high and the chart starts at y 850, so none of the chart falls
            // on page one.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrintMode Version=\"1.0\"><Item Type=\"Page\" Location=\"0,0\" Size=\"595,842\" />" +
                "<Item Type=\"DrawChart\" Size=\"555,154\" Location=\"20,850\" Color=\"255,0,0\" /></PrintMode>");
            // LoadTemp rebuilds panel1 from this file in place of the template loaded by Open.
            form.LoadTemp(path, "", "", "", "", "");
            // The preview dialog opened by print_show is closed by AnswerDialogs; an empty list
            // means no MessageShow appeared.
            Assert.Empty(Support.AnswerDialogs(() => Support.Find<Button>(form, "print_show").PerformClick()));

            PreviewPageInfo[] pages = Preview(document);
            Assert.Equal(2, pages.Length);
            FlowLayoutPanel charts = panel.Controls.OfType<FlowLayoutPanel>().Single();
            Control chart = charts.Controls[0];
            Control caption = chart.Controls[0].Controls["caption"];
            using (Bitmap page = new Bitmap(pages[1].Image))
            {
                // The point sits 10 px in from the caption's left edge at its middle height, in
                // panel coordinates, moved up by PrintTemplate.ratioHeight before it is read from
                // page two; it must show the template's red fill.
                Color fill = page.GetPixel(charts.Left + chart.Left + caption.Left + 10, charts.Top + chart.Top + caption.Top + caption.Height / 2 - PrintTemplate.ratioHeight);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), fill.ToArgb());
            }
            form.Close();
        }

        [Fact]
        public void AReportTallerThanAPagePreviewsOnTwoPages()
        {
            Panel panel;
            PrintTemplate form = Open("1,2", false, out panel);
            PrintDocument document = Document(form);
            Assert.True(document.PrinterSettings.IsValid, "Mono previews and prints only with an installed printer: start cupsd and add the PDF printer (README).");
            // The lowest control must end below the page height, so the report cannot fit on one
            // page.
            Assert.True(panel.Controls.Cast<Control>().Max(c => c.Bottom) > document.DefaultPageSettings.Bounds.Height);

            int closed;
            List<string> messages = Support.AnswerDialogs(() => Support.Find<Button>(form, "print_show").PerformClick(), out closed);
            Assert.Empty(messages);
            // Exactly one dialog, the preview, is closed, and it shows no message.
            Assert.Equal(1, closed);

            Assert.Equal(2, Preview(document).Length);
            form.Close();
        }
    }
}
