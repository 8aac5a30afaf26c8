/*
 * Built like AddEmail from DialogForm's helpers: the id is stored, InitializeComponent lays out
 * one row and the two buttons, and 保存 passes a parameterised update to SaveRows.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Binds a phone number to the account userId: its sh_user.phone is set to what is typed.
    /// </summary>
    public class AddPhone : DialogForm
    {
        private TextBox textPhone;

        private string userId;

        public AddPhone(string userId)
        {
            this.userId = userId;
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // An empty box ends the click here once AnyEmpty has shown its message, and the dialog
            // stays open for another try.
            if (AnyEmpty(textPhone))
            {
                return;
            }
            SaveRows(null, "update sh_user set phone = @value where user_id = @id",
                new MySqlParameter("@value", textPhone.Text), new MySqlParameter("@id", userId));
        }

        private void InitializeComponent()
        {
            this.AddTitle("绑定手机");
            this.textPhone = this.AddField("Phone", "手机号：", 56);
            this.AddSaveButtons(106, new EventHandler(this.buttonSave_Click));
            this.EndDialog("AddPhone", "绑定手机", 360, 151);
        }
    }
}
