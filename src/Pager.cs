using System;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// Pager under a grid: shows the total and the current page, and moves PageIndex within
    /// 1..PageCount with its previous and next buttons, raising PageChanged for its owner.
    /// </summary>
    public class Pager : UserControl
    {
        private Label labelInfo;
        private Button buttonPrev;
        private Button buttonNext;
        private int pageCount;
        private int pageIndex;
        private int totalCount;

        public event EventHandler PageChanged;

        public Pager()
        {
            InitializeComponent();
        }

        public int PageCount
        {
            get { return pageCount; }
            set { pageCount = value; ShowInfo(); }
        }

        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; ShowInfo(); }
        }

        public int PageSize { get; set; }

        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; ShowInfo(); }
        }

        private void ShowInfo()
        {
            labelInfo.Text = "共 " + totalCount + " 条    第 " + pageIndex + " / " + pageCount + " 页";
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (PageIndex > 1)
            {
                PageIndex--;
                PageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (PageIndex < PageCount)
            {
                PageIndex++;
                PageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void InitializeComponent()
        {
            this.labelInfo = new Label();
            this.buttonPrev = new Button();
            this.buttonNext = new Button();
            this.SuspendLayout();
            this.labelInfo.Dock = DockStyle.Fill;
            this.labelInfo.TextAlign = ContentAlignment.MiddleLeft;
            this.labelInfo.Font = new Font("宋体", 10.5F);
            this.labelInfo.Name = "labelInfo";
            this.buttonPrev.Dock = DockStyle.Right;
            this.buttonPrev.Width = 80;
            this.buttonPrev.Text = "上一页";
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Click += new EventHandler(this.buttonPrev_Click);
            this.buttonNext.Dock = DockStyle.Right;
            this.buttonNext.Width = 80;
            this.buttonNext.Text = "下一页";
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.buttonNext);
            this.Size = new Size(400, 36);
            this.Name = "Pager";
            this.ResumeLayout(false);
            ShowInfo();
        }
    }
}
