/*
 * The dialog is built with an empty title, and the constructor then fills in the title and the
 * message. A null or empty title falls back to the localized reminder word, which also becomes the
 * window caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// A small dialog that shows one message with an OK button.
    /// </summary>
    public class MessageShow : DialogForm
    {
        private Label labelMessage;

        public MessageShow(string message, string title)
        {
            InitializeComponent();
            labelTitle.Text = string.IsNullOrEmpty(title) ? MessageWordsHelper.RemindWordTip() : title;
            labelMessage.Text = message;
            this.Text = labelTitle.Text;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The OK button carries no DialogResult of its own, so it is set here before closing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.AddTitle("");
            this.labelTitle.Location = new Point(12, 10);
            this.labelTitle.Size = new Size(296, 24);
            this.labelMessage = new Label();
            this.labelMessage.Location = new Point(12, 44);
            this.labelMessage.Size = new Size(296, 60);
            this.labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.labelMessage.Name = "labelMessage";
            this.Controls.Add(this.labelMessage);
            this.AddButton("buttonOk", "OK", 120, 114, new EventHandler(this.buttonOk_Click));
            this.EndDialog("MessageShow", "", 320, 156);
        }
    }
}
