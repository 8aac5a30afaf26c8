using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Changes a bound e-mail address from its old value to a new one, on every account that holds
    /// the old value; none holding it is reported.
    /// </summary>
    public class EditEmail : DialogForm
    {
        private TextBox textOldEmail;
        private TextBox textNewEmail;

        public EditEmail()
        {
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (AnyEmpty(textOldEmail, textNewEmail))
            {
                return;
            }
            SaveRows(MessageWordsHelper.EmailNotFoundWordTip(), "update sh_user set email = @new where email = @old",
                new MySqlParameter("@new", textNewEmail.Text), new MySqlParameter("@old", textOldEmail.Text));
        }

        private void InitializeComponent()
        {
            this.AddTitle("更改邮箱");
            this.textOldEmail = this.AddField("OldEmail", "原邮箱：", 56);
            this.textNewEmail = this.AddField("NewEmail", "新邮箱：", 96);
            this.AddSaveButtons(146, new EventHandler(this.buttonSave_Click));
            this.EndDialog("EditEmail", "更改邮箱", 360, 191);
        }
    }
}
