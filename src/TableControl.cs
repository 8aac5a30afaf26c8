/*
 * Shows the five header texts as white Labels in one strip. SetColor and SetFont restyle every
 * Label. OnLayout splits the client width into equal cells on each layout pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// Template preview of a table area: the header row of the report table, its cells filled
    /// with the template's colour and written in white in the template's font, with white lines between them.
    /// </summary>
    public class TableControl : UserControl
    {
        private static readonly string[] Headers = { "项目", "检测项", "结果", "单位", "参考范围" };
        private Label[] labels;

        public TableControl()
        {
            InitializeComponent();
        }

        public void SetColor(Color color)
        {
            foreach (Label label in labels)
            {
                label.BackColor = color;
            }
        }

        public void SetFont(Font font)
        {
            foreach (Label label in labels)
            {
                label.Font = font;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int w = ClientSize.Width;
            for (int i = 0; i < labels.Length; i++)
            {
                // Integer division spreads the remainder. With width 503, cells start at 0, 100,
                // 201, 301 and 402. Each cell is one pixel narrower than the gap to the next
                // start, which leaves a white line.
                int x = w * i / labels.Length;
                labels[i].SetBounds(x, 0, w * (i + 1) / labels.Length - x - 1, ClientSize.Height);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labels = new Label[Headers.Length];
            for (int i = 0; i < Headers.Length; i++)
            {
                Label label = new Label();
                label.Text = Headers[i];
                label.ForeColor = Color.White;
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Name = "label" + (i + 1);
                this.labels[i] = label;
                this.Controls.Add(label);
            }
            this.BackColor = Color.White;
            this.Name = "TableControl";
            this.ResumeLayout(false);
        }
    }
}
