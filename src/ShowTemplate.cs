/*
 * Shows a saved template in a borderless window by reading its drawn items from a file and turning
 * each one into a control placed in panel1 at the stored location and size. One constructor
 * renders a file path with empty fill-in values. The other reads a sh_template row by id and
 * passes its path, together with the phone, address, logo path, hospital and contact fields, to
 * LoadTemp. The mouse handlers let the user drag the form by its own surface, sharing the press
 * offset and the moving flag between them.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace evralia
{
	public class ShowTemplate : Form
	{
		public ShowTemplate(string path)
		{
			this.InitializeComponent();
			this.LoadTemp(path, "", "", "", "", "");
		}
		public ShowTemplate(int id)
		{
			this.InitializeComponent();
			string query = "select * from sh_template where id= " + id.ToString();
			using (MySqlDataReader dr = MySqlHelper.ExecuteReader(query))
			{
				// Only the first matching row is used; with none, a data-error dialog appears and
				// the panel stays empty.
				if (dr.Read())
				{
					string path = dr["path"].ToString();
					this.LoadTemp(path, dr["phone"].ToString(), dr["address"].ToString(), dr["logopath"].ToString(), dr["hospital"].ToString(), dr["people"].ToString());
				}
				else
				{
					MessageShow message = new MessageShow(MessageWordsHelper.DataErrorWordTip(), "");
					message.ShowDialog();
				}
			}
		}
		public void LoadTemp(string path, string phone, string address, string image, string hospital, string people)
		{
			// A missing template file leaves the panel empty without any message.
			if (!File.Exists(path))
			{
				return;
			}
			List<DrawItem> items = DrawHelper.GetDrawItem(path);
			foreach (DrawItem item in items)
			{
				if (item is DrawText)
				{
					DrawText dt = item as DrawText;
					Label lab = new Label();
					lab.Text = dt.Text;
					lab.Font = dt.Font;
					lab.ForeColor = dt.Color;
					lab.Location = dt.Location;
					lab.Size = dt.Size;
					lab.TabIndex = 100;
					lab.BackColor = Color.Transparent;
					this.panel1.Controls.Add(lab);
				}
				else if (item is DrawLine)
				{
					DrawLine dt = item as DrawLine;
					Label lab = new Label();
					// A line becomes a filled label spanning its endpoints. From (10,50) to
					// (110,52) gives x = 100 and y = 2, so a horizontal bar 100 wide and Width
					// thick is placed at (10,50). A diagonal line turns into whichever straight
					// bar is longer.
					lab.Location = new Point(Math.Min(dt.Point1.X, dt.Point2.X), Math.Min(dt.Point1.Y, dt.Point2.Y));
					int x = Math.Abs(dt.Point2.X - dt.Point1.X);
					int y = Math.Abs(dt.Point2.Y - dt.Point1.Y);
					lab.Size = ((x > y) ? new Size(x, Convert.ToInt32(dt.Width)) : new Size(Convert.ToInt32(dt.Width), y));
					lab.BackColor = dt.Color;
					lab.TabIndex = 0;
					this.panel1.Controls.Add(lab);
				}
				else if (item is DrawImage)
				{
					DrawImage dt = item as DrawImage;
					PictureBox pic = new PictureBox();
					pic.Size = dt.Size;
					// image holds the logo path; when it is empty or missing, ./logo1.png is read
					// relative to the working directory.
					if (File.Exists(image))
					{
						pic.Image = Image.FromFile(image);
					}
					else
					{
						pic.Image = Image.FromFile("./logo1.png");
					}
					// The loaded image is disposed along with the PictureBox, which releases the
					// file that Image.FromFile keeps open.
					Image picture = pic.Image;
					pic.Disposed += delegate { picture.Dispose(); };
					pic.Location = dt.Location;
					pic.SizeMode = PictureBoxSizeMode.StretchImage;
					this.panel1.Controls.Add(pic);
				}
				else if (item is DrawTableLable)
				{
					DrawTableLable dt = item as DrawTableLable;
					Label lab = new Label();
					lab.Font = dt.Font;
					lab.ForeColor = dt.Color;
					lab.Location = dt.Location;
					lab.AutoSize = true;
					// AutoSize with a maximum width of 555 makes long text wrap instead of running
					// past that width.
					lab.MaximumSize = new Size(555, 800);
					string str = dt.Text;
					// TableText picks which value is appended after the label's own text. Both
					// hospital placeholders take the hospital name, and any other placeholder
					// keeps only Text.
					if (dt.TableText == "[phone]")
					{
						str += phone;
					}
					if (dt.TableText == "[contacts]")
					{
						str += people;
					}
					if (dt.TableText == "[Address]")
					{
						str += address;
					}
					if (dt.TableText == "[hospital_name]")
					{
						str += hospital;
					}
					if (dt.TableText == "[hospital_center]")
					{
						str += hospital;
					}
					lab.Text = str;
					this.panel1.Controls.Add(lab);
				}
				else if (item is DrawChart)
				{
					DrawChart dt = item as DrawChart;
					ChartTemp chart = new ChartTemp();
					chart.Size = dt.Size;
					chart.Location = dt.Location;
					chart.BackColor = dt.Color;
					chart.SetColor(dt.Color);
					chart.SetFont(dt.Font);
					this.panel1.Controls.Add(chart);
				}
				else if (item is DrawTable)
				{
					DrawTable dt = item as DrawTable;
					TableControl tab = new TableControl();
					tab.Size = dt.Size;
					tab.Location = dt.Location;
					tab.SetColor(dt.Color);
					tab.SetFont(dt.Font);
					this.panel1.Controls.Add(tab);
				}
				else if (item is DrawTitle)
				{
					DrawTitle dt = item as DrawTitle;
					TitleTempShow title = new TitleTempShow();
					title.Size = dt.Size;
					title.Location = dt.Location;
					title.BackColor = dt.Color;
					title.SetFont(dt.Font);
					title.SetText(dt.Text);
					title.SetType((HorizontalAlignment)dt.Alig);
					this.panel1.Controls.Add(title);
				}
			}
		}
		private void button1_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void Control_MouseUp(object sender, MouseEventArgs e)
		{
			base.Cursor = Cursors.Default;
			this.moving = false;
		}
		private void Control_MouseDown(object sender, MouseEventArgs e)
		{
			this.moving = true;
			// offset is the press point inside the form and is reused by every move until the
			// button is released.
			this.offset = new Point(e.X, e.Y);
			this.width = base.Width;
			this.height = base.Height;
			// RecAdjustPostion covers the whole form, so any press on the form's own surface
			// switches to the SizeAll cursor.
			if (this.RecAdjustPostion.Contains(e.X, e.Y))
			{
				base.Cursor = Cursors.SizeAll;
			}
		}
		private void Control_MouseMove(object sender, MouseEventArgs e)
		{
			this.left = base.Left;
			this.top = base.Top;
			this.width = base.Width;
			this.height = base.Height;
			if (this.moving)
			{
				// The form follows the cursor, so the cursor stays at offset inside it. A press at
				// (20,10) followed by a move event at (25,14) shifts the form by (5,4).
				this.left = base.Location.X + (e.X - this.offset.X);
				this.top = base.Location.Y + (e.Y - this.offset.Y);
				base.SetBounds(this.left, this.top, this.width, this.height);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowTemplate));
			this.label1 = new Label();
			this.button1 = new Button();
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = Color.Transparent;
			this.label1.Name = "label1";
			this.button1.BackColor = Color.Transparent;
			resources.ApplyResources(this.button1, "button1");
			this.button1.Cursor = Cursors.Hand;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.button1.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.panel1.BackColor = Color.Transparent;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackColor = Color.White;
			this.panel2.BorderStyle = BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Name = "panel2";
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackgroundImage = Properties.Resources.原线条框;
			resources.ApplyResources(this, "$this");
			base.ControlBox = false;
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "ShowTemplate";
			this.MouseDown += new MouseEventHandler(this.Control_MouseDown);
			this.MouseMove += new MouseEventHandler(this.Control_MouseMove);
			this.MouseUp += new MouseEventHandler(this.Control_MouseUp);
			this.panel2.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private int left;
		private int top;
		private int width;
		private bool moving = false;
		private Point offset;
		private Rectangle RecAdjustPostion
		{
			get
			{
				return new Rectangle(0, 0, base.Width, base.Height);
			}
		}
		private Label label1;
		private Button button1;
		private Panel panel1;
		private Panel panel2;
		private int height = 0;
		private IContainer components = null;
	}
}
