using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// The results page inside the main window: one row per result (sh_test_info_results) of the
    /// user's devices, or of one device, each with a check box. The top bar keeps room on the
    /// right for buttons that act on the checked rows.
    /// </summary>
    public class result : Form
    {
        string UserId = null;
        string DeviceId = null;
        private Panel panelTop;
        private Label labelTitle;
        private DataGridView dataGridView1;
        private DataGridViewCheckBoxColumn check;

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
            string sql = "select B.id, A.test_id, A.project_name, A.serial_no, A.sample_no, A.pet_name, A.master_name, B.child_name, B.result_value, B.result_unit, "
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
            dataGridView1.DataSource = MySqlHelper.GetDataSet(sql, new MySqlParameter("@user", UserId), new MySqlParameter("@device", DeviceId)).Tables[0];
        }

        private static DataGridViewTextBoxColumn Column(string field, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = field;
            column.DataPropertyName = field;
            column.HeaderText = header;
            column.FillWeight = width;
            column.ReadOnly = true;
            return column;
        }

        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.labelTitle = new Label();
            this.dataGridView1 = new DataGridView();
            this.check = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(16, 14);
            this.labelTitle.Size = new Size(160, 24);
            this.labelTitle.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.labelTitle.Text = "明细查询";
            this.labelTitle.Name = "labelTitle";
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 52;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.Add(this.labelTitle);
            this.check.Name = "check";
            this.check.HeaderText = "选择";
            this.check.FillWeight = 50;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.check,
                Column("id", "id", 50),
                Column("test_id", "test_id", 50),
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
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 600);
            this.Font = new Font("宋体", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.Name = "result";
            this.Text = "明细查询";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
