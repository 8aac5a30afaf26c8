/*
 * Dialog that links a device to a user. It looks the device up in sh_device by the two codes typed
 * into the text boxes, checks sh_deviceforuser for an existing link, and inserts one if there is
 * none. Each outcome is reported in a MessageShow dialog. Only a new link sets DialogResult to OK,
 * so the caller can tell that a save happened. The form is borderless and clips itself to a
 * rounded rectangle, which is rebuilt on every resize while the window is in the normal state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace evralia
{
    public partial class eqadd : Form
    {
        /// <summary>
        /// Set once by the constructor and read only by eq_save_Click, which escapes it into both
        /// the duplicate check and the insert.
        /// </summary>
        string UserId = null;
        /// <summary>
        /// userId is the user the device gets linked to; it is written into sh_deviceforuser as
        /// given.
        /// </summary>
        public eqadd(string userId)
        {
            UserId = userId;
            InitializeComponent();
            // Attached after InitializeComponent, so size changes made while resources are applied
            // never reach the handler. The explicit SetWindowRegion call below then clips the form
            // to its final designed size.
            this.Resize += new EventHandler(eqadd_Resize);
            SetWindowRegion();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The designer wires both button1 and button2 to this handler. Closing a modal form
            // without setting DialogResult leaves it at Cancel.
            this.Close();
        }
        //窗体大小改变事件改变窗体区域路径
        private void eqadd_Resize(object sender, EventArgs e)
        {
            // A maximized or minimized window gets a null region, which means the whole window
            // with no clipping, so only the normal state is rounded.
            if (this.WindowState == FormWindowState.Normal)
                SetWindowRegion();
            else
                this.Region = null;
        }
        //根据圆角矩形Path重构窗体区域
        public void SetWindowRegion()
        {
            Rectangle rect = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
            GraphicsPath FormPath = GetRoundedRectPath(rect, 10);
            this.Region = new Region(FormPath);
        }
        //创建圆角矩形
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // Each corner arc is drawn inside a radius-by-radius square, so the curve's own radius
            // is half the argument. For a 400×300 form with radius 10, the squares sit at (0,0),
            // (390,0), (390,290) and (0,290), giving 5-pixel corners.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            // 左上角
            path.AddArc(arcRect, 180, 90);
            // 右上角
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            // AddArc joins consecutive arcs with straight edges, and CloseFigure joins the last
            // arc back to the first, so the path becomes one closed rounded outline.
            path.CloseFigure();
            return path;
        }

        private void eq_save_Click(object sender, EventArgs e)
        {
            string user_id = UserId;
            string device_no = eq_code.Text;
            string register_code = eq_regcode.Text;
            try
            {
                // Both typed codes must match the same sh_device row. Each value is escaped before
                // being quoted into the SQL.
                String sqlstr2 = "select * from sh_device where machine_code = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(device_no) + "' and  register_code='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(register_code) + "' ";
                using (MySqlDataReader dr = MySqlHelper.ExecuteReader(sqlstr2))
                {
                    if (dr.Read())
                    {
                        // Only the first matching row is read, so its device_id is the one that
                        // gets linked.
                        string device_id = dr["device_id"].ToString();
                        String sqlstr3 = "select * from sh_deviceforuser where user_id = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(user_id) + "' and  device_id='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(device_id) + "'";
                        using (MySqlDataReader dr3 = MySqlHelper.ExecuteReader(sqlstr3))
                        {
                            // An existing user/device row means the link is already there, so
                            // nothing is inserted and DialogResult stays unchanged.
                            if (dr3.Read())
                            {

                                MessageShow ms = new MessageShow(MessageWordsHelper.SaveFailForRepeatWordTip(), "");
                                ms.ShowDialog();
                            }
                            else
                            {
                                string sqlstr4 = "insert into sh_deviceforuser (user_id,device_id ) values('" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(user_id) + "','" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(device_id) + "')";
                                MySqlHelper.ExecuteSql(sqlstr4);
                                // Setting DialogResult on a form shown with ShowDialog closes it
                                // once this handler returns, which happens after the success
                                // message is dismissed.
                                this.DialogResult = DialogResult.OK;
                                MessageShow ms = new MessageShow(MessageWordsHelper.SaveSuccessWordTip(), "");
                                ms.ShowDialog();
                            }
                        }

                    }
                    else
                    {
                        MessageShow ms = new MessageShow(MessageWordsHelper.SaveFailForMachineCodeWordTip(), "");
                        ms.ShowDialog();
                    }

                }
            }
            catch
            {
                // Any exception from the lookups or the insert lands here with a generic failure
                // message, and the form stays open.
                MessageShow ms = new MessageShow(MessageWordsHelper.SaveFailWordTip(), "");
                ms.ShowDialog();
            }
        }
    }
}
