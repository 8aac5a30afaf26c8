using System;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// A small dialog that shows one message with an OK button.
    /// </summary>
    public class MessageShow : Form
    {
        private Label labelTitle;
        private Label labelMessage;
        private Button buttonOk;

        public MessageShow(string message, string title)
        {
            InitializeComponent();
            labelTitle.Text = string.IsNullOrEmpty(title) ? MessageWordsHelper.RemindWordTip() : title;
            labelMessage.Text = message;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelMessage = new Label();
            this.buttonOk = new Button();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(12, 10);
            this.labelTitle.Size = new Size(296, 24);
            this.labelTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelTitle.Name = "labelTitle";
            this.labelMessage.Location = new Point(12, 44);
            this.labelMessage.Size = new Size(296, 60);
            this.labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.labelMessage.Name = "labelMessage";
            this.buttonOk.Location = new Point(120, 114);
            this.buttonOk.Size = new Size(80, 30);
            this.buttonOk.Text = "OK";
            this.buttonOk.BackColor = Color.FromArgb(73, 208, 203);
            this.buttonOk.ForeColor = Color.White;
            this.buttonOk.FlatStyle = FlatStyle.Flat;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.AcceptButton = this.buttonOk;
            this.BackColor = Color.White;
            this.ClientSize = new Size(320, 156);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "MessageShow";
            this.ResumeLayout(false);
        }
    }
}
