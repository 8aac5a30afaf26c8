using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// Tells the program's current version (appSettings "Version").
    /// </summary>
    public class VersionInfo : DialogForm
    {
        private Label labelVersion;

        public VersionInfo()
        {
            InitializeComponent();
            // This dialog makes no comparison: it shows only the stored version, and the text
            // always says it is already the newest.
            labelVersion.Text = "当前版本：" + ConfigurationManager.AppSettings["Version"] + "，已是最新版本。";
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.AddTitle("版本信息");
            this.labelVersion = new Label();
            this.labelVersion.Location = new Point(20, 56);
            this.labelVersion.Size = new Size(320, 40);
            this.labelVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.labelVersion.Name = "labelVersion";
            this.Controls.Add(this.labelVersion);
            this.AddButton("buttonOk", "确定", 140, 110, new EventHandler(this.buttonOk_Click));
            this.EndDialog("VersionInfo", "版本信息", 360, 155);
        }
    }
}
