/*
 * Tests the sample type statistics form: a grid of project and sample type pairs, with counts as
 * points of chart1's first series, paged ten at a time by a Pager. Rows reads each grid row as
 * "project/name". With 13 pairs, the first page shows ten and the second shows three.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace evralia.Tests
{
    public class SampletypeTests
    {
        public SampletypeTests()
        {
            Support.ResetDatabase();
        }

        private static string[] Rows(Sampletype form)
        {
            return Support.Find<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["proname"].Value + "/" + r.Cells["name"].Value).ToArray();
        }

        [Fact]
        public void TheGridAndChartShowTheFirstTenPairsAndNextShowsTheRest()
        {
            Sampletype form = new Sampletype();
            form.Show();
            Series counts = Support.Find<Chart>(form, "chart1").Series[0];
            string[] first = Rows(form);
            // The first page's counts are copied out before Next replaces the series points.
            double[] firstCounts = counts.Points.Select(p => p.YValues[0]).ToArray();
            Support.Find<Button>(form, "buttonNext").PerformClick();
            string[] second = Rows(form);

            Assert.Equal(10, first.Length);
            // After Next, the points' X values are 11 to 13, the places of the last three pairs.
            Assert.Equal(new[] { 11.0, 12.0, 13.0 }, counts.Points.Select(p => p.XValue));
            // Each row's count is the chart point of the same place: deleted tests don't count.
            Dictionary<string, double> expected = new[] { "甲状腺/全血", "肾功能/血浆", "肾功能/血清", "肝功能/血浆", "胰腺炎/血清",
                "胰腺炎/全血", "心肌损伤/血清", "心肌损伤/血浆", "炎症/血清", "孕酮/血清" }.ToDictionary(p => p, p => 1.0);
            // Only these three pairs have counts above 1.
            expected["甲状腺/血清"] = 2;
            expected["肝功能/血清"] = 3;
            expected["炎症/全血"] = 2;
            // Zip matches each row, across both pages, to the count at the same position.
            Dictionary<string, double> shown = first.Concat(second)
                .Zip(firstCounts.Concat(counts.Points.Select(p => p.YValues[0])), (pair, count) => new { pair, count })
                .ToDictionary(x => x.pair, x => x.count);
            // Both sides are sorted by key, so only the pairs and their counts are compared, not
            // their order.
            Assert.Equal(expected.OrderBy(x => x.Key), shown.OrderBy(x => x.Key));
            form.Close();
        }

        [Fact]
        public void PreviousAndNextStopAtTheFirstAndLastPage()
        {
            Sampletype form = new Sampletype();
            form.Show();
            Pager pager = Support.Find<Pager>(form, "pager11");
            Support.Find<Button>(form, "buttonPrev").PerformClick();
            // Prev on the first page leaves it on page 1.
            Assert.Equal(1, pager.PageIndex);
            Support.Find<Button>(form, "buttonNext").PerformClick();
            // The second Next, from the last page, keeps it on page 2.
            Support.Find<Button>(form, "buttonNext").PerformClick();
            Assert.Equal(2, pager.PageIndex);
            Assert.Equal(3, Rows(form).Length);
            // 13 rows at ten per page give two pages.
            Assert.Equal("共 13 条    第 2 / 2 页", Support.Find<Label>(pager, "labelInfo").Text);
            form.Close();
        }

        [Fact]
        public void TheResultExplanationPageOpensTheStatistics()
        {
            ResultExplainList page = new ResultExplainList();
            page.Show();
            int closed;
            // The statistics window opens as one modal dialog and shows no message.
            Assert.Empty(Support.AnswerDialogs(() => Support.Find<Button>(page, "btnStatistics").PerformClick(), out closed));
            Assert.Equal(1, closed);
            page.Close();
        }
    }
}
