using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// The result table of a report: a header row and one 25 px row per result (project, item,
    /// result, reference range, unit and a TableChart of the result against its range). The
    /// columns end at 110, 201, 267, 358 and 409 px and, the chart's, at 535 template units times
    /// the ratio, where the print code draws its rules. Controls[0] holds the header Labels, a
    /// TableLayoutPanel of the rows' Labels and the TableCharts.
    /// </summary>
    public class TableTemp : UserControl
    {
        private const int RowHeight = 25;
        private static readonly int[] Columns = { 0, 110, 201, 267, 358, 409 };
        private Panel panel;
        private Label[] headers;
        private Color color = Color.FromArgb(73, 208, 203);
        private float ratio = 1;

        public TableTemp()
        {
            panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.Margin = new Padding(0);
            panel.BackColor = Color.White;
            Controls.Add(panel);
            string[] texts = MessageWordsHelper.IsChinese
                ? new[] { "项目", "检测项", "结果", "参考范围", "单位", "结果图示" }
                : new[] { "Project", "Item", "Result", "Reference", "Unit", "Chart" };
            headers = new Label[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                headers[i] = CellLabel(texts[i]);
                headers[i].BackColor = color;
                panel.Controls.Add(headers[i]);
            }
            PlaceHeaders();
            panel.Paint += new PaintEventHandler(panel_Paint);
        }

        /// <summary>
        /// Each cell leaves its left column and its bottom line free for the rules painted
        /// under it; the header leaves the top line free too.
        /// </summary>
        private void PlaceHeaders()
        {
            for (int i = 0; i < headers.Length; i++)
            {
                int right = i + 1 < Columns.Length ? Columns[i + 1] : Columns[5] + ChartWidth();
                headers[i].Location = new Point(Columns[i] + 1, 1);
                headers[i].Size = new Size(right - Columns[i] - 1, RowHeight - 2);
            }
        }

        private void panel_Paint(object sender, PaintEventArgs e)
        {
            int right = Columns[5] + ChartWidth();
            e.Graphics.DrawLine(Pens.Black, 0, 0, right, 0);
            for (int y = RowHeight - 1; y < Height; y += RowHeight)
            {
                e.Graphics.DrawLine(Pens.Black, 0, y, right, y);
            }
            foreach (int x in Columns)
            {
                e.Graphics.DrawLine(Pens.Black, x, 0, x, Height);
            }
            e.Graphics.DrawLine(Pens.Black, right, 0, right, Height);
        }

        private void rows_Paint(object sender, PaintEventArgs e)
        {
            Control rows = (Control)sender;
            for (int y = RowHeight - 1; y < rows.Height; y += RowHeight)
            {
                e.Graphics.DrawLine(Pens.Black, 0, y, rows.Width, y);
            }
            for (int i = 0; i < 5; i++)
            {
                e.Graphics.DrawLine(Pens.Black, Columns[i], 0, Columns[i], rows.Height);
            }
        }

        private int ChartWidth()
        {
            return (int)(535 * ratio) - Columns[5];
        }

        private Label CellLabel(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.Font = Font;
            label.Margin = new Padding(0);
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }

        public void SetColor(Color color)
        {
            this.color = color;
            foreach (Label header in headers)
            {
                header.BackColor = color;
            }
        }

        public void SetFont(Font font)
        {
            Font = font;
            foreach (Label header in headers)
            {
                header.Font = font;
            }
        }

        public void SetRatio(float ratio)
        {
            this.ratio = ratio;
            PlaceHeaders();
        }

        /// <summary>
        /// One row per row of the table, which has the columns project_name, child_name,
        /// result_value, result_unit, reference_data, reference_min and reference_max.
        /// </summary>
        public void AddData(DataTable table)
        {
            TableLayoutPanel rows = new TableLayoutPanel();
            rows.Margin = new Padding(0);
            rows.ColumnCount = 5;
            rows.RowCount = table.Rows.Count;
            for (int i = 0; i < 5; i++)
            {
                rows.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, Columns[i + 1] - Columns[i]));
            }
            rows.Location = new Point(0, RowHeight);
            rows.Size = new Size(Columns[5], RowHeight * table.Rows.Count);
            rows.BackColor = Color.White;
            rows.Paint += new PaintEventHandler(rows_Paint);
            for (int r = 0; r < table.Rows.Count; r++)
            {
                DataRow dr = table.Rows[r];
                rows.RowStyles.Add(new RowStyle(SizeType.Absolute, RowHeight));
                string[] cells = { dr["project_name"].ToString(), dr["child_name"].ToString(), dr["result_value"].ToString(),
                    dr["reference_data"].ToString(), dr["result_unit"].ToString() };
                for (int c = 0; c < cells.Length; c++)
                {
                    Label label = CellLabel(cells[c]);
                    label.Dock = DockStyle.Fill;
                    // Transparent: the print code fills a row label's back colour over the rule
                    // above it.
                    label.BackColor = Color.Transparent;
                    label.Margin = new Padding(1, 0, 0, 1);
                    rows.Controls.Add(label, c, r);
                }
                TableChart chart = new TableChart();
                chart.Location = new Point(Columns[5] + 1, RowHeight * (r + 1));
                chart.Size = new Size(ChartWidth() - 1, RowHeight - 1);
                chart.SetData(dr["result_value"].ToString(), Convert.ToDouble(dr["reference_min"], CultureInfo.InvariantCulture),
                    Convert.ToDouble(dr["reference_max"], CultureInfo.InvariantCulture), color);
                panel.Controls.Add(chart);
            }
            panel.Controls.Add(rows);
            Height = RowHeight * (table.Rows.Count + 1);
        }
    }
}
