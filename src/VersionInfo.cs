using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// Tells the program's current version (appSettings "Version").
    /// </summary>
    public class VersionInfo : Form
    {
        private Label labelTitle;
        private Label labelVersion;
        private Button buttonOk;

        public VersionInfo()
        {
            InitializeComponent();
            labelVersion.Text = "当前版本：" + ConfigurationManager.AppSettings["Version"] + "，已是最新版本。";
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelVersion = new Label();
            this.buttonOk = new Button();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(20, 15);
            this.labelTitle.Size = new Size(320, 24);
            this.labelTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelTitle.Text = "版本信息";
            this.labelTitle.Name = "labelTitle";
            this.labelVersion.Location = new Point(20, 56);
            this.labelVersion.Size = new Size(320, 40);
            this.labelVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.labelVersion.Name = "labelVersion";
            this.buttonOk.Location = new Point(140, 110);
            this.buttonOk.Size = new Size(80, 30);
            this.buttonOk.Text = "确定";
            this.buttonOk.BackColor = Color.FromArgb(73, 208, 203);
            this.buttonOk.ForeColor = Color.White;
            this.buttonOk.FlatStyle = FlatStyle.Flat;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.AcceptButton = this.buttonOk;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 155);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "版本信息";
            this.Name = "VersionInfo";
            this.ResumeLayout(false);
        }
    }
}
