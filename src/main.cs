/*
 * Main window of the program: a borderless form with a custom title bar, a left navigation column
 * and a content panel (panel3) that holds one embedded page form at a time. A navigation click
 * calls SetImage to highlight one item, disposes whatever page panel3 holds, and embeds a new
 * non-top-level form docked to fill it, passing on the logged-in UserId. At construction, setTag
 * stores every control's original size, position and font size in its Tag. Main_Resize then
 * rescales from those stored values by the ratio of the current form size to the size recorded in
 * x and y. The title bar panel drags the window through the shared moving and offset fields, and a
 * version table in MySQL is checked when the form is first shown and again on demand.
 */
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace evralia
{
    public partial class Main : Form
    {
        public string CpuID;

        string TxtVal = null;
        /// <summary>
        /// Id of the logged-in user, handed unchanged to the embedded pages and to the account
        /// dialogs that take it; it stays null when the parameterless constructor is used.
        /// </summary>
        string UserId = null;

        /// <summary>
        /// Set by both constructors. Main_Resize divides the current size by these values to get
        /// the scale ratios.
        /// </summary>
        float x;//定义当前窗体的宽度
        float y;//定义当前窗体的高度

        Update app = new Update(Application.ExecutablePath, "evralia");
        /// <summary>
        /// Drag state shared by the three Control_Mouse handlers. moving is true between MouseDown
        /// and MouseUp, offset is the press point in panel1 coordinates, and left/top/width/height
        /// hold the bounds passed to SetBounds.
        /// </summary>
        bool moving = false;
        Point offset = new Point(0, 0);
        int left = 0;
        int top = 0;
        int width = 0;
        int height = 0;

        /// <summary>
        /// Sizes must be read and tagged after InitializeComponent has applied the designer layout,
        /// because those values become the baseline that every later resize scales from. The
        /// language setting is then written to the exe's config file. A failure there is caught and
        /// reported in a dialog, so the window still opens.
        /// </summary>
        public Main(string userId, string userName)
        {
            InitializeComponent();
            UserId = userId;
            username.Text = userName;
            x = this.Width;
            y = this.Height;
            setTag(this);

            try
            {
                if (MessageWordsHelper.IsChinese)
                {
                    SetConfig("Languages", "Chinese");//调用方法
                }
                else
                {
                    SetConfig("Languages", "English");//调用方法
                }
            }
            catch (Exception ex)
            {
                MessageShow messageShow = new MessageShow("配置文件没有写入权限！" + ex.Message, "");

                messageShow.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the key in appSettings if it exists, otherwise adds it. Saving with Modified
        /// writes the changed settings back to the executable's .config file, and RefreshSection
        /// drops the cached section so a later ConfigurationManager.AppSettings read sees the new
        /// value. Exceptions from opening or saving are not handled here and reach the caller.
        /// </summary>
        public static void SetConfig(string key, string value)
        {

            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] != null)
                config.AppSettings.Settings[key].Value = value;
            else
                config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");//刷新区域，也就是不用重启程序就可以获取最新的值
        }

        /// <summary>
        /// Sets the same layout baseline as the other constructor, but sets no user id and writes
        /// no language setting.
        /// </summary>
        public Main()
        {
            InitializeComponent();
            x = this.Width;//当前窗体宽度
            y = this.Height;//当前窗体高度
            setTag(this);//调用方法
        }
        #region 窗体自适应

        /// <summary>
        /// 窗体控件重置大小
        /// </summary>
        /// <param name="cons"></param>
        private void setTag(Control cons)
        {
            // Each Tag holds "width;height;left;top;fontSize" as measured now, for example
            // "200;30;10;5;9". The recursion covers nested containers, so every control that
            // exists at construction gets a baseline. Controls added later, such as page forms put
            // into panel3, are not tagged here.
            foreach (Control con in cons.Controls)
            {
                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;
                if (con.Controls.Count > 0)
                {
                    setTag(con);
                }
            }
        }
        /// <summary>
        /// 窗体布局使用
        /// </summary>
        /// <param name="newx"></param>
        /// <param name="newy"></param>
        /// <param name="cons"></param>
        private void setControls(float newx, float newy, Control cons)
        {
            //遍历窗体中的控件，重新设置控件的值
            foreach (Control con in cons.Controls)
            {
                //获取控件的Tag属性值，并分割后存储字符串数组
                if (con.Tag != null)
                {
                    // Scaling always starts from the tagged original values, not the current ones,
                    // so repeated resizes don't build up rounding error. For example, the tag
                    // "200;30;10;5;9" with newx 1.5 and newy 2 gives width 300, height 60, left
                    // 15, top 10 and font size 18; the font follows the height ratio only. A
                    // control whose Tag is null is skipped along with its children.
                    string[] mytag = con.Tag.ToString().Split(new char[] { ';' });
                    //根据窗体缩放的比例确定控件的值，宽度，高度，左边距，顶边距，和字体大小
                    con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);//宽度
                    con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);//高度
                    con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);//左边距
                    con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);//顶边距
                    float currentSize = Convert.ToSingle(mytag[4]) * newy;//字体大小
                    con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                    if (con.Controls.Count > 0)
                    {
                        setControls(newx, newy, con);
                    }
                }
            }
        }

        /// <summary>
        /// 窗体大小发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Resize(object sender, EventArgs e)
        {
            // Ratios are relative to the size recorded at construction. A form designed 1000 wide
            // and now 1500 wide gives newx = 1.5, and returning to 1000 gives 1, which restores
            // the designer layout.
            float newx = (this.Width) / x;//窗体宽度缩放比例
            float newy = (this.Height) / y;//窗体高度缩放比例
            setControls(newx, newy, this);//随窗体改变控件大小
        }


        #endregion

        /// <summary>
        ///  窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Load(object sender, EventArgs e)
        {
            //首次进入加载设备界面
            panel3.Controls.Clear();
            // The equipment page is shown as the first screen, which matches the highlighted image
            // the designer gives eqbox. It receives this form as well as the user id.
            equipment equipment = new equipment(UserId, this);
            equipment.TopLevel = false;
            equipment.Parent = panel3;
            equipment.Dock = DockStyle.Fill;
            equipment.Show();

        }
        /// <summary>
        /// 获取cpu的id
        /// </summary>
        /// <returns></returns>
        private string GetCpuID()
        {
            try
            {
                string cpuInfo = "";//cpu序列号
                ManagementClass cimobject = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = cimobject.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }
                moc = null;
                cimobject = null;
                return cpuInfo;
            }
            catch
            {
                return "unknow";
            }
            finally
            {

            }
        }

        public void ShowPara()
        {
            username.Text = TxtVal;
        }

        private void eqbox_Click(object sender, EventArgs e)
        {
            // Every nav handler follows the same pattern: highlight the item, dispose the current
            // page, then embed the new one. Disposing a control removes it from its parent's
            // Controls, so the while loop disposes index 0 until panel3 is empty. TopLevel must be
            // false before Parent is set, because a top-level form cannot be a child control.
            SetImage(1);
            while (panel3.Controls.Count > 0) panel3.Controls[0].Dispose();
            equipment equipment = new equipment(UserId, this);
            equipment.TopLevel = false;
            equipment.Parent = panel3;
            equipment.Dock = DockStyle.Fill;
            equipment.Show();
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_close_Click(object sender, EventArgs e)
        {
            //关闭系统时询问
            DialogResult dr = MessageBox.Show(MessageWordsHelper.CloseWordTip(), MessageWordsHelper.RemindWordTip(), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            // After the user confirms, Environment.Exit ends the whole process with the current
            // exit code. Cancel, which is the default button, leaves the window open.
            if (dr == DialogResult.OK)
            {
                Environment.Exit(Environment.ExitCode);
                this.Dispose();
                this.Close();
            }
        }

        public void resultbox_Click(object sender, EventArgs e)
        {
            resultboxClick();
        }

        /// <summary>
        /// When called from the nav click, deviceId defaults to "0"; other callers can pass a
        /// device id, which is handed on to the result page.
        /// </summary>
        public void resultboxClick(string deviceId = "0")
        {
            SetImage(2);
            while (panel3.Controls.Count > 0) panel3.Controls[0].Dispose();
            result result = new result(UserId, deviceId);
            result.TopLevel = false;
            result.Parent = panel3;
            result.Dock = DockStyle.Fill;
            result.Show();
        }

        private void casebox_Click(object sender, EventArgs e)
        {
            SetImage(4);
            while (panel3.Controls.Count > 0) panel3.Controls[0].Dispose();
            ResultExplainList result = new ResultExplainList();
            result.TopLevel = false;
            result.Parent = panel3;
            result.Dock = DockStyle.Fill;
            result.Show();
        }

        /// <summary>
        /// 设置左侧导航图标
        /// </summary>
        /// <param name="num"></param>
        public void SetImage(int num)
        {
            // All four items are first reset to their inactive image and black text, so exactly
            // one is highlighted afterwards for num 1 to 4, and any other value leaves none
            // highlighted. The active text colour is the same RGB(73, 208, 203) that the designer
            // gives eqlabe.
            eqbox.BackgroundImage = evralia.Properties.Resources.设备打点_o2;
            resultbox.BackgroundImage = evralia.Properties.Resources.明细查询;
            setmbbox.BackgroundImage = evralia.Properties.Resources.报表模板管理1;
            casebox.BackgroundImage = evralia.Properties.Resources.结果01;

            eqlabe.ForeColor = Color.Black;
            resultlabel.ForeColor = Color.Black;
            setmb.ForeColor = Color.Black;
            caselabel.ForeColor = Color.Black;


            switch (num)
            {
                case 1:
                    eqbox.BackgroundImage = evralia.Properties.Resources.设备打点_o1;
                    eqlabe.ForeColor = Color.FromArgb(73, 208, 203);
                    break;
                case 2:
                    resultbox.BackgroundImage = evralia.Properties.Resources.明细查询1;
                    resultlabel.ForeColor = Color.FromArgb(73, 208, 203);
                    break;
                case 3:
                    setmbbox.BackgroundImage = evralia.Properties.Resources.报表模板管理11;
                    setmb.ForeColor = Color.FromArgb(73, 208, 203);
                    break;
                case 4:
                    casebox.BackgroundImage = evralia.Properties.Resources.结果2;
                    caselabel.ForeColor = Color.FromArgb(73, 208, 203);
                    break;

            }
        }

        /// <summary>
        /// These account dialogs open modally, so the main window is blocked until each one closes.
        /// The change-account and bind dialogs get the user id; the phone and email change dialogs
        /// are built without it.
        /// </summary>
        private void 更改账户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditAcount user = new EditAcount(UserId);
            user.StartPosition = FormStartPosition.CenterScreen;
            user.ShowDialog();
        }

        private void 更改手机ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditPhone user = new EditPhone();
            user.StartPosition = FormStartPosition.CenterScreen;
            user.ShowDialog();
        }

        private void 更改邮箱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditEmail user = new EditEmail();
            user.StartPosition = FormStartPosition.CenterScreen;
            user.ShowDialog();
        }

        private void caselabel_Click(object sender, EventArgs e)
        {
            SetImage(4);
            while (panel3.Controls.Count > 0) panel3.Controls[0].Dispose();
            ResultExplainList result = new ResultExplainList();
            result.TopLevel = false;
            result.Parent = panel3;
            result.Dock = DockStyle.Fill;
            result.Show();
        }

        private void setmbbox_Click(object sender, EventArgs e)
        {
            SetImage(3);
            while (panel3.Controls.Count > 0) panel3.Controls[0].Dispose();
            Template result = new Template(UserId);
            result.TopLevel = false;
            result.Parent = panel3;
            result.Dock = DockStyle.Fill;
            result.Show();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            //关闭系统时询问
            DialogResult dr = MessageBox.Show(MessageWordsHelper.CloseWordTip(), MessageWordsHelper.RemindWordTip(), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            // Same confirm-and-exit flow as btn_close_Click.
            if (dr == DialogResult.OK)
            {
                Environment.Exit(Environment.ExitCode);
                this.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// The items in pictureBox2's context menu show fixed text only and query nothing. The
        /// database version check runs on a left-click of pictureBox2 and in Main_Shown.
        /// </summary>
        private void TMI_SJTX_Click(object sender, EventArgs e)
        {
            MessageBox.Show("当前版本已经为最新版本！", "检测", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
        }

        private void TMI_BBXX_Click(object sender, EventArgs e)
        {
            MessageBox.Show("当前版本已更新至 1.0.0!  1.修复打印功能", "信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
        }

        private void TMI_BBJC_Click(object sender, EventArgs e)
        {
            MessageBox.Show("当前版本已经为最新版本！", "检测", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
        }

        private void TMI_YJSJ_Click(object sender, EventArgs e)
        {
            MessageBox.Show("当前版本已经为最新版本！", "检测", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
        }

        private void 绑定手机ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddPhone phone = new AddPhone(UserId);
            phone.ShowDialog();
        }

        private void 绑定邮箱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddEmail email = new AddEmail(UserId);
            email.ShowDialog();
        }

        private void buttonExt2_Click(object sender, EventArgs e)
        {

            // The width is captured before WindowState changes, and the difference afterwards is
            // how far the right edge moved. The three title-bar buttons are shifted by that amount
            // to stay aligned with it. For example, restoring from 1920 to 1000 gives status_width
            // 920, so a button at X 1870 moves to 950.
            int new_width = this.Width;

            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                tableLayoutPanel1.Size = this.Size;
                int status_width = new_width - this.Width;

                //更新关闭按钮的位置
                buttonExt2.Location = new Point(buttonExt2.Location.X - status_width, buttonExt2.Location.Y);
                this.buttonExt1.Location = new Point(buttonExt1.Location.X - status_width, buttonExt1.Location.Y);
                this.buttonExt3.Location = new Point(buttonExt3.Location.X - status_width, buttonExt3.Location.Y);
            }
            else
            {
                WindowState = FormWindowState.Maximized;
                tableLayoutPanel1.Size = this.Size;
                panel3.Size = new Size();
                int status_width = this.Width - new_width;
                //更新关闭按钮的位置
                buttonExt2.Location = new Point(buttonExt2.Location.X + status_width, buttonExt2.Location.Y);
                this.buttonExt1.Location = new Point(buttonExt1.Location.X + status_width, buttonExt1.Location.Y);
                this.buttonExt3.Location = new Point(buttonExt3.Location.X + status_width, buttonExt3.Location.Y);
            }

        }

        private void buttonExt3_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // A right-click opens the context menu only, not the dialog of a left-click.
            if (e is MouseEventArgs && ((MouseEventArgs)e).Button == MouseButtons.Right) return;
            EditUser user = new EditUser(UserId);
            user.ShowDialog();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // A right-click opens the context menu only, not the dialog of a left-click.
            if (e is MouseEventArgs && ((MouseEventArgs)e).Button == MouseButtons.Right) return;
            // Versions are compared as plain strings, so any difference, not only a newer number,
            // opens the update dialog. Only the first row of sh_version is read. A missing row and
            // any exception from the query both end in the same data-error message.
            var Version = ConfigurationManager.AppSettings["Version"];

            try
            {
                var sql = "select * from sh_version limit 0,1";
                using (MySqlDataReader read = MySqlHelper.ExecuteReader(sql))
                {
                    if (read.Read())
                    {
                        var newVersion = read["version"].ToString();
                        if (newVersion == Version)
                        {
                            // 当前版本为最新版本  版本信息
                            VersionInfo versionInfo = new VersionInfo();
                            versionInfo.ShowDialog();
                        }
                        else
                        {
                            // 更新版本
                            VersionUpdate versionUpdate = new VersionUpdate(newVersion, UserId);
                            versionUpdate.ShowDialog();
                        }
                    }
                    else
                    {
                        MessageShow messageShow = new MessageShow(MessageWordsHelper.DataErrorWordTip(), "");
                        messageShow.ShowDialog();
                    }
                }

            }
            catch (Exception)
            {
                MessageShow messageShow = new MessageShow(MessageWordsHelper.DataErrorWordTip(), "");
                messageShow.ShowDialog();
            }
        }

        private void Main_SizeChanged(object sender, EventArgs e)
        {

        }

        private void Main_Shown(object sender, EventArgs e)
        {
            // Runs once, after the window is first displayed, so the update dialog appears over
            // the visible main form. Unlike pictureBox2_Click, it stays silent when the versions
            // match, when the table has no row and when the query fails.
            var Version = ConfigurationManager.AppSettings["Version"];
            try
            {
                var sql = "select * from sh_version limit 0,1";
                using (MySqlDataReader read = MySqlHelper.ExecuteReader(sql))
                {
                    if (read.Read())
                    {
                        var newVersion = read["version"].ToString();
                        if (newVersion != Version)
                        {
                            // 更新版本
                            VersionUpdate versionUpdate = new VersionUpdate(newVersion, UserId);
                            versionUpdate.ShowDialog();
                        }
                    }
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Always the form's full size, starting at (0,0). MouseDown tests the press point, given
        /// in panel1 coordinates, against it to decide whether to show the move cursor.
        /// </summary>
        private System.Drawing.Rectangle RecAdjustPostion //这就是放这个辅助矩形的位置,当然随着窗体大小的变化，它也在变化
        {
            get
            {
                return new Rectangle(0, 0, this.Width, this.Height);
            }
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing ends the drag. Later MouseMove events still refresh the bounds fields but
            // no longer move the form.
            this.Cursor = Cursors.Default;
            moving = false;
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            moving = true;
            // e.X and e.Y are relative to panel1, so offset is the point on the title bar where it
            // was grabbed.
            offset = new Point(e.X, e.Y);
            width = this.Width;
            height = this.Height;
            if (RecAdjustPostion.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.SizeAll;
            }
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            left = this.Left;
            top = this.Top;
            width = this.Width;
            height = this.Height;

            if (moving == true)
            {
                // The pointer is reported relative to panel1, so adding its displacement from
                // offset moves the form by exactly that much. With offset (100, 10) and the mouse
                // reported at (105, 12), the form moves 5 right and 2 down, bringing the pointer
                // back to (100, 10) in panel1. Width and height are re-read above, so SetBounds
                // only moves the window.
                left = this.Location.X + (e.X - offset.X);
                top = this.Location.Y + (e.Y - offset.Y);
                this.SetBounds(left, top, width, height);
            }
        }
    }
}
