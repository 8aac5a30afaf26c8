/*
 * Checks the boxes locally and leaves the old-password check to the database. The update matches
 * only a row whose user_id and stored password both equal the typed values. When no row changes,
 * SaveRows turns that into the old-password message.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Changes the password of the account userId: the old password must be the stored one
    /// and the new one typed twice alike.
    /// </summary>
    public class EditAcount : DialogForm
    {
        private TextBox textOldPassword;
        private TextBox textNewPassword;
        private TextBox textRepeatPassword;

        private string userId;

        public EditAcount(string userId)
        {
            this.userId = userId;
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (AnyEmpty(textOldPassword, textNewPassword, textRepeatPassword))
            {
                return;
            }
            // A mismatch is caught before any database call, so nothing is written.
            if (textNewPassword.Text != textRepeatPassword.Text)
            {
                Tell(MessageWordsHelper.PasswordDifferWordTip());
                return;
            }
            // Passing a notFound text makes SaveRows show the edit messages rather than the save
            // ones.
            SaveRows(MessageWordsHelper.OldPasswordWrongWordTip(), "update sh_user set password = @new where user_id = @id and password = @old",
                new MySqlParameter("@new", textNewPassword.Text), new MySqlParameter("@id", userId),
                new MySqlParameter("@old", textOldPassword.Text));
        }

        private void InitializeComponent()
        {
            this.AddTitle("修改密码");
            this.textOldPassword = this.AddField("OldPassword", "原密码：", 56);
            this.textOldPassword.PasswordChar = '*';
            this.textNewPassword = this.AddField("NewPassword", "新密码：", 96);
            this.textNewPassword.PasswordChar = '*';
            this.textRepeatPassword = this.AddField("RepeatPassword", "确认新密码：", 136);
            this.textRepeatPassword.PasswordChar = '*';
            this.AddSaveButtons(186, new EventHandler(this.buttonSave_Click));
            this.EndDialog("EditAcount", "修改密码", 360, 231);
        }
    }
}
