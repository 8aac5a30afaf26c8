using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Changes the password of the account userId: the old password must be the stored one
    /// and the new one typed twice alike.
    /// </summary>
    public class EditAcount : Form
    {
        private Label labelTitle;
        private Label labelOldPassword;
        private TextBox textOldPassword;
        private Label labelNewPassword;
        private TextBox textNewPassword;
        private Label labelRepeatPassword;
        private TextBox textRepeatPassword;
        private Button buttonSave;
        private Button buttonCancel;

        private string userId;

        public EditAcount(string userId)
        {
            this.userId = userId;
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (textOldPassword.Text == "" || textNewPassword.Text == "" || textRepeatPassword.Text == "")
            {
                MessageShow empty = new MessageShow(MessageWordsHelper.EmptyWordTip(), "");
                empty.ShowDialog();
                return;
            }
            if (textNewPassword.Text != textRepeatPassword.Text)
            {
                MessageShow differ = new MessageShow(MessageWordsHelper.PasswordDifferWordTip(), "");
                differ.ShowDialog();
                return;
            }
            try
            {
                int rows = MySqlHelper.ExecuteSql("update sh_user set password = @new where user_id = @id and password = @old",
                    new MySqlParameter("@new", textNewPassword.Text), new MySqlParameter("@id", userId),
                    new MySqlParameter("@old", textOldPassword.Text));
                if (rows == 0)
                {
                    MessageShow wrong = new MessageShow(MessageWordsHelper.OldPasswordWrongWordTip(), "");
                    wrong.ShowDialog();
                    return;
                }
                this.DialogResult = DialogResult.OK;
                MessageShow ms = new MessageShow(MessageWordsHelper.EditSuccessWordTip(), "");
                ms.ShowDialog();
            }
            catch
            {
                MessageShow ms = new MessageShow(MessageWordsHelper.EditFailWordTip(), "");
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
            this.labelOldPassword = new Label();
            this.textOldPassword = new TextBox();
            this.labelNewPassword = new Label();
            this.textNewPassword = new TextBox();
            this.labelRepeatPassword = new Label();
            this.textRepeatPassword = new TextBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(20, 15);
            this.labelTitle.Size = new Size(320, 24);
            this.labelTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelTitle.Text = "修改密码";
            this.labelTitle.Name = "labelTitle";
            this.labelOldPassword.Location = new Point(20, 56);
            this.labelOldPassword.Size = new Size(100, 20);
            this.labelOldPassword.TextAlign = ContentAlignment.MiddleRight;
            this.labelOldPassword.Text = "原密码：";
            this.labelOldPassword.Name = "labelOldPassword";
            this.textOldPassword.Location = new Point(125, 56);
            this.textOldPassword.Size = new Size(210, 26);
            this.textOldPassword.PasswordChar = '*';
            this.textOldPassword.Name = "textOldPassword";
            this.labelNewPassword.Location = new Point(20, 96);
            this.labelNewPassword.Size = new Size(100, 20);
            this.labelNewPassword.TextAlign = ContentAlignment.MiddleRight;
            this.labelNewPassword.Text = "新密码：";
            this.labelNewPassword.Name = "labelNewPassword";
            this.textNewPassword.Location = new Point(125, 96);
            this.textNewPassword.Size = new Size(210, 26);
            this.textNewPassword.PasswordChar = '*';
            this.textNewPassword.Name = "textNewPassword";
            this.labelRepeatPassword.Location = new Point(20, 136);
            this.labelRepeatPassword.Size = new Size(100, 20);
            this.labelRepeatPassword.TextAlign = ContentAlignment.MiddleRight;
            this.labelRepeatPassword.Text = "确认新密码：";
            this.labelRepeatPassword.Name = "labelRepeatPassword";
            this.textRepeatPassword.Location = new Point(125, 136);
            this.textRepeatPassword.Size = new Size(210, 26);
            this.textRepeatPassword.PasswordChar = '*';
            this.textRepeatPassword.Name = "textRepeatPassword";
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
            this.Controls.Add(this.labelOldPassword);
            this.Controls.Add(this.textOldPassword);
            this.Controls.Add(this.labelNewPassword);
            this.Controls.Add(this.textNewPassword);
            this.Controls.Add(this.labelRepeatPassword);
            this.Controls.Add(this.textRepeatPassword);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.Name = "EditAcount";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
