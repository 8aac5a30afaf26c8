using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Changes a bound phone number from its old value to a new one, on every account that holds
    /// the old value; none holding it is reported.
    /// </summary>
    public class EditPhone : Form
    {
        private Label labelTitle;
        private Label labelOldPhone;
        private TextBox textOldPhone;
        private Label labelNewPhone;
        private TextBox textNewPhone;
        private Button buttonSave;
        private Button buttonCancel;

        public EditPhone()
        {
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (textOldPhone.Text == "" || textNewPhone.Text == "")
            {
                MessageShow empty = new MessageShow(MessageWordsHelper.EmptyWordTip(), "");
                empty.ShowDialog();
                return;
            }
            try
            {
                int rows = MySqlHelper.ExecuteSql("update sh_user set phone = @new where phone = @old",
                    new MySqlParameter("@new", textNewPhone.Text), new MySqlParameter("@old", textOldPhone.Text));
                if (rows == 0)
                {
                    MessageShow none = new MessageShow(MessageWordsHelper.PhoneNotFoundWordTip(), "");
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
            this.labelOldPhone = new Label();
            this.textOldPhone = new TextBox();
            this.labelNewPhone = new Label();
            this.textNewPhone = new TextBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(20, 15);
            this.labelTitle.Size = new Size(320, 24);
            this.labelTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelTitle.Text = "更改手机";
            this.labelTitle.Name = "labelTitle";
            this.labelOldPhone.Location = new Point(20, 56);
            this.labelOldPhone.Size = new Size(100, 20);
            this.labelOldPhone.TextAlign = ContentAlignment.MiddleRight;
            this.labelOldPhone.Text = "原手机号：";
            this.labelOldPhone.Name = "labelOldPhone";
            this.textOldPhone.Location = new Point(125, 56);
            this.textOldPhone.Size = new Size(210, 26);
            this.textOldPhone.Name = "textOldPhone";
            this.labelNewPhone.Location = new Point(20, 96);
            this.labelNewPhone.Size = new Size(100, 20);
            this.labelNewPhone.TextAlign = ContentAlignment.MiddleRight;
            this.labelNewPhone.Text = "新手机号：";
            this.labelNewPhone.Name = "labelNewPhone";
            this.textNewPhone.Location = new Point(125, 96);
            this.textNewPhone.Size = new Size(210, 26);
            this.textNewPhone.Name = "textNewPhone";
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
            this.Controls.Add(this.labelOldPhone);
            this.Controls.Add(this.textOldPhone);
            this.Controls.Add(this.labelNewPhone);
            this.Controls.Add(this.textNewPhone);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "更改手机";
            this.Name = "EditPhone";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
