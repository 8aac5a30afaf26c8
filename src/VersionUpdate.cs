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
    public class VersionUpdate : Form
    {
        private string newVersion;
        private Label labelTitle;
        private Label labelNewVersion;
        private Label labelVersion;
        private Button buttonUpdate;
        private Button buttonCancel;

        public VersionUpdate(string newVersion, string userId)
        {
            this.newVersion = newVersion;
            InitializeComponent();
            labelNewVersion.Text = "最新版本：" + newVersion;
            labelVersion.Text = "当前版本：" + ConfigurationManager.AppSettings["Version"];
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            string source = Path.Combine(ConfigurationManager.AppSettings["UpdatePath"], newVersion);
            evralia.Update app = new evralia.Update(Application.ExecutablePath, "evralia");
            if (!app.CopyFrom(source))
            {
                MessageShow missing = new MessageShow(MessageWordsHelper.UpdateNotFoundWordTip(), "");
                missing.ShowDialog();
                return;
            }
            Main.SetConfig("Version", newVersion);
            this.DialogResult = DialogResult.OK;
            MessageShow ms = new MessageShow(MessageWordsHelper.UpdateSuccessWordTip(), "");
            ms.ShowDialog();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelNewVersion = new Label();
            this.labelVersion = new Label();
            this.buttonUpdate = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(20, 15);
            this.labelTitle.Size = new Size(320, 24);
            this.labelTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelTitle.Text = "版本更新";
            this.labelTitle.Name = "labelTitle";
            this.labelNewVersion.Location = new Point(40, 56);
            this.labelNewVersion.Size = new Size(280, 24);
            this.labelNewVersion.Name = "labelNewVersion";
            this.labelVersion.Location = new Point(40, 86);
            this.labelVersion.Size = new Size(280, 24);
            this.labelVersion.Name = "labelVersion";
            this.buttonUpdate.Location = new Point(90, 126);
            this.buttonUpdate.Size = new Size(80, 30);
            this.buttonUpdate.Text = "立即更新";
            this.buttonUpdate.BackColor = Color.FromArgb(73, 208, 203);
            this.buttonUpdate.ForeColor = Color.White;
            this.buttonUpdate.FlatStyle = FlatStyle.Flat;
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Click += new EventHandler(this.buttonUpdate_Click);
            this.buttonCancel.Location = new Point(190, 126);
            this.buttonCancel.Size = new Size(80, 30);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonUpdate;
            this.CancelButton = this.buttonCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 171);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelNewVersion);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "版本更新";
            this.Name = "VersionUpdate";
            this.ResumeLayout(false);
        }
    }
}
