/*
 * Shows the detection results of one device, or of every device tied to the user, in a grid with a
 * check box on each row, and opens reports for the checked rows. The constructor keeps the two
 * ids, builds the page and its columns, then queries at once; LoadData can be called again to
 * refresh. Each top button goes through OpenReport, which collects the checked rows and hands
 * PrintTemplate comma-joined ids read from hidden grid columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// The results page inside the main window: one row per result (sh_test_info_results) of the
    /// user's devices, or of one device, each with a check box. The top bar's buttons open the
    /// report of the checked rows (PrintTemplate).
    /// </summary>
    public class result : PageForm
    {
        string UserId = null;
        string DeviceId = null;

        /// <summary>
        /// deviceId "0" shows the results of all the user's devices; any other value those of
        /// that device.
        /// </summary>
        public result(string userId, string deviceId)
        {
            UserId = userId;
            DeviceId = deviceId;
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// 加载检测结果
        /// </summary>
        public void LoadData()
        {
            // A range whose two ends join to '0.00-0.00' is shown as a single space, while min
            // 1.20 and max 3.40 give '1.20-3.40'.
            string sql = "select B.id, A.test_id, A.device_id, A.project_name, A.serial_no, A.sample_no, A.pet_name, A.master_name, B.child_name, B.result_value, B.result_unit, "
                + "case when CONCAT(B.reference_min, '-', B.reference_max) = '0.00-0.00' then ' ' else CONCAT(B.reference_min, '-', B.reference_max) end as reference_data, B.result_pd, A.start_time "
                + "from sh_test_info_results B inner join sh_test_info A on A.test_id = B.test_id where A.is_del = 0 and ";
            if (DeviceId == "0")
            {
                sql += "A.device_id in (select device_id from sh_deviceforuser where user_id = @user)";
            }
            else
            {
                sql += "A.device_id = @device";
            }
            sql += " order by A.start_time desc, B.id";
            // Both parameters are passed whatever the branch, though the statement names only one
            // of them.
            dataGridView1.DataSource = MySqlHelper.GetDataSet(sql, new MySqlParameter("@user", UserId), new MySqlParameter("@device", DeviceId)).Tables[0];
        }

        /// <summary>
        /// The checked rows, in the grid's order.
        /// </summary>
        private List<DataGridViewRow> CheckedRows()
        {
            // EditedFormattedValue counts a box the user has just ticked even before the cell
            // commits its edit.
            return dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["check"].EditedFormattedValue)).ToList();
        }

        private static string Join(List<DataGridViewRow> rows, string column)
        {
            // Values are deduplicated in first-seen order, so test ids 7, 7, 9 give "7,9".
            return string.Join(",", rows.Select(r => r.Cells[column].Value.ToString()).Distinct());
        }

        /// <summary>
        /// Opens the report of the checked rows: single mode gets the result ids, otherwise the
        /// ids of their whole tests. An empty selection is refused.
        /// </summary>
        private void OpenReport(bool isExport, bool isSingle)
        {
            List<DataGridViewRow> rows = CheckedRows();
            if (rows.Count == 0)
            {
                ShowMessage(MessageWordsHelper.SelectResultWordTip());
                return;
            }
            string tests = Join(rows, "test_id");
            // For results 11 and 12 of test 7 and result 15 of test 9, single mode passes
            // "11,12,15" and batch mode "7,9"; the count is 2, the number of distinct tests.
            PrintTemplate print = new PrintTemplate(isSingle ? Join(rows, "id") : tests, tests.Split(',').Length, UserId, Join(rows, "device_id"), isExport, isSingle);
            print.Show();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            OpenReport(false, true);
        }

        private void btnBatchPrint_Click(object sender, EventArgs e)
        {
            OpenReport(false, false);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            OpenReport(true, false);
        }

        /// <summary>
        /// The id, test_id and device_id columns are hidden, but OpenReport reads them from each
        /// row's cells, so they must stay in the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.BeginPage("明细查询");
            this.AddTopButton("btnPrint", "打印", new Rectangle(200, 10, 100, 32), new EventHandler(this.btnPrint_Click));
            this.AddTopButton("btnBatchPrint", "批量打印", new Rectangle(310, 10, 100, 32), new EventHandler(this.btnBatchPrint_Click));
            this.AddTopButton("btnExport", "导出", new Rectangle(420, 10, 100, 32), new EventHandler(this.btnExport_Click));
            DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
            check.Name = "check";
            check.HeaderText = "选择";
            check.FillWeight = 50;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                check,
                Column("id", "id", 50),
                Column("test_id", "test_id", 50),
                Column("device_id", "device_id", 50),
                Column("project_name", "检测项目", 90),
                Column("serial_no", "流水号", 120),
                Column("sample_no", "样本号", 70),
                Column("pet_name", "宠物名称", 80),
                Column("master_name", "主人", 80),
                Column("child_name", "指标", 70),
                Column("result_value", "结果", 80),
                Column("result_unit", "单位", 70),
                Column("reference_data", "参考范围", 110),
                Column("result_pd", "判定", 60),
                Column("start_time", "检测时间", 160)});
            this.dataGridView1.Columns["id"].Visible = false;
            this.dataGridView1.Columns["test_id"].Visible = false;
            this.dataGridView1.Columns["device_id"].Visible = false;
            this.EndPage("result", "明细查询");
        }
    }
}
