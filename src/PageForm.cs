using System;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// The layout shared by the pages shown inside the main window (devices, results, result
    /// explanations, templates): the top bar "panelTop" with its bold title, teal buttons, the
    /// grid "dataGridView1" filling the rest and the white borderless frame. A page's
    /// InitializeComponent starts with BeginPage (which suspends the layout), sets the grid's
    /// columns and ends with EndPage (which resumes it).
    /// </summary>
    public class PageForm : Form
    {
        protected Panel panelTop;
        protected Label labelTitle;
        protected DataGridView dataGridView1;

        protected void BeginPage(string title)
        {
            this.panelTop = new Panel();
            this.labelTitle = new Label();
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(16, 14);
            this.labelTitle.Size = new Size(160, 24);
            this.labelTitle.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.labelTitle.Text = title;
            this.labelTitle.Name = "labelTitle";
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 52;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.Add(this.labelTitle);
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
        }

        protected static Button TealButton(string name, string text, Rectangle bounds, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = bounds.Location;
            button.Size = bounds.Size;
            button.BackColor = Color.FromArgb(73, 208, 203);
            button.ForeColor = Color.White;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Cursor = Cursors.Hand;
            button.Click += click;
            return button;
        }

        /// <summary>
        /// A teal button in the top bar.
        /// </summary>
        protected void AddTopButton(string name, string text, Rectangle bounds, EventHandler click)
        {
            this.panelTop.Controls.Add(TealButton(name, text, bounds, click));
        }

        /// <summary>
        /// A read-only grid column "field" bound to the field of the same name.
        /// </summary>
        protected static DataGridViewTextBoxColumn Column(string field, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = field;
            column.DataPropertyName = field;
            column.HeaderText = header;
            column.FillWeight = width;
            column.ReadOnly = true;
            return column;
        }

        protected static void ShowMessage(string message)
        {
            MessageShow messageShow = new MessageShow(message, "");
            messageShow.ShowDialog();
        }

        /// <summary>
        /// Adds the grid, then the page's other docked panels, then the top bar.
        /// </summary>
        protected void EndPage(string name, string text, params Control[] panels)
        {
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 600);
            this.Font = new Font("宋体", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Controls.Add(this.dataGridView1);
            this.Controls.AddRange(panels);
            this.Controls.Add(this.panelTop);
            this.Name = name;
            this.Text = text;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
