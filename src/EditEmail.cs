using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Changes a bound e-mail address from its old value to a new one, on every account that holds
    /// the old value; none holding it is reported.
    /// </summary>
    public class EditEmail : Form
    {
        private Label labelTitle;
        private Label labelOldEmail;
        private TextBox textOldEmail;
        private Label labelNewEmail;
        private TextBox textNewEmail;
        private Button buttonSave;
        private Button buttonCancel;

        public EditEmail()
        {
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (textOldEmail.Text == "" || textNewEmail.Text == "")
            {
                MessageShow empty = new MessageShow(MessageWordsHelper.EmptyWordTip(), "");
                empty.ShowDialog();
                return;
            }
            try
            {
                int rows = MySqlHelper.ExecuteSql("update sh_user set email = @new where email = @old",
                    new MySqlParameter("@new", textNewEmail.Text), new MySqlParameter("@old", textOldEmail.Text));
                if (rows == 0)
                {
                    MessageShow none = new MessageShow(MessageWordsHelper.EmailNotFoundWordTip(), "");
                    none.ShowDialog();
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
            this.labelOldEmail = new Label();
            this.textOldEmail = new TextBox();
            this.labelNewEmail = new Label();
            this.textNewEmail = new TextBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(20, 15);
            this.labelTitle.Size = new Size(320, 24);
            this.labelTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelTitle.Text = "更改邮箱";
            this.labelTitle.Name = "labelTitle";
            this.labelOldEmail.Location = new Point(20, 56);
            this.labelOldEmail.Size = new Size(100, 20);
            this.labelOldEmail.TextAlign = ContentAlignment.MiddleRight;
            this.labelOldEmail.Text = "原邮箱：";
            this.labelOldEmail.Name = "labelOldEmail";
            this.textOldEmail.Location = new Point(125, 56);
            this.textOldEmail.Size = new Size(210, 26);
            this.textOldEmail.Name = "textOldEmail";
            this.labelNewEmail.Location = new Point(20, 96);
            this.labelNewEmail.Size = new Size(100, 20);
            this.labelNewEmail.TextAlign = ContentAlignment.MiddleRight;
            this.labelNewEmail.Text = "新邮箱：";
            this.labelNewEmail.Name = "labelNewEmail";
            this.textNewEmail.Location = new Point(125, 96);
            this.textNewEmail.Size = new Size(210, 26);
            this.textNewEmail.Name = "textNewEmail";
            this.buttonSave.Location = new Point(90, 146);
            this.buttonSave.Size = new Size(80, 30);
            this.buttonSave.Text = "保存";
            this.buttonSave.BackColor = Color.FromArgb(73, 208, 203);
            this.buttonSave.ForeColor = Color.White;
            this.buttonSave.FlatStyle = FlatStyle.Flat;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonCancel.Location = new Point(190, 146);
            this.buttonCancel.Size = new Size(80, 30);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonSave;
            this.CancelButton = this.buttonCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 191);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelOldEmail);
            this.Controls.Add(this.textOldEmail);
            this.Controls.Add(this.labelNewEmail);
            this.Controls.Add(this.textNewEmail);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "更改邮箱";
            this.Name = "EditEmail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
