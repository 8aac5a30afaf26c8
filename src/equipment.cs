using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// The device page inside the main window: the devices linked to the user, with buttons to
    /// add a device, edit the selected one and show its results.
    /// </summary>
    public class equipment : Form
    {
        string UserId = null;
        Main MainForm = null;
        private Panel panelTop;
        private Label labelTitle;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnResult;
        private DataGridView dataGridView1;

        public equipment(string userId, Main main)
        {
            UserId = userId;
            MainForm = main;
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// 加载用户的设备
        /// </summary>
        public void LoadData()
        {
            string sql = "select D.* from sh_device D inner join sh_deviceforuser U on U.device_id = D.device_id where U.user_id = @user order by D.device_id";
            dataGridView1.DataSource = MySqlHelper.GetDataSet(sql, new MySqlParameter("@user", UserId)).Tables[0];
        }

        /// <summary>
        /// The device_id of the selected row, or null when the grid is empty.
        /// </summary>
        private string SelectedDeviceId()
        {
            if (dataGridView1.CurrentRow == null)
            {
                return null;
            }
            return dataGridView1.CurrentRow.Cells["device_id"].Value.ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            eqadd add = new eqadd(UserId);
            if (add.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string deviceId = SelectedDeviceId();
            if (deviceId == null)
            {
                return;
            }
            eqeditfrm edit = new eqeditfrm(deviceId);
            if (edit.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void btnResult_Click(object sender, EventArgs e)
        {
            string deviceId = SelectedDeviceId();
            if (deviceId == null)
            {
                return;
            }
            MainForm.resultboxClick(deviceId);
        }

        private static Button PageButton(string name, string text, int x)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = new Point(x, 10);
            button.Size = new Size(100, 32);
            button.BackColor = Color.FromArgb(73, 208, 203);
            button.ForeColor = Color.White;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Cursor = Cursors.Hand;
            return button;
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
            this.btnAdd = PageButton("btnAdd", "添加设备", 200);
            this.btnEdit = PageButton("btnEdit", "编辑设备", 310);
            this.btnResult = PageButton("btnResult", "查看结果", 420);
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(16, 14);
            this.labelTitle.Size = new Size(160, 24);
            this.labelTitle.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.labelTitle.Text = "设备列表";
            this.labelTitle.Name = "labelTitle";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnResult.Click += new EventHandler(this.btnResult_Click);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 52;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Controls.Add(this.btnAdd);
            this.panelTop.Controls.Add(this.btnEdit);
            this.panelTop.Controls.Add(this.btnResult);
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                Column("device_id", "device_id", 60),
                Column("device_no", "设备编号", 100),
                Column("device_name", "设备名称", 150),
                Column("device_model", "设备型号", 100),
                Column("machine_code", "机器码", 110),
                Column("organization_name", "机构名称", 150),
                Column("use_num", "使用次数", 80),
                Column("app_version", "软件版本", 80),
                Column("last_time", "最后使用时间", 160)});
            this.dataGridView1.Columns["device_id"].Visible = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 600);
            this.Font = new Font("宋体", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.Name = "equipment";
            this.Text = "设备";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
