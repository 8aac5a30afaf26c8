/*
 * These tests cover the result list, the explanation list and the template page against the reset
 * database. The result tests count rows per user and per device, and the explanation test checks
 * the rows of the current language. The template tests write a temporary copy of
 * templates/report.xml with one or two Page items and save it through the Template page. They then
 * check the stored row, the drawn thumbnail, and each refusal message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace evralia.Tests
{
    public class PageTests
    {
        public PageTests()
        {
            Support.ResetDatabase();
        }

        private static List<string> Column(Form page, string column)
        {
            page.Show();
            return Support.Find<DataGridView>(page, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[column].Value.ToString()).ToList();
        }

        [Fact]
        public void TheResultPageShowsTheUndeletedResultsOfTheUsersDevicesOrOfOneDevice()
        {
            // Device 2 is linked too; its test 3 gets result 7, its deleted test 14 result 8.
            MySqlHelper.ExecuteSql("insert into sh_deviceforuser (user_id, device_id) values ('1', '2')");
            MySqlHelper.ExecuteSql("insert into sh_test_info_results (id, test_id, child_name, result_value) values (7, 3, 'T4', '1.5'), (8, 14, 'T4', '1.6')");

            result all = new result("1", "0");
            // Device "0" selects every linked device: results 1 to 6 of device 1 plus result 7 of
            // device 2. Result 8 belongs to a deleted test and is left out. All the ids are single
            // digits, so ordering them as strings is enough.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, Column(all, "id").OrderBy(s => s));
            Assert.IsType<DataGridViewCheckBoxColumn>(Support.Find<DataGridView>(all, "dataGridView1").Columns[0]);
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, Column(new result("1", "1"), "id").OrderBy(s => s));
            Assert.Equal(new[] { "7" }, Column(new result("1", "2"), "id"));
            // User 2 gets none of these rows.
            Assert.Empty(Column(new result("2", "0"), "id"));
        }

        [Fact]
        public void TheExplanationPageShowsTheRowsOfTheCurrentLanguage()
        {
            List<string> texts = Column(new ResultExplainList(), "result_jg");

            Assert.True(MessageWordsHelper.IsChinese);
            // The grid shows nine rows for the current language, which is first confirmed to be
            // Chinese.
            Assert.Equal(9, texts.Count);
            Assert.Contains("肌酐偏高", texts);
        }

        private static string TemplateFile(int pages)
        {
            string dir = Path.Combine(Path.GetTempPath(), "evralia-tests");
            Directory.CreateDirectory(dir);
            // A new GUID name per call keeps tests from sharing files in the temp folder.
            string path = Path.Combine(dir, Guid.NewGuid() + ".xml");
            string xml = File.ReadAllText("templates/report.xml");
            // This must match the Page line of templates/report.xml exactly. Replacing it with n
            // copies yields a template with n pages, and if the text differs, nothing is replaced.
            string page = "<Item Type=\"Page\" Location=\"0,0\" Size=\"595,842\" Margins=\"0,0,0,0\" Landscape=\"False\" Font=\"宋体,0,0,0,0\" />";
            File.WriteAllText(path, xml.Replace(page, string.Concat(Enumerable.Repeat(page, pages))));
            return path;
        }

        private static List<string> SaveTemplate(string name, string path, out Template page)
        {
            page = new Template("1");
            page.Show();
            Support.Find<TextBox>(page, "txtName").Text = name;
            Support.Find<TextBox>(page, "txtHospital").Text = "新医院";
            Support.Find<TextBox>(page, "txtPhone").Text = "010-1";
            Support.Find<TextBox>(page, "txtAddress").Text = "新地址";
            Support.Find<TextBox>(page, "txtPeople").Text = "王医生";
            Support.Find<TextBox>(page, "txtLogo").Text = "logo1.png";
            Support.Find<TextBox>(page, "txtPath").Text = path;
            // The out parameter is copied to a local because C# does not let a lambda capture an
            // out parameter.
            Template form = page;
            return Support.AnswerDialogs(() => Support.Find<Button>(form, "btnSave").PerformClick());
        }

        [Fact]
        public void AddingATemplateSavesTheRowAndDrawsItsThumbnail()
        {
            string path = TemplateFile(1);
            Template page;
            List<string> messages = SaveTemplate("新模板", path, out page);

            Assert.Equal(new[] { MessageWordsHelper.SaveSuccessWordTip() }, messages);
            DataRow row = MySqlHelper.GetDataSet("select * from sh_template where name = '新模板'").Tables[0].Rows[0];
            // The thumbnail is written next to the template under the same name with .png, and
            // that path is stored as imagePath.
            string png = Path.ChangeExtension(path, ".png");
            Assert.Equal(new[] { path, png, "010-1", "新地址", "logo1.png", "新医院", "王医生", "1" },
                new[] { "path", "imagePath", "phone", "address", "logopath", "hospital", "people", "userid" }.Select(c => row[c].ToString()));
            using (Bitmap image = new Bitmap(png))
            {
                // The thumbnail has the page's 595 by 842 size, the pixel at 2,2 is white
                // background, and the pixel at 300,82 must be the colour 73,208,203.
                Assert.Equal(new Size(595, 842), image.Size);
                Assert.Equal(Color.White.ToArgb(), image.GetPixel(2, 2).ToArgb());
                Assert.Equal(Color.FromArgb(73, 208, 203).ToArgb(), image.GetPixel(300, 82).ToArgb());
            }
            Assert.Equal(2, Support.Find<DataGridView>(page, "dataGridView1").Rows.Count);
        }

        [Fact]
        public void ATemplateWithoutNameOrFileOrWithTwoPagesIsRefused()
        {
            Template page;
            // A name of a single space is refused like an empty one.
            Assert.Equal(new[] { "请输入模板名称！" }, SaveTemplate(" ", TemplateFile(1), out page));
            Assert.Equal(new[] { "请选择模板文件！" }, SaveTemplate("新模板", "", out page));
            string path = TemplateFile(2);
            // Two Page items give the message that DrawHelper throws for a second page.
            Assert.Equal(new[] { "模板格式不正确，请确保只有一个页面配置项！" }, SaveTemplate("新模板", path, out page));

            // No thumbnail is drawn, and sh_template keeps only its one seeded row.
            Assert.False(File.Exists(Path.ChangeExtension(path, ".png")));
            Assert.Equal(1, MySqlHelper.GetDataSet("select * from sh_template").Tables[0].Rows.Count);
        }
    }
}
