using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Changes a bound phone number from its old value to a new one, on every account that holds
    /// the old value; none holding it is reported.
    /// </summary>
    public class EditPhone : DialogForm
    {
        private TextBox textOldPhone;
        private TextBox textNewPhone;

        public EditPhone()
        {
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (AnyEmpty(textOldPhone, textNewPhone))
            {
                return;
            }
            SaveRows(MessageWordsHelper.PhoneNotFoundWordTip(), "update sh_user set phone = @new where phone = @old",
                new MySqlParameter("@new", textNewPhone.Text), new MySqlParameter("@old", textOldPhone.Text));
        }

        private void InitializeComponent()
        {
            this.AddTitle("更改手机");
            this.textOldPhone = this.AddField("OldPhone", "原手机号：", 56);
            this.textNewPhone = this.AddField("NewPhone", "新手机号：", 96);
            this.AddSaveButtons(146, new EventHandler(this.buttonSave_Click));
            this.EndDialog("EditPhone", "更改手机", 360, 191);
        }
    }
}
