using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// The layout shared by the small fixed dialogs (account, version, message): a bold title,
    /// label/text-box rows, a teal button and a flat 取消 button, the white fixed frame; and the
    /// saving of the account dialogs. A dialog's InitializeComponent starts with AddTitle (which
    /// suspends the layout) and ends with EndDialog (which resumes it).
    /// </summary>
    public class DialogForm : Form
    {
        protected Label labelTitle;

        protected void AddTitle(string text)
        {
            this.labelTitle = new Label();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(20, 15);
            this.labelTitle.Size = new Size(320, 24);
            this.labelTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelTitle.Text = text;
            this.labelTitle.Name = "labelTitle";
            this.Controls.Add(this.labelTitle);
        }

        /// <summary>
        /// A row at height y: the right-aligned label "label" + name and the text box "text" + name.
        /// </summary>
        protected TextBox AddField(string name, string text, int y)
        {
            Label label = new Label();
            TextBox box = new TextBox();
            label.Location = new Point(20, y);
            label.Size = new Size(100, 20);
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Text = text;
            label.Name = "label" + name;
            box.Location = new Point(125, y);
            box.Size = new Size(210, 26);
            box.Name = "text" + name;
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// A teal button, the dialog's accept button.
        /// </summary>
        protected Button AddButton(string name, string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Location = new Point(x, y);
            button.Size = new Size(80, 30);
            button.Text = text;
            button.BackColor = Color.FromArgb(73, 208, 203);
            button.ForeColor = Color.White;
            button.FlatStyle = FlatStyle.Flat;
            button.Name = name;
            button.Click += click;
            this.AcceptButton = button;
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// The flat 取消 button "buttonCancel", the dialog's cancel button: it closes the dialog.
        /// </summary>
        protected void AddCancelButton(int x, int y)
        {
            Button button = new Button();
            button.Location = new Point(x, y);
            button.Size = new Size(80, 30);
            button.Text = "取消";
            button.FlatStyle = FlatStyle.Flat;
            button.Name = "buttonCancel";
            button.Click += new EventHandler(this.buttonCancel_Click);
            this.CancelButton = button;
            this.Controls.Add(button);
        }

        /// <summary>
        /// The 保存 and 取消 buttons of the account dialogs, side by side at height y.
        /// </summary>
        protected void AddSaveButtons(int y, EventHandler save)
        {
            AddButton("buttonSave", "保存", 90, y, save);
            AddCancelButton(190, y);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void EndDialog(string name, string text, int width, int height)
        {
            this.BackColor = Color.White;
            this.ClientSize = new Size(width, height);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = text;
            this.Name = name;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected static void Tell(string message)
        {
            MessageShow ms = new MessageShow(message, "");
            ms.ShowDialog();
        }

        /// <summary>
        /// Tells the empty-field message when one of the boxes is empty.
        /// </summary>
        protected static bool AnyEmpty(params TextBox[] boxes)
        {
            foreach (TextBox box in boxes)
            {
                if (box.Text == "")
                {
                    Tell(MessageWordsHelper.EmptyWordTip());
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the update sql. Without notFound (a value bound or a name saved) the save messages
        /// follow; with it (an old value changed) no row changed tells notFound, and otherwise the
        /// edit messages follow. A saved change sets the dialog's result to OK.
        /// </summary>
        protected void SaveRows(string notFound, string sql, params MySqlParameter[] parameters)
        {
            try
            {
                int rows = MySqlHelper.ExecuteSql(sql, parameters);
                if (notFound != null && rows == 0)
                {
                    Tell(notFound);
                    return;
                }
                this.DialogResult = DialogResult.OK;
                Tell(notFound == null ? MessageWordsHelper.SaveSuccessWordTip() : MessageWordsHelper.EditSuccessWordTip());
            }
            catch
            {
                Tell(notFound == null ? MessageWordsHelper.SaveFailWordTip() : MessageWordsHelper.EditFailWordTip());
            }
        }
    }
}
