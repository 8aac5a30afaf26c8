/*
 * These tests cover the add-device and edit-device dialogs against the reset database. In that
 * database, user 1 is linked to device 1 and device 2 exists unlinked. Adding a device is driven
 * by a machine code and a register code, and linking is checked by counting sh_deviceforuser rows.
 * The edit test compares every shown field with the stored row, overwrites them all, and checks
 * that only the first seven are saved.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace evralia.Tests
{
    public class DeviceTests
    {
        public DeviceTests()
        {
            Support.ResetDatabase();
        }

        /// <summary>
        /// The helper counts link rows for the pair: 1 means linked once, 0 means not linked.
        /// </summary>
        private static int Links(string userId, string deviceId)
        {
            return MySqlHelper.GetDataSet("select * from sh_deviceforuser where user_id = @u and device_id = @d",
                new MySql.Data.MySqlClient.MySqlParameter("@u", userId),
                new MySql.Data.MySqlClient.MySqlParameter("@d", deviceId)).Tables[0].Rows.Count;
        }

        private static eqadd AddDevice(string machineCode, string registerCode, out System.Collections.Generic.List<string> messages)
        {
            eqadd form = new eqadd("1");
            form.Show();
            // The dialog's inputs are SizableTextBox controls, so Find must be asked for that
            // type.
            Support.Find<SizableTextBox>(form, "eq_code").Text = machineCode;
            Support.Find<SizableTextBox>(form, "eq_regcode").Text = registerCode;
            messages = Support.AnswerDialogs(() => Support.Find<Button>(form, "eq_save").PerformClick());
            // The form is returned still open so that the caller can read its DialogResult before
            // closing it.
            return form;
        }

        [Fact]
        public void AddingTheUnlinkedDeviceLinksItToTheUser()
        {
            System.Collections.Generic.List<string> messages;
            eqadd form = AddDevice("MC-2002", "RC-2002", out messages);

            Assert.Equal(1, Links("1", "2"));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new[] { MessageWordsHelper.SaveSuccessWordTip() }, messages);
            form.Close();
        }

        [Fact]
        public void AddingALinkedDeviceAgainReportsTheRepeatAndInsertsNothing()
        {
            System.Collections.Generic.List<string> messages;
            eqadd form = AddDevice("MC-1001", "RC-1001", out messages);

            // The count stays at 1, so the repeated add wrote no second link.
            Assert.Equal(1, Links("1", "1"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Equal(new[] { MessageWordsHelper.SaveFailForRepeatWordTip() }, messages);
            form.Close();
        }

        [Fact]
        public void AnUnknownCodePairReportsTheMachineCodeFailure()
        {
            System.Collections.Generic.List<string> messages;
            // The machine code of device 2 paired with the register code of device 1 matches no
            // device, so no link is made.
            eqadd form = AddDevice("MC-2002", "RC-1001", out messages);

            Assert.Equal(0, Links("1", "2"));
            Assert.Equal(new[] { MessageWordsHelper.SaveFailForMachineCodeWordTip() }, messages);
            form.Close();
        }

        [Fact]
        public void EditingShowsTheDeviceAndSavesTheEditableFields()
        {
            eqeditfrm form = new eqeditfrm("1");
            form.Show();
            string[] shown = { "device_no", "device_name", "device_model", "machine_code", "register_code", "organization_name", "organization_addres",
                "use_num", "sys_version", "app_version", "firmware_version", "register_time", "last_time" };
            DataRow before = MySqlHelper.GetDataSet("select * from sh_device where device_id = 1").Tables[0].Rows[0];
            foreach (string field in shown)
            {
                Assert.Equal(before[field].ToString(), Support.Find<SizableTextBox>(form, field).Text);
            }
            foreach (string field in shown)
            {
                Support.Find<SizableTextBox>(form, field).Text = "new " + field;
            }
            // use_num is index 7 of shown, one of the fields expected to keep its old value.
            Support.Find<SizableTextBox>(form, "use_num").Text = "99";

            int closed;
            Support.AnswerDialogs(() => Support.Find<Button>(form, "saveok").PerformClick(), out closed);

            // The save must lead to exactly one closed dialog.
            Assert.Equal(1, closed);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            DataRow after = MySqlHelper.GetDataSet("select * from sh_device where device_id = 1").Tables[0].Rows[0];
            for (int i = 0; i < shown.Length; i++)
            {
                // shown[0] to shown[6] (device_no to organization_addres) must now hold "new
                // <field>". From use_num at index 7 onward, the old values must remain.
                string expected = i < 7 ? "new " + shown[i] : before[shown[i]].ToString();
                Assert.Equal(expected, after[shown[i]].ToString());
            }
            form.Close();
        }
    }
}
