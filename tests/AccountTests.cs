/*
 * These tests cover the account dialogs. Each test fills a dialog's text boxes, presses its save
 * button, and then checks both the messages shown and the sh_user row of user 1. xUnit builds a
 * new instance for every test, so the constructor resets the database each time and every test
 * starts from the seeded name, password and empty phone and e-mail.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace evralia.Tests
{
    public class AccountTests
    {
        public AccountTests()
        {
            Support.ResetDatabase();
        }

        private static DataRow User()
        {
            // The helper reads user 1 afresh on each call, so assertions see what the dialogs
            // wrote. Rows[0] requires the seeded user to exist.
            return MySqlHelper.GetDataSet("select * from sh_user where user_id = 1").Tables[0].Rows[0];
        }

        /// <summary>
        /// Shows the dialog, types the values into the named text boxes (name, value, ...), clicks
        /// its save button and returns the messages it showed.
        /// </summary>
        private static List<string> Save(Form form, params string[] fields)
        {
            form.Show();
            // The loop steps by two: fields[i] is a control name and fields[i + 1] is its text, so
            // the arguments must come in pairs.
            for (int i = 0; i < fields.Length; i += 2)
            {
                Support.Find<TextBox>(form, fields[i]).Text = fields[i + 1];
            }
            List<string> messages = Support.AnswerDialogs(() => Support.Find<Button>(form, "buttonSave").PerformClick());
            // The form is closed after each save, so every call leaves no window open.
            form.Close();
            return messages;
        }

        [Fact]
        public void BoundPhoneAndEmailShowInTheUserDialogWhichSavesANewName()
        {
            string[] saved = { MessageWordsHelper.SaveSuccessWordTip() };
            // The phone and e-mail are bound first so that EditUser, opened afterwards, has them
            // to show.
            Assert.Equal(saved, Save(new AddPhone("1"), "textPhone", "13800000001"));
            Assert.Equal(saved, Save(new AddEmail("1"), "textEmail", "admin@example.com"));

            EditUser form = new EditUser("1");
            form.Show();
            // 管理员 is the seeded name of user 1.
            Assert.Equal("管理员", Support.Find<TextBox>(form, "textUserName").Text);
            Assert.Equal("13800000001", Support.Find<TextBox>(form, "textPhone").Text);
            Assert.Equal("admin@example.com", Support.Find<TextBox>(form, "textEmail").Text);
            Assert.Equal(saved, Save(form, "textUserName", "张医生"));
            Assert.Equal("张医生", User()["user_name"]);
        }

        [Fact]
        public void ThePasswordChangesOnlyWithTheRightOldOneAndTwoEqualNewOnes()
        {
            // 654321 is not the seeded password 123456, so the save is refused even though the two
            // new passwords match.
            Assert.Equal(new[] { MessageWordsHelper.OldPasswordWrongWordTip() },
                Save(new EditAcount("1"), "textOldPassword", "654321", "textNewPassword", "abc", "textRepeatPassword", "abc"));
            Assert.Equal(new[] { MessageWordsHelper.PasswordDifferWordTip() },
                Save(new EditAcount("1"), "textOldPassword", "123456", "textNewPassword", "abc", "textRepeatPassword", "abd"));
            // Neither refused attempt changed the stored password.
            Assert.Equal("123456", User()["password"]);

            Assert.Equal(new[] { MessageWordsHelper.EditSuccessWordTip() },
                Save(new EditAcount("1"), "textOldPassword", "123456", "textNewPassword", "abc", "textRepeatPassword", "abc"));
            Assert.Equal("abc", User()["password"]);
        }

        [Fact]
        public void APhoneOrEmailChangesFromAHeldOldValueOnly()
        {
            // Known old values are bound here so the old-value checks below have something to
            // match.
            MySqlHelper.ExecuteSql("update sh_user set phone = '13800000001', email = 'old@example.com' where user_id = 1");

            // An old value that the account does not hold is refused, and the stored value stays
            // as it was.
            Assert.Equal(new[] { MessageWordsHelper.PhoneNotFoundWordTip() },
                Save(new EditPhone(), "textOldPhone", "13900000009", "textNewPhone", "13800000002"));
            Assert.Equal(new[] { MessageWordsHelper.EmailNotFoundWordTip() },
                Save(new EditEmail(), "textOldEmail", "nobody@example.com", "textNewEmail", "new@example.com"));
            Assert.Equal("13800000001", User()["phone"]);
            Assert.Equal("old@example.com", User()["email"]);

            string[] edited = { MessageWordsHelper.EditSuccessWordTip() };
            Assert.Equal(edited, Save(new EditPhone(), "textOldPhone", "13800000001", "textNewPhone", "13800000002"));
            Assert.Equal(edited, Save(new EditEmail(), "textOldEmail", "old@example.com", "textNewEmail", "new@example.com"));
            Assert.Equal("13800000002", User()["phone"]);
            Assert.Equal("new@example.com", User()["email"]);
        }

        [Fact]
        public void AnEmptyFieldIsRefusedAndNothingIsWritten()
        {
            // The snapshot of every column is compared at the end to show that no refused save
            // wrote anything.
            object[] before = User().ItemArray;
            string[] empty = { MessageWordsHelper.EmptyWordTip() };
            Assert.Equal(empty, Save(new EditUser("1"), "textUserName", ""));
            // With no field arguments, the phone box is left empty.
            Assert.Equal(empty, Save(new AddPhone("1")));
            Assert.Equal(empty, Save(new AddEmail("1")));
            // The repeat box is left empty, so the save is refused even though the old password is
            // right.
            Assert.Equal(empty, Save(new EditAcount("1"), "textOldPassword", "123456", "textNewPassword", "abc"));
            // An empty old value would match every account with no phone or e-mail bound.
            Assert.Equal(empty, Save(new EditPhone(), "textNewPhone", "13800000002"));
            Assert.Equal(empty, Save(new EditEmail(), "textNewEmail", "new@example.com"));
            Assert.Equal(before, User().ItemArray);
        }
    }
}
