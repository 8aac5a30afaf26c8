/*
 * Tests the version label and the update steps. The copy test builds a throwaway version folder
 * and program folder under the temp path. It checks that CopyFrom overwrites existing files and
 * recreates subfolders. The update test points the working folder at an empty temp folder, so the
 * relative update path resolves there. It clicks update before and after the version folder exists
 * and reads the stored Version from the executable's config each time. Both tests undo their
 * changes in finally blocks.
 */
using System;
using System.Configuration;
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
                // The files are expected to land in the folder of this program path.
                evralia.Update app = new evralia.Update(Path.Combine(temp, "program", "evralia.exe"), "evralia");

                // a.txt is overwritten with the new text, and the templates subfolder is created
                // with b.xml inside it.
                Assert.True(app.CopyFrom(Path.Combine(temp, "1.0.1")));
                Assert.Equal("new", File.ReadAllText(Path.Combine(temp, "program", "a.txt")));
                Assert.Equal("<b/>", File.ReadAllText(Path.Combine(temp, "program", "templates", "b.xml")));
            }
            finally
            {
                // The recursive delete runs in finally, so the temp folders go away even when an
                // assertion fails.
                Directory.Delete(temp, true);
            }
        }
        private static string StoredVersion()
        {
            // The config file is opened again on each call, so the value reflects what the update
            // wrote to it.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["Version"].Value;
        }

        [Fact]
        public void UpdatingStoresTheNewVersionOnlyWhenItsFolderIsThere()
        {
            // UpdatePath "updates" is relative to the working folder (Mono's RefreshSection does not
            // reload appSettings, so the setting itself stays as it is).
            string before = Environment.CurrentDirectory;
            string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(temp);
            Environment.CurrentDirectory = temp;
            try
            {
                VersionUpdate form = new VersionUpdate("1.0.1", "1");
                form.Show();
                Assert.Equal("最新版本：1.0.1", Support.Find<Label>(form, "labelNewVersion").Text);
                Assert.Equal("当前版本：1.0.0", Support.Find<Label>(form, "labelVersion").Text);
                Button update = Support.Find<Button>(form, "buttonUpdate");

                // With no updates/1.0.1 folder, the click shows the not-found message and leaves
                // the stored version unchanged.
                Assert.Equal(new[] { MessageWordsHelper.UpdateNotFoundWordTip() }, Support.AnswerDialogs(() => update.PerformClick()));
                Assert.Equal("1.0.0", StoredVersion());

                // Left empty: the program's folder of a test run is the test host's own.
                Directory.CreateDirectory(Path.Combine(temp, "updates", "1.0.1"));
                // An empty version folder is enough for the update to succeed and store 1.0.1.
                Assert.Equal(new[] { MessageWordsHelper.UpdateSuccessWordTip() }, Support.AnswerDialogs(() => update.PerformClick()));
                Assert.Equal("1.0.1", StoredVersion());
                form.Close();
            }
            finally
            {
                // The stored version is set back to 1.0.0, since later tests read it from the same
                // config file.
                Main.SetConfig("Version", "1.0.0");
                // The working folder is restored before its temp folder is deleted.
                Environment.CurrentDirectory = before;
                Directory.Delete(temp, true);
            }
        }
    }
}
