/*
 * The constructor fills all three boxes from one query once InitializeComponent has created them.
 * Phone and e-mail are read-only here, so only user_name goes into the update that SaveRows runs.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Shows the account userId (name, bound phone and e-mail) and saves a changed name.
    /// </summary>
    public class EditUser : DialogForm
    {
        private TextBox textUserName;
        private TextBox textPhone;
        private TextBox textEmail;

        private string userId;

        public EditUser(string userId)
        {
            this.userId = userId;
            InitializeComponent();
            // InitializeComponent must run first, because this block writes into the boxes. With
            // no matching row the boxes stay empty, and a save then stops at AnyEmpty. Disposing
            // the reader also closes its connection.
            using (MySqlDataReader read = MySqlHelper.ExecuteReader("select user_name, phone, email from sh_user where user_id = @id",
                new MySqlParameter("@id", userId)))
            {
                if (read.Read())
                {
                    // A NULL column comes back as DBNull, whose ToString gives an empty string.
                    textUserName.Text = read["user_name"].ToString();
                    textPhone.Text = read["phone"].ToString();
                    textEmail.Text = read["email"].ToString();
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (AnyEmpty(textUserName))
            {
                return;
            }
            SaveRows(null, "update sh_user set user_name = @name where user_id = @id",
                new MySqlParameter("@name", textUserName.Text), new MySqlParameter("@id", userId));
        }

        private void InitializeComponent()
        {
            this.AddTitle("个人信息");
            this.textUserName = this.AddField("UserName", "用户名：", 56);
            this.textPhone = this.AddField("Phone", "手机号：", 96);
            this.textPhone.ReadOnly = true;
            this.textEmail = this.AddField("Email", "邮箱：", 136);
            this.textEmail.ReadOnly = true;
            this.AddSaveButtons(186, new EventHandler(this.buttonSave_Click));
            this.EndDialog("EditUser", "个人信息", 360, 231);
        }
    }
}
