/*
 * These tests cover the main window opened for user 1. They check the page it starts on, that
 * pages stay usable after their dialogs close and after maximizing, the update offer on start, and
 * the jump from a device to its results. Start creates and shows the window inside AnswerDialogs,
 * so any dialog raised at startup is answered and counted in closed, and it asserts that no
 * message appeared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace evralia.Tests
{
    public class MainTests
    {
        public MainTests()
        {
            Support.ResetDatabase();
        }

        private static Main Start(out int closed)
        {
            Main main = null;
            // DoEvents lets the new window handle its pending messages while dialogs are still
            // being answered.
            List<string> messages = Support.AnswerDialogs(() => { main = new Main("1", "管理员"); main.Show(); Application.DoEvents(); }, out closed);
            Assert.Empty(messages);
            return main;
        }

        private static List<string> Cells(Control page, string column)
        {
            // ToString is called on every cell value, so each row must hold a value in that
            // column.
            return Support.Find<DataGridView>(page, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToList();
        }

        [Fact]
        public void TheMainWindowOpensOnTheUsersDevicesWithTheUsersName()
        {
            int closed;
            Main main = Start(out closed);

            // With the seeded sh_version, no dialog appears at startup.
            Assert.Equal(0, closed);
            Assert.Equal("管理员", Support.Find<Label>(main, "username").Text);
            // Single requires panel3 to hold exactly one page.
            Control page = Support.Find<Panel>(main, "panel3").Controls.Cast<Control>().Single();
            Assert.IsType<equipment>(page);
            Assert.Equal(new[] { "EV-001" }, Cells(page, "device_no"));

            // Maximizing shrinks panel3 to nothing first; the page must survive the relayout.
            Support.Find<Button>(main, "buttonExt2").PerformClick();
            Application.DoEvents();
            Assert.True(page.Width > 0 && page.Height > 0);
            main.Close();
        }

        [Fact]
        public void ClosingTheDialogsOfAPageLeavesThePageUsable()
        {
            int closed;
            Main main = Start(out closed);
            Control page = Support.Find<Panel>(main, "panel3").Controls[0];
            foreach (string button in new[] { "btnAdd", "btnEdit" })
            {
                // Each dialog is closed with its button1, and the page must still accept input
                // afterwards.
                Support.CloseWithItsButton(() => Support.Find<Button>(page, button).PerformClick(), "button1");
                Assert.True(Support.AcceptsInput(page));
            }
            Support.Click(Support.Find<PictureBox>(main, "setmbbox"));
            // Clicking setmbbox swaps the page in panel3, so the page is looked up again before
            // btnPreview is pressed.
            page = Support.Find<Panel>(main, "panel3").Controls[0];
            Support.CloseWithItsButton(() => Support.Find<Button>(page, "btnPreview").PerformClick(), "button1");
            Assert.True(Support.AcceptsInput(page));
            main.Close();
        }

        [Fact]
        public void ANewerDatabaseVersionOffersTheUpdateOnStart()
        {
            // A version newer than the seeded one makes the window raise one dialog on start,
            // which AnswerDialogs closes.
            MySqlHelper.ExecuteSql("update sh_version set version = '1.0.1'");
            int closed;
            Start(out closed).Close();

            Assert.Equal(1, closed);
        }

        [Fact]
        public void TheResultsButtonShowsTheResultsOfTheSelectedDevice()
        {
            // Linking device 2 makes it the second grid row. Result 7 belongs to its test 3.
            MySqlHelper.ExecuteSql("insert into sh_deviceforuser (user_id, device_id) values ('1', '2')");
            MySqlHelper.ExecuteSql("insert into sh_test_info_results (id, test_id, child_name, result_value) values (7, 3, 'T4', '1.5')");
            int closed;
            Main main = Start(out closed);
            Panel panel3 = Support.Find<Panel>(main, "panel3");
            DataGridView devices = Support.Find<DataGridView>(panel3, "dataGridView1");
            // Rows[1] is device 2 because the device list is ordered by device_id.
            devices.CurrentCell = devices.Rows[1].Cells["device_no"];

            Support.Find<Button>(panel3, "btnResult").PerformClick();

            // The result page replaces the device page in panel3 rather than being added beside
            // it.
            Control page = panel3.Controls.Cast<Control>().Single();
            Assert.IsType<result>(page);
            Assert.Equal(new[] { "7" }, Cells(page, "id"));
            main.Close();
        }
    }
}
