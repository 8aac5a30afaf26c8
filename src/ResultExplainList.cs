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
    public class ResultExplainList : PageForm
    {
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

        private void InitializeComponent()
        {
            this.BeginPage("结果解释");
            this.AddTopButton("btnStatistics", "统计", new Rectangle(190, 12, 90, 28), new EventHandler(this.btnStatistics_Click));
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                Column("proname", "项目", 80),
                Column("result_jgUp", "下限", 70),
                Column("result_jgDown", "上限", 70),
                Column("result_unit", "单位", 80),
                Column("result_type", "结果类型", 90),
                Column("result_jg", "结果", 160),
                Column("result_lcyy", "临床意义", 360)});
            this.EndPage("ResultExplainList", "结果解释");
        }
    }
}
