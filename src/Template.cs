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
    public class Template : PageForm
    {
        string UserId = null;
        private Panel panelAdd;
        private TextBox txtName;
        private TextBox txtHospital;
        private TextBox txtPhone;
        private TextBox txtAddress;
        private TextBox txtPeople;
        private TextBox txtLogo;
        private TextBox txtPath;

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
                ShowMessage(MessageWordsHelper.SelectTemplateWordTip());
                return;
            }
            using (ShowTemplate show = new ShowTemplate(Convert.ToInt32(dataGridView1.CurrentRow.Cells["id"].Value)))
            {
                show.ShowDialog();
            }
        }

        /// <summary>
        /// Previews the picked template file before it is saved.
        /// </summary>
        private void btnPreviewFile_Click(object sender, EventArgs e)
        {
            if (txtPath.Text == "")
            {
                ShowMessage(MessageWordsHelper.SelectTemplateFileWordTip());
                return;
            }
            using (ShowTemplate show = new ShowTemplate(txtPath.Text))
            {
                show.ShowDialog();
            }
        }

        /// <summary>
        /// The file must hold exactly one page item (DrawHelper.GetDrawPage); its items are drawn on
        /// a white A4-sized bitmap saved as the thumbnail (the file name with .png).
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                ShowMessage(MessageWordsHelper.TemplateNameWordTip());
                return;
            }
            string path = txtPath.Text;
            if (path == "")
            {
                ShowMessage(MessageWordsHelper.SelectTemplateFileWordTip());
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

        private void PanelButton(string name, string text, Point location, int width, EventHandler click)
        {
            this.panelAdd.Controls.Add(TealButton(name, text, new Rectangle(location, new Size(width, 28)), click));
        }

        private void InitializeComponent()
        {
            this.BeginPage("报表模板");
            this.panelAdd = new Panel();
            this.panelAdd.SuspendLayout();
            Label labelAdd = new Label();
            labelAdd.Location = new Point(10, 12);
            labelAdd.Size = new Size(200, 24);
            labelAdd.Font = new Font("宋体", 11F, FontStyle.Bold);
            labelAdd.Text = "添加模板";
            this.panelAdd.Controls.Add(labelAdd);
            this.txtName = Field("txtName", "模板名称", 0);
            this.txtHospital = Field("txtHospital", "医院名称", 1);
            this.txtPhone = Field("txtPhone", "联系电话", 2);
            this.txtAddress = Field("txtAddress", "地址", 3);
            this.txtPeople = Field("txtPeople", "联系人", 4);
            this.txtLogo = Field("txtLogo", "Logo", 5, 180);
            this.txtPath = Field("txtPath", "模板文件", 6, 180);
            this.txtLogo.ReadOnly = true;
            this.txtPath.ReadOnly = true;
            PanelButton("btnLogo", "浏览", new Point(280, 50 + 5 * 40), 65, new EventHandler(this.btnLogo_Click));
            PanelButton("btnFile", "浏览", new Point(280, 50 + 6 * 40), 65, new EventHandler(this.btnFile_Click));
            PanelButton("btnSave", "保存", new Point(135, 50 + 7 * 40 + 10), 100, new EventHandler(this.btnSave_Click));
            PanelButton("btnPreviewFile", "预览", new Point(245, 50 + 7 * 40 + 10), 100, new EventHandler(this.btnPreviewFile_Click));
            this.AddTopButton("btnPreview", "预览", new Rectangle(190, 12, 90, 28), new EventHandler(this.btnPreview_Click));
            this.panelAdd.Dock = DockStyle.Right;
            this.panelAdd.Width = 370;
            this.panelAdd.Name = "panelAdd";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.MultiSelect = false;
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
            this.panelAdd.ResumeLayout(false);
            this.EndPage("Template", "报表模板", this.panelAdd);
        }
    }
}
