/*
 * Tests the result list's print, batch print and export buttons and the report window each one
 * opens. Page builds user 1's result list and sets every row's check cell from the given ids. Open
 * clicks a button and takes the single PrintTemplate that is then open, which is why each window
 * is closed before the next button is clicked. TableRows reads the row count of the report's
 * result table. The export test answers its folder dialog and message from a timer, because
 * PerformClick does not return while those modal dialogs are open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace evralia.Tests
{
    public class ResultPrintTests
    {
        public ResultPrintTests()
        {
            Support.ResetDatabase();
        }

        /// <summary>
        /// The results page of user 1 with the given result ids checked (rows CREA 4, BUN 5,
        /// SDMA 6 of test 2, then T4 1, TSH 2, fT4 3 of test 1).
        /// </summary>
        private static result Page(params string[] ids)
        {
            result page = new result("1", "0");
            page.Show();
            foreach (DataGridViewRow row in Support.Find<DataGridView>(page, "dataGridView1").Rows)
            {
                // Every row is set, so rows not named in ids end up unchecked; the id cell is
                // compared as a string.
                row.Cells["check"].Value = ids.Contains(row.Cells["id"].Value.ToString());
            }
            return page;
        }

        /// <summary>
        /// Clicks the button and returns the report window it opened (shown, not modal).
        /// </summary>
        private static PrintTemplate Open(result page, string button)
        {
            Support.Find<Button>(page, button).PerformClick();
            // Single throws if an earlier report window is still open.
            PrintTemplate form = Application.OpenForms.OfType<PrintTemplate>().Single();
            // A modal window would hold PerformClick until it closed, so the window must come up
            // non-modal.
            Assert.False(form.Modal);
            return form;
        }

        private static int TableRows(PrintTemplate form)
        {
            return Support.Find<Panel>(form, "panel1").Controls.OfType<TableTemp>().Single().Controls[0].Controls.OfType<TableLayoutPanel>().Single().RowCount;
        }

        [Fact]
        public void PrintOpensTheCheckedResultsBatchPrintAndExportTheirWholeTests()
        {
            result page = Page("1", "4");

            PrintTemplate form = Open(page, "btnPrint");
            Assert.True(form.IsSingle);
            // Print takes only the checked results, listed in grid order: result 4 (from test 2)
            // before result 1. Their two rows fill the table.
            Assert.Equal("4,1", form.Ids);
            Assert.Equal("批量导出共 2 份", Support.Find<Label>(form, "label4").Text);
            Assert.Equal(2, TableRows(form));
            Assert.True(Support.Find<Button>(form, "btn_Print").Visible);
            form.Close();

            form = Open(page, "btnBatchPrint");
            Assert.False(form.IsSingle);
            // Batch print takes the tests the checked results belong to, test 2 then test 1, and
            // shows all six of their rows.
            Assert.Equal("2,1", form.Ids);
            Assert.Equal(6, TableRows(form));
            // Laid out on the whole A4 width (827), the six rows end above the next title.
            Panel panel = Support.Find<Panel>(form, "panel1");
            Assert.True(panel.Controls.OfType<TableTemp>().Single().Bottom <= panel.Controls.OfType<TitleTempShow>().Single(t => t.GetText() == "检测曲线").Top);
            Assert.True(Support.Find<Button>(form, "print_show").Visible);
            // Each mode shows only its own action button: batch print hides export and export
            // hides print.
            Assert.False(Support.Find<Button>(form, "btn_export").Visible);
            form.Close();

            form = Open(page, "btnExport");
            Assert.False(form.IsSingle);
            Assert.Equal("2,1", form.Ids);
            Assert.True(Support.Find<Button>(form, "btn_export").Visible);
            Assert.False(Support.Find<Button>(form, "btn_Print").Visible);
            form.Close();
            page.Close();
        }

        [Fact]
        public void EachButtonRefusesAnEmptySelection()
        {
            result page = Page();
            foreach (string button in new[] { "btnPrint", "btnBatchPrint", "btnExport" })
            {
                // Each button shows the same single message, and none of them opens a report
                // window.
                Assert.Equal(new[] { "请选择检测结果！" }, Support.AnswerDialogs(() => Support.Find<Button>(page, button).PerformClick()));
            }
            Assert.Empty(Application.OpenForms.OfType<PrintTemplate>());
            page.Close();
        }

        /// <summary>
        /// The folder dialog is answered with the home folder ("Personal" in Mono's folder tree)
        /// and OK; the bitmap saved there holds the report drawn with its child controls.
        /// </summary>
        [Fact]
        public void ExportSavesTheReportAsABitmapInTheChosenFolder()
        {
            PrintTemplate form = Open(Page("1"), "btnExport");
            TableTemp table = Support.Find<Panel>(form, "panel1").Controls.OfType<TableTemp>().Single();
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string[] before = Directory.GetFiles(home, "*.bmp");
            string message = null;
            // AnswerDialogs only closes dialogs, but the folder dialog needs a node chosen and OK
            // pressed, so this test uses its own timer.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (f is MessageShow)
                    {
                        message = Support.Find<Label>(f, "labelMessage").Text;
                        f.Close();
                        continue;
                    }
                    TreeView tree = f.Controls.Cast<Control>().OfType<TreeView>().Single();
                    // The home folder is the child node named Personal under the tree's first
                    // root.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
                    f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }
            };
            timer.Start();
            Support.Find<Button>(form, "btn_export").PerformClick();
            timer.Dispose();

            Assert.Equal("保存成功！", message);
            // Except(before) leaves the one bitmap this export created.
            string file = Directory.GetFiles(home, "*.bmp").Except(before).Single();
            Bitmap bitmap = new Bitmap(file);
            int width = bitmap.Width;
            // The colour is read 5 px inside the table's top-left corner, in the table's header.
            Color header = bitmap.GetPixel(table.Left + 5, table.Top + 5);
            bitmap.Dispose();
            // The file is deleted before the asserts, so a failing check leaves no stray bitmap
            // behind.
            File.Delete(file);
            Assert.Equal(827, width);
            Assert.Equal(Color.FromArgb(73, 208, 203).ToArgb(), header.ToArgb());
            form.Close();
        }
    }
}
