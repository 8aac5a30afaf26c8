using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// The result-explanation page inside the main window: the sh_result rows of the current
    /// language (isChinese '0' Chinese, '1' English). The top bar's Statistics button opens the
    /// statistics window (Sampletype).
    /// </summary>
    public class ResultExplainList : Form
    {
        private Panel panelTop;
        private Label labelTitle;
        private DataGridView dataGridView1;
        private Button btnStatistics;

        public ResultExplainList()
        {
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// 加载结果解释
        /// </summary>
        public void LoadData()
        {
            string sql = "select * from sh_result where isChinese = @lang order by proname, id";
            string lang = MessageWordsHelper.IsChinese ? "0" : "1";
            dataGridView1.DataSource = MySqlHelper.GetDataSet(sql, new MySqlParameter("@lang", lang)).Tables[0];
        }

        private void btnStatistics_Click(object sender, EventArgs e)
        {
            Sampletype sampletype = new Sampletype();
            sampletype.ShowDialog();
        }

        private static DataGridViewTextBoxColumn Column(string field, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = field;
            column.DataPropertyName = field;
            column.HeaderText = header;
            column.FillWeight = width;
            return column;
        }

        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.labelTitle = new Label();
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(16, 14);
            this.labelTitle.Size = new Size(160, 24);
            this.labelTitle.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.labelTitle.Text = "结果解释";
            this.labelTitle.Name = "labelTitle";
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 52;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.Add(this.labelTitle);
            this.btnStatistics = new Button();
            this.btnStatistics.Name = "btnStatistics";
            this.btnStatistics.Text = "统计";
            this.btnStatistics.Location = new Point(190, 12);
            this.btnStatistics.Size = new Size(90, 28);
            this.btnStatistics.BackColor = Color.FromArgb(73, 208, 203);
            this.btnStatistics.ForeColor = Color.White;
            this.btnStatistics.FlatStyle = FlatStyle.Flat;
            this.btnStatistics.FlatAppearance.BorderSize = 0;
            this.btnStatistics.Cursor = Cursors.Hand;
            this.btnStatistics.Click += new EventHandler(this.btnStatistics_Click);
            this.panelTop.Controls.Add(this.btnStatistics);
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                Column("proname", "项目", 80),
                Column("result_jgUp", "下限", 70),
                Column("result_jgDown", "上限", 70),
                Column("result_unit", "单位", 80),
                Column("result_type", "结果类型", 90),
                Column("result_jg", "结果", 160),
                Column("result_lcyy", "临床意义", 360)});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 600);
            this.Font = new Font("宋体", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.Name = "ResultExplainList";
            this.Text = "结果解释";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
