using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Shows the account userId (name, bound phone and e-mail) and saves a changed name.
    /// </summary>
    public class EditUser : Form
    {
        private Label labelTitle;
        private Label labelUserName;
        private TextBox textUserName;
        private Label labelPhone;
        private TextBox textPhone;
        private Label labelEmail;
        private TextBox textEmail;
        private Button buttonSave;
        private Button buttonCancel;

        private string userId;

        public EditUser(string userId)
        {
            this.userId = userId;
            InitializeComponent();
            using (MySqlDataReader read = MySqlHelper.ExecuteReader("select user_name, phone, email from sh_user where user_id = @id",
                new MySqlParameter("@id", userId)))
            {
                if (read.Read())
                {
                    textUserName.Text = read["user_name"].ToString();
                    textPhone.Text = read["phone"].ToString();
                    textEmail.Text = read["email"].ToString();
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (textUserName.Text == "")
            {
                MessageShow empty = new MessageShow(MessageWordsHelper.EmptyWordTip(), "");
                empty.ShowDialog();
                return;
            }
            try
            {
                MySqlHelper.ExecuteSql("update sh_user set user_name = @name where user_id = @id",
                    new MySqlParameter("@name", textUserName.Text), new MySqlParameter("@id", userId));
                this.DialogResult = DialogResult.OK;
                MessageShow ms = new MessageShow(MessageWordsHelper.SaveSuccessWordTip(), "");
                ms.ShowDialog();
            }
            catch
            {
                MessageShow ms = new MessageShow(MessageWordsHelper.SaveFailWordTip(), "");
                ms.ShowDialog();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelUserName = new Label();
            this.textUserName = new TextBox();
            this.labelPhone = new Label();
            this.textPhone = new TextBox();
            this.labelEmail = new Label();
            this.textEmail = new TextBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(20, 15);
            this.labelTitle.Size = new Size(320, 24);
            this.labelTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelTitle.Text = "个人信息";
            this.labelTitle.Name = "labelTitle";
            this.labelUserName.Location = new Point(20, 56);
            this.labelUserName.Size = new Size(100, 20);
            this.labelUserName.TextAlign = ContentAlignment.MiddleRight;
            this.labelUserName.Text = "用户名：";
            this.labelUserName.Name = "labelUserName";
            this.textUserName.Location = new Point(125, 56);
            this.textUserName.Size = new Size(210, 26);
            this.textUserName.Name = "textUserName";
            this.labelPhone.Location = new Point(20, 96);
            this.labelPhone.Size = new Size(100, 20);
            this.labelPhone.TextAlign = ContentAlignment.MiddleRight;
            this.labelPhone.Text = "手机号：";
            this.labelPhone.Name = "labelPhone";
            this.textPhone.Location = new Point(125, 96);
            this.textPhone.Size = new Size(210, 26);
            this.textPhone.ReadOnly = true;
            this.textPhone.Name = "textPhone";
            this.labelEmail.Location = new Point(20, 136);
            this.labelEmail.Size = new Size(100, 20);
            this.labelEmail.TextAlign = ContentAlignment.MiddleRight;
            this.labelEmail.Text = "邮箱：";
            this.labelEmail.Name = "labelEmail";
            this.textEmail.Location = new Point(125, 136);
            this.textEmail.Size = new Size(210, 26);
            this.textEmail.ReadOnly = true;
            this.textEmail.Name = "textEmail";
            this.buttonSave.Location = new Point(90, 186);
            this.buttonSave.Size = new Size(80, 30);
            this.buttonSave.Text = "保存";
            this.buttonSave.BackColor = Color.FromArgb(73, 208, 203);
            this.buttonSave.ForeColor = Color.White;
            this.buttonSave.FlatStyle = FlatStyle.Flat;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonCancel.Location = new Point(190, 186);
            this.buttonCancel.Size = new Size(80, 30);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonSave;
            this.CancelButton = this.buttonCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 231);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.textUserName);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.textPhone);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "个人信息";
            this.Name = "EditUser";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
