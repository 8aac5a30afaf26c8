/*
 * A dialog that shows the offered version beside the configured one and, when the user confirms,
 * copies that version's folder from UpdatePath over the program. The stored Version changes only
 * after the copy reports success. DialogResult is set to OK before the success message is shown,
 * so the caller sees the update as done.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// Offers the version newVersion in place of the current one. Updating copies the folder
    /// &lt;UpdatePath&gt;/&lt;newVersion&gt;/ (appSettings "UpdatePath", relative to the working
    /// folder unless absolute) into the program's folder and then stores newVersion as "Version".
    /// </summary>
    public class VersionUpdate : DialogForm
    {
        /// <summary>
        /// This value is both the folder name under UpdatePath and the value written as Version
        /// once the copy succeeds.
        /// </summary>
        private string newVersion;
        private Label labelNewVersion;
        private Label labelVersion;

        public VersionUpdate(string newVersion, string userId)
        {
            this.newVersion = newVersion;
            InitializeComponent();
            labelNewVersion.Text = "最新版本：" + newVersion;
            labelVersion.Text = "当前版本：" + ConfigurationManager.AppSettings["Version"];
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // UpdatePath must be present in appSettings, because a missing key gives null and
            // Path.Combine throws ArgumentNullException on null.
            string source = Path.Combine(ConfigurationManager.AppSettings["UpdatePath"], newVersion);
            evralia.Update app = new evralia.Update(Application.ExecutablePath, "evralia");
            // When the copy fails, the method returns early and leaves both the stored version and
            // DialogResult untouched.
            if (!app.CopyFrom(source))
            {
                Tell(MessageWordsHelper.UpdateNotFoundWordTip());
                return;
            }
            Main.SetConfig("Version", newVersion);
            this.DialogResult = DialogResult.OK;
            Tell(MessageWordsHelper.UpdateSuccessWordTip());
        }

        private void InitializeComponent()
        {
            this.AddTitle("版本更新");
            this.labelNewVersion = new Label();
            this.labelVersion = new Label();
            this.labelNewVersion.Location = new Point(40, 56);
            this.labelNewVersion.Size = new Size(280, 24);
            this.labelNewVersion.Name = "labelNewVersion";
            this.labelVersion.Location = new Point(40, 86);
            this.labelVersion.Size = new Size(280, 24);
            this.labelVersion.Name = "labelVersion";
            this.Controls.Add(this.labelNewVersion);
            this.Controls.Add(this.labelVersion);
            this.AddButton("buttonUpdate", "立即更新", 90, 126, new EventHandler(this.buttonUpdate_Click));
            this.AddCancelButton(190, 126);
            this.EndDialog("VersionUpdate", "版本更新", 360, 171);
        }
    }
}
