using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Binds a phone number to the account userId: its sh_user.phone is set to what is typed.
    /// </summary>
    public class AddPhone : Form
    {
        private Label labelTitle;
        private Label labelPhone;
        private TextBox textPhone;
        private Button buttonSave;
        private Button buttonCancel;

        private string userId;

        public AddPhone(string userId)
        {
            this.userId = userId;
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (textPhone.Text == "")
            {
                MessageShow empty = new MessageShow(MessageWordsHelper.EmptyWordTip(), "");
                empty.ShowDialog();
                return;
            }
            try
            {
                MySqlHelper.ExecuteSql("update sh_user set phone = @value where user_id = @id",
                    new MySqlParameter("@value", textPhone.Text), new MySqlParameter("@id", userId));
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
            this.labelPhone = new Label();
            this.textPhone = new TextBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(20, 15);
            this.labelTitle.Size = new Size(320, 24);
            this.labelTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelTitle.Text = "绑定手机";
            this.labelTitle.Name = "labelTitle";
            this.labelPhone.Location = new Point(20, 56);
            this.labelPhone.Size = new Size(100, 20);
            this.labelPhone.TextAlign = ContentAlignment.MiddleRight;
            this.labelPhone.Text = "手机号：";
            this.labelPhone.Name = "labelPhone";
            this.textPhone.Location = new Point(125, 56);
            this.textPhone.Size = new Size(210, 26);
            this.textPhone.Name = "textPhone";
            this.buttonSave.Location = new Point(90, 106);
            this.buttonSave.Size = new Size(80, 30);
            this.buttonSave.Text = "保存";
            this.buttonSave.BackColor = Color.FromArgb(73, 208, 203);
            this.buttonSave.ForeColor = Color.White;
            this.buttonSave.FlatStyle = FlatStyle.Flat;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonCancel.Location = new Point(190, 106);
            this.buttonCancel.Size = new Size(80, 30);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonSave;
            this.CancelButton = this.buttonCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 151);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.textPhone);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "绑定手机";
            this.Name = "AddPhone";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
