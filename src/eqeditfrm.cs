/*
 * Dialog that shows one sh_device row, chosen by the device_id passed to the constructor, and
 * writes edits back to it. ShowPara fills thirteen text boxes from that row during construction.
 * saveok_Click then updates seven of those columns for the same device_id: number, name, model,
 * machine code, register code, organization name and address. The use count, version and time
 * fields are therefore display-only. A successful update sets DialogResult to OK, while the other
 * two buttons just close the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    public partial class eqeditfrm : Form
    {
        /// <summary>
        /// Used both when loading and when saving, so the update targets the same row that was
        /// displayed.
        /// </summary>
        string DeviceId = null;
        /// <summary>
        /// deviceId is the device_id of the row to show and edit.
        /// </summary>
        public eqeditfrm(string deviceId)
        {
            DeviceId = deviceId;
            InitializeComponent();
            // Must run after InitializeComponent, because that call creates the text boxes this
            // method fills.
            ShowPara();
        }
        public void ShowPara()
        {
            String sqlstr2 = "select * from sh_device where device_id= '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(DeviceId) + "'";
            using (MySqlDataReader dr = MySqlHelper.ExecuteReader(sqlstr2))
            {
                // Only the first row is read. With no match, the boxes keep their designed
                // contents and an error message is shown, but the form still opens.
                if (dr.Read())
                {
                    device_no.Text = dr["device_no"].ToString();
                    device_model.Text = dr["device_model"].ToString();
                    device_name.Text = dr["device_name"].ToString();
                    machine_code.Text = dr["machine_code"].ToString();
                    register_code.Text = dr["register_code"].ToString();
                    organization_name.Text = dr["organization_name"].ToString();
                    organization_addres.Text = dr["organization_addres"].ToString();
                    use_num.Text = dr["use_num"].ToString();
                    sys_version.Text = dr["sys_version"].ToString();
                    app_version.Text = dr["app_version"].ToString();
                    firmware_version.Text = dr["firmware_version"].ToString();
                    register_time.Text = dr["register_time"].ToString();
                    last_time.Text = dr["last_time"].ToString();
                }
                else
                {
                    MessageBox.Show(MessageWordsHelper.DataErrorWordTip());
                }
            }
        }

        private void saveok_Click(object sender, EventArgs e)
        {
            // Every value is escaped once here and then quoted into the UPDATE unchanged.
            string device_id = MySql.Data.MySqlClient.MySqlHelper.EscapeString(DeviceId);
            string device_noa = MySql.Data.MySqlClient.MySqlHelper.EscapeString(device_no.Text);
            string device_namea = MySql.Data.MySqlClient.MySqlHelper.EscapeString(device_name.Text);
            string device_modela = MySql.Data.MySqlClient.MySqlHelper.EscapeString(device_model.Text);
            string machine_codea = MySql.Data.MySqlClient.MySqlHelper.EscapeString(machine_code.Text);
            string register_codea = MySql.Data.MySqlClient.MySqlHelper.EscapeString(register_code.Text);
            string organization_namea = MySql.Data.MySqlClient.MySqlHelper.EscapeString(organization_name.Text);
            string organization_addresa = MySql.Data.MySqlClient.MySqlHelper.EscapeString(organization_addres.Text);
            String sqlstr = "update sh_device set device_no='" + device_noa + "',device_name='" + device_namea + "',device_model='" + device_modela + "',machine_code='" + machine_codea + "',register_code='" + register_codea + "',organization_name='" + organization_namea + "',organization_addres='" + organization_addresa +
            "'  where device_id='" + device_id + "'";
            try
            {
                // If the UPDATE throws, DialogResult is left unset and the failure message is
                // shown instead.
                MySqlHelper.ExecuteSql(sqlstr);
                // Set before the message box, so the caller of ShowDialog receives OK and the form
                // closes once this handler returns.
                this.DialogResult = DialogResult.OK;
                MessageBox.Show(MessageWordsHelper.EditSuccessWordTip());
            }
            catch
            {
                MessageBox.Show(MessageWordsHelper.EditFailWordTip());
            }
        }

        private void savecancle_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller gets Cancel. button1_Click
            // below does the same.
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
