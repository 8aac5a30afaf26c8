/*
 * The device page of the main window lists the devices linked to the user and offers add, edit and
 * show-results actions on the selected row. LoadData fills the grid from a join of sh_device and
 * sh_deviceforuser. The add and edit dialogs reload the grid only when they close with OK. The
 * results action passes the selected device_id to the main window, which opens the result page for
 * that device. The device_id column stays hidden but is the key that SelectedDeviceId reads.
 */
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
    public class equipment : PageForm
    {
        string UserId = null;
        Main MainForm = null;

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
            // The query returns only the devices linked to this user through sh_deviceforuser,
            // ordered by device_id, so row order matches id order. A user with no links gets an
            // empty grid.
            string sql = "select D.* from sh_device D inner join sh_deviceforuser U on U.device_id = D.device_id where U.user_id = @user order by D.device_id";
            dataGridView1.DataSource = MySqlHelper.GetDataSet(sql, new MySqlParameter("@user", UserId)).Tables[0];
        }

        /// <summary>
        /// The device_id of the selected row, or null when the grid is empty.
        /// </summary>
        private string SelectedDeviceId()
        {
            // CurrentRow is null when the grid has no rows, so edit and results then do nothing.
            if (dataGridView1.CurrentRow == null)
            {
                return null;
            }
            // This reads the hidden device_id column, which the query fills from D.*.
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

        private void InitializeComponent()
        {
            this.BeginPage("设备列表");
            this.AddTopButton("btnAdd", "添加设备", new Rectangle(200, 10, 100, 32), new EventHandler(this.btnAdd_Click));
            this.AddTopButton("btnEdit", "编辑设备", new Rectangle(310, 10, 100, 32), new EventHandler(this.btnEdit_Click));
            this.AddTopButton("btnResult", "查看结果", new Rectangle(420, 10, 100, 32), new EventHandler(this.btnResult_Click));
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.MultiSelect = false;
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
            this.EndPage("equipment", "设备");
        }
    }
}
