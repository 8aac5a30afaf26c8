using System.IO;
using System.Windows.Forms;
using Xunit;

namespace evralia.Tests
{
    public class VersionTests
    {
        [Fact]
        public void VersionInfoShowsTheCurrentVersion()
        {
            VersionInfo form = new VersionInfo();
            form.Show();
            Assert.Contains("1.0.0", Support.Find<Label>(form, "labelVersion").Text);
            form.Close();
        }

        [Fact]
        public void UpdateCopiesTheVersionFolderIntoTheProgramFolder()
        {
            string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(temp, "1.0.1", "templates"));
            Directory.CreateDirectory(Path.Combine(temp, "program"));
            File.WriteAllText(Path.Combine(temp, "1.0.1", "a.txt"), "new");
            File.WriteAllText(Path.Combine(temp, "1.0.1", "templates", "b.xml"), "<b/>");
            File.WriteAllText(Path.Combine(temp, "program", "a.txt"), "old");
            try
            {
                evralia.Update app = new evralia.Update(Path.Combine(temp, "program", "evralia.exe"), "evralia");

                Assert.True(app.CopyFrom(Path.Combine(temp, "1.0.1")));
                Assert.Equal("new", File.ReadAllText(Path.Combine(temp, "program", "a.txt")));
                Assert.Equal("<b/>", File.ReadAllText(Path.Combine(temp, "program", "templates", "b.xml")));
            }
            finally
            {
                Directory.Delete(temp, true);
            }
        }
    }
}
