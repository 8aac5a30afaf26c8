/*
 * Queries MySQL once for the number of undeleted tests per project and sample type, keeps the
 * whole result in table, and shows it a page at a time in the grid and in a spline chart. The
 * constructor sets up the grid and subscribes to the pager before LoadData runs. LoadData sets the
 * pager's totals and index before ShowPage reads them. Each page change only reruns ShowPage on
 * the cached table, without querying again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MySql.Data.MySqlClient;

namespace evralia
{
    public class Sampletype : Form
    {
        private Pager pager11;
        private Chart chart1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn proname;
        private DataGridViewTextBoxColumn name;
        private string M_str_sqlcon = MySqlHelper.ConnectionString;
        private IContainer components = null;
        /// <summary>
        /// Starts empty so the paging and ShowPage still work with zero rows when the query fails.
        /// </summary>
        private DataTable table = new DataTable();
        public Sampletype()
        {
            this.InitializeComponent();
            // Only the designer's proname and name columns appear, so the num count is shown only
            // in the chart.
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.pager11.PageChanged += new EventHandler(this.pager11_PageChanged);
            this.LoadData();
        }
        /// <summary>
        /// Counts the undeleted tests per project and sample type and shows the first page.
        /// </summary>
        private void LoadData()
        {
            DataSet ds = this.returnTable("select project_name as proname, sample_type as name, count(*) as num from sh_test_info where is_del = 0 group by project_name, sample_type order by project_name, sample_type");
            if (ds.Tables.Count > 0)
            {
                this.table = ds.Tables[0];
            }
            this.pager11.TotalCount = this.table.Rows.Count;
            // Ceiling division: 23 rows with a page size of 10 give (23 + 9) / 10 = 3 pages.
            this.pager11.PageCount = (this.table.Rows.Count + this.pager11.PageSize - 1) / this.pager11.PageSize;
            this.pager11.PageIndex = this.pager11.PageCount > 0 ? 1 : 0;
            this.ShowPage();
        }
        /// <summary>
        /// The grid shows the pager's current page of rows, and Series1 the counts of those rows
        /// against their row numbers (11 to 13 on the second page of ten).
        /// </summary>
        private void ShowPage()
        {
            DataTable page = this.table.Clone();
            // With PageIndex 0 for an empty table, start is -10, and Math.Max keeps the loop from
            // reading a negative row.
            int start = (this.pager11.PageIndex - 1) * this.pager11.PageSize;
            for (int i = Math.Max(start, 0); i < this.table.Rows.Count && i < start + this.pager11.PageSize; i++)
            {
                page.ImportRow(this.table.Rows[i]);
            }
            this.dataGridView1.DataSource = page;
            Series series = this.chart1.Series[0];
            series.Points.Clear();
            for (int i = 0; i < page.Rows.Count; i++)
            {
                series.Points.AddXY(start + i + 1, Convert.ToInt32(page.Rows[i]["num"]));
            }
        }
        private void pager11_PageChanged(object sender, EventArgs e)
        {
            this.ShowPage();
        }
        /// <summary>
        /// On any failure the error message goes to the console and the DataSet comes back empty,
        /// which is why LoadData checks Tables.Count.
        /// </summary>
        public DataSet returnTable(string strSQL) {
      DataSet myds = new DataSet();
      try {
        MySqlDataAdapter mda = new MySqlDataAdapter(strSQL, this.M_str_sqlcon);
        mda.Fill(myds);
        return myds;
      } catch (Exception e) {
        Console.WriteLine(e.Message);
      }
      return myds;
    }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Sampletype));
            this.proname = new DataGridViewTextBoxColumn();
            this.name = new DataGridViewTextBoxColumn();
            this.pager11 = new Pager();
            this.chart1 = new Chart();
            this.dataGridView1 = new DataGridView();
            ChartArea chartArea2 = new ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            Series series2 = new Series();
            ((ISupportInitialize)this.chart1).BeginInit();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.pager11, "pager11");
            this.pager11.Name = "pager11";
            this.pager11.PageCount = 0;
            this.pager11.PageIndex = 0;
            this.pager11.PageSize = 10;
            this.pager11.TotalCount = 0;
            chartArea2.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea2);
            legend1.Enabled = false;
            legend1.IsDockedInsideChartArea = false;
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            legend1.Position.Auto = false;
            legend1.Position.Height = 12.12121f;
            legend1.Position.Width = 26.99387f;
            legend1.Position.X = 70.00613f;
            legend1.Position.Y = 3f;
            legend1.TableStyle = LegendTableStyle.Wide;
            this.chart1.Legends.Add(legend1);
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.Name = "chart1";
            this.chart1.Palette = ChartColorPalette.None;
            this.chart1.PaletteCustomColors = new Color[] { Color.Red };
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Spline;
            series2.LabelForeColor = Color.Red;
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.chart1.Series.Add(series2);
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.proname, this.name });
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 30;
            this.proname.DataPropertyName = "proname";
            resources.ApplyResources(this.proname, "proname");
            this.proname.Name = "proname";
            this.name.DataPropertyName = "name";
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.chart1);
            base.Controls.Add(this.pager11);
            base.Name = "Sampletype";
            ((ISupportInitialize)this.chart1).EndInit();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
