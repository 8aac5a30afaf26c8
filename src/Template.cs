using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// The report template page inside the main window: the user's templates, and a panel to add
    /// one from a template file, whose first page is drawn into a PNG thumbnail beside it. Preview
    /// shows the selected row's template, and the panel's Preview the picked file before saving.
    /// </summary>
    public class Template : Form
    {
        string UserId = null;
        private Panel panelTop;
        private Label labelTitle;
        private DataGridView dataGridView1;
        private Panel panelAdd;
        private Label labelAdd;
        private TextBox txtName;
        private TextBox txtHospital;
        private TextBox txtPhone;
        private TextBox txtAddress;
        private TextBox txtPeople;
        private TextBox txtLogo;
        private TextBox txtPath;
        private Button btnLogo;
        private Button btnFile;
        private Button btnSave;
        private Button btnPreview;
        private Button btnPreviewFile;

        public Template(string userId)
        {
            UserId = userId;
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// 加载用户的模板
        /// </summary>
        public void LoadData()
        {
            string sql = "select * from sh_template where userid = @user order by create_time desc";
            dataGridView1.DataSource = MySqlHelper.GetDataSet(sql, new MySqlParameter("@user", UserId)).Tables[0];
        }

        private static void ShowMessage(string message)
        {
            MessageShow messageShow = new MessageShow(message, "");
            messageShow.ShowDialog();
        }

        private static string PickFile(string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            string file = PickFile("图片|*.png;*.jpg;*.jpeg;*.bmp|所有文件|*.*");
            if (file != null)
            {
                txtLogo.Text = file;
            }
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            string file = PickFile("模板文件|*.xml|所有文件|*.*");
            if (file != null)
            {
                txtPath.Text = file;
            }
        }

        /// <summary>
        /// Previews the selected template row with its contact values.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                ShowMessage(MessageWordsHelper.IsChinese ? "请选择模板！" : "Please choose a template!");
                return;
            }
            ShowTemplate show = new ShowTemplate(Convert.ToInt32(dataGridView1.CurrentRow.Cells["id"].Value));
            show.ShowDialog();
        }

        /// <summary>
        /// Previews the picked template file before it is saved.
        /// </summary>
        private void btnPreviewFile_Click(object sender, EventArgs e)
        {
            if (txtPath.Text == "")
            {
                ShowMessage(MessageWordsHelper.IsChinese ? "请选择模板文件！" : "Please choose a template file!");
                return;
            }
            ShowTemplate show = new ShowTemplate(txtPath.Text);
            show.ShowDialog();
        }

        /// <summary>
        /// The file must hold exactly one page item (DrawHelper.GetDrawPage); its items are drawn on
        /// a white A4-sized bitmap saved as the thumbnail (the file name with .png).
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                ShowMessage(MessageWordsHelper.IsChinese ? "请输入模板名称！" : "Please enter the template name!");
                return;
            }
            string path = txtPath.Text;
            if (path == "")
            {
                ShowMessage(MessageWordsHelper.IsChinese ? "请选择模板文件！" : "Please choose a template file!");
                return;
            }
            try
            {
                DrawHelper.GetDrawPage(path);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
                return;
            }
            try
            {
                string imagePath = Path.ChangeExtension(path, ".png");
                using (Bitmap bitmap = new Bitmap(595, 842))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        DrawHelper.Draw(g, path);
                    }
                    bitmap.Save(imagePath, ImageFormat.Png);
                }
                string sql = "insert into sh_template (name, path, imagePath, phone, address, logopath, hospital, people, userid, create_time) "
                    + "values (@name, @path, @imagePath, @phone, @address, @logopath, @hospital, @people, @userid, @time)";
                MySqlHelper.ExecuteSql(sql,
                    new MySqlParameter("@name", txtName.Text.Trim()),
                    new MySqlParameter("@path", path),
                    new MySqlParameter("@imagePath", imagePath),
                    new MySqlParameter("@phone", txtPhone.Text),
                    new MySqlParameter("@address", txtAddress.Text),
                    new MySqlParameter("@logopath", txtLogo.Text),
                    new MySqlParameter("@hospital", txtHospital.Text),
                    new MySqlParameter("@people", txtPeople.Text),
                    new MySqlParameter("@userid", UserId),
                    new MySqlParameter("@time", DateTime.Now));
            }
            catch (Exception)
            {
                ShowMessage(MessageWordsHelper.SaveFailWordTip());
                return;
            }
            LoadData();
            ShowMessage(MessageWordsHelper.SaveSuccessWordTip());
        }

        private static DataGridViewTextBoxColumn Column(string field, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = field;
            column.DataPropertyName = field;
            column.HeaderText = header;
            column.FillWeight = width;
            return column;
        }

        private TextBox Field(string name, string caption, int row, int width = 250)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(10, 50 + row * 40);
            label.Size = new Size(80, 26);
            label.TextAlign = ContentAlignment.MiddleRight;
            TextBox box = new TextBox();
            box.Name = name;
            box.Location = new Point(95, 50 + row * 40);
            box.Size = new Size(width, 26);
            this.panelAdd.Controls.Add(label);
            this.panelAdd.Controls.Add(box);
            return box;
        }

        private Button PanelButton(string name, string text, Point location, int width)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = location;
            button.Size = new Size(width, 28);
            button.BackColor = Color.FromArgb(73, 208, 203);
            button.ForeColor = Color.White;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Cursor = Cursors.Hand;
            this.panelAdd.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.labelTitle = new Label();
            this.dataGridView1 = new DataGridView();
            this.panelAdd = new Panel();
            this.labelAdd = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelAdd.SuspendLayout();
            this.SuspendLayout();
            this.labelTitle.Location = new Point(16, 14);
            this.labelTitle.Size = new Size(160, 24);
            this.labelTitle.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.labelTitle.Text = "报表模板";
            this.labelTitle.Name = "labelTitle";
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 52;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.Add(this.labelTitle);
            this.labelAdd.Location = new Point(10, 12);
            this.labelAdd.Size = new Size(200, 24);
            this.labelAdd.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.labelAdd.Text = "添加模板";
            this.panelAdd.Controls.Add(this.labelAdd);
            this.txtName = Field("txtName", "模板名称", 0);
            this.txtHospital = Field("txtHospital", "医院名称", 1);
            this.txtPhone = Field("txtPhone", "联系电话", 2);
            this.txtAddress = Field("txtAddress", "地址", 3);
            this.txtPeople = Field("txtPeople", "联系人", 4);
            this.txtLogo = Field("txtLogo", "Logo", 5, 180);
            this.txtPath = Field("txtPath", "模板文件", 6, 180);
            this.txtLogo.ReadOnly = true;
            this.txtPath.ReadOnly = true;
            this.btnLogo = PanelButton("btnLogo", "浏览", new Point(280, 50 + 5 * 40), 65);
            this.btnFile = PanelButton("btnFile", "浏览", new Point(280, 50 + 6 * 40), 65);
            this.btnSave = PanelButton("btnSave", "保存", new Point(135, 50 + 7 * 40 + 10), 100);
            this.btnPreviewFile = PanelButton("btnPreviewFile", "预览", new Point(245, 50 + 7 * 40 + 10), 100);
            this.btnLogo.Click += new EventHandler(this.btnLogo_Click);
            this.btnFile.Click += new EventHandler(this.btnFile_Click);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnPreviewFile.Click += new EventHandler(this.btnPreviewFile_Click);
            this.btnPreview = new Button();
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Text = "预览";
            this.btnPreview.Location = new Point(190, 12);
            this.btnPreview.Size = new Size(90, 28);
            this.btnPreview.BackColor = Color.FromArgb(73, 208, 203);
            this.btnPreview.ForeColor = Color.White;
            this.btnPreview.FlatStyle = FlatStyle.Flat;
            this.btnPreview.FlatAppearance.BorderSize = 0;
            this.btnPreview.Cursor = Cursors.Hand;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            this.panelTop.Controls.Add(this.btnPreview);
            this.panelAdd.Dock = DockStyle.Right;
            this.panelAdd.Width = 370;
            this.panelAdd.Name = "panelAdd";
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                Column("id", "id", 50),
                Column("name", "模板名称", 100),
                Column("hospital", "医院名称", 120),
                Column("phone", "联系电话", 110),
                Column("people", "联系人", 70),
                Column("address", "地址", 140),
                Column("path", "模板文件", 160),
                Column("create_time", "创建时间", 150)});
            this.dataGridView1.Columns["id"].Visible = false;
            this.dataGridView1.Columns["create_time"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 600);
            this.Font = new Font("宋体", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelAdd);
            this.Controls.Add(this.panelTop);
            this.Name = "Template";
            this.Text = "报表模板";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelAdd.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
