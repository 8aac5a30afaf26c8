/*
 * A one-field account dialog built from DialogForm's helpers. The constructor stores the id before
 * InitializeComponent lays out the form. 保存 then hands a parameterised update to SaveRows, which
 * shows the outcome and sets the dialog result to OK on success.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Binds a e-mail address to the account userId: its sh_user.email is set to what is typed.
    /// </summary>
    public class AddEmail : DialogForm
    {
        private TextBox textEmail;

        private string userId;

        public AddEmail(string userId)
        {
            this.userId = userId;
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (AnyEmpty(textEmail))
            {
                return;
            }
            // notFound is null, so an update that matched no row still reports a successful save.
            SaveRows(null, "update sh_user set email = @value where user_id = @id",
                new MySqlParameter("@value", textEmail.Text), new MySqlParameter("@id", userId));
        }

        private void InitializeComponent()
        {
            this.AddTitle("绑定邮箱");
            this.textEmail = this.AddField("Email", "邮箱：", 56);
            this.AddSaveButtons(106, new EventHandler(this.buttonSave_Click));
            this.EndDialog("AddEmail", "绑定邮箱", 360, 151);
        }
    }
}
