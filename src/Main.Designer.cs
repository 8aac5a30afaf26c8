using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace evralia
{
    partial class Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonExt3 = new evralia.ButtonExt(this.components);
            this.buttonExt2 = new evralia.ButtonExt(this.components);
            this.buttonExt1 = new evralia.ButtonExt(this.components);
            this.labeltitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.eqbox = new System.Windows.Forms.PictureBox();
            this.closesys = new System.Windows.Forms.Label();
            this.eqlabe = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.resultbox = new System.Windows.Forms.PictureBox();
            this.systemset = new System.Windows.Forms.Label();
            this.resultlabel = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.setmbbox = new System.Windows.Forms.PictureBox();
            this.username = new System.Windows.Forms.Label();
            this.setmb = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.casebox = new System.Windows.Forms.PictureBox();
            this.caselabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TMI_SJTX = new System.Windows.Forms.ToolStripMenuItem();
            this.TMI_BBXX = new System.Windows.Forms.ToolStripMenuItem();
            this.TMI_BBJC = new System.Windows.Forms.ToolStripMenuItem();
            this.TMI_YJSJ = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.绑定手机ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.绑定邮箱ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更改账户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更改手机ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更改邮箱ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eqbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setmbbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.casebox)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 1);
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.buttonExt3);
            this.panel1.Controls.Add(this.buttonExt2);
            this.panel1.Controls.Add(this.buttonExt1);
            this.panel1.Controls.Add(this.labeltitle);
            this.panel1.Name = "panel1";
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
            // 
            // buttonExt3
            // 
            this.buttonExt3.BackColor = System.Drawing.Color.White;
            this.buttonExt3.BackgroundImage = evralia.Properties.Resources.收缩1;
            resources.ApplyResources(this.buttonExt3, "buttonExt3");
            this.buttonExt3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonExt3.FlatAppearance.BorderSize = 0;
            this.buttonExt3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonExt3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonExt3.Name = "buttonExt3";
            this.buttonExt3.UseVisualStyleBackColor = false;
            this.buttonExt3.Click += new System.EventHandler(this.buttonExt3_Click);
            // 
            // buttonExt2
            // 
            this.buttonExt2.BackColor = System.Drawing.Color.Transparent;
            this.buttonExt2.BackgroundImage = evralia.Properties.Resources.最大化;
            resources.ApplyResources(this.buttonExt2, "buttonExt2");
            this.buttonExt2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonExt2.FlatAppearance.BorderSize = 0;
            this.buttonExt2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonExt2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonExt2.Name = "buttonExt2";
            this.buttonExt2.UseVisualStyleBackColor = false;
            this.buttonExt2.Click += new System.EventHandler(this.buttonExt2_Click);
            // 
            // buttonExt1
            // 
            this.buttonExt1.BackColor = System.Drawing.Color.Transparent;
            this.buttonExt1.BackgroundImage = evralia.Properties.Resources.关闭26;
            resources.ApplyResources(this.buttonExt1, "buttonExt1");
            this.buttonExt1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonExt1.FlatAppearance.BorderSize = 0;
            this.buttonExt1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonExt1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonExt1.Name = "buttonExt1";
            this.buttonExt1.UseVisualStyleBackColor = false;
            this.buttonExt1.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // labeltitle
            // 
            resources.ApplyResources(this.labeltitle, "labeltitle");
            this.labeltitle.BackColor = System.Drawing.Color.Transparent;
            this.labeltitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labeltitle.Name = "labeltitle";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = evralia.Properties.Resources.矩形_1;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.eqbox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.closesys, 0, 19);
            this.tableLayoutPanel2.Controls.Add(this.eqlabe, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox3, 0, 18);
            this.tableLayoutPanel2.Controls.Add(this.resultbox, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.systemset, 0, 16);
            this.tableLayoutPanel2.Controls.Add(this.resultlabel, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 0, 15);
            this.tableLayoutPanel2.Controls.Add(this.setmbbox, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.username, 0, 13);
            this.tableLayoutPanel2.Controls.Add(this.setmb, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 12);
            this.tableLayoutPanel2.Controls.Add(this.casebox, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.caselabel, 0, 10);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // eqbox
            // 
            this.eqbox.BackgroundImage = evralia.Properties.Resources.设备打点_o1;
            resources.ApplyResources(this.eqbox, "eqbox");
            this.eqbox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eqbox.Name = "eqbox";
            this.eqbox.TabStop = false;
            this.eqbox.Click += new System.EventHandler(this.eqbox_Click);
            // 
            // closesys
            // 
            resources.ApplyResources(this.closesys, "closesys");
            this.closesys.Name = "closesys";
            // 
            // eqlabe
            // 
            resources.ApplyResources(this.eqlabe, "eqlabe");
            this.eqlabe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(208)))), ((int)(((byte)(203)))));
            this.eqlabe.Name = "eqlabe";
            this.eqlabe.Click += new System.EventHandler(this.eqbox_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = evralia.Properties.Resources.退出_拷贝;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // resultbox
            // 
            this.resultbox.BackgroundImage = evralia.Properties.Resources.明细查询;
            resources.ApplyResources(this.resultbox, "resultbox");
            this.resultbox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.resultbox.Name = "resultbox";
            this.resultbox.TabStop = false;
            this.resultbox.Click += new System.EventHandler(this.resultbox_Click);
            // 
            // systemset
            // 
            resources.ApplyResources(this.systemset, "systemset");
            this.systemset.Name = "systemset";
            // 
            // resultlabel
            // 
            resources.ApplyResources(this.resultlabel, "resultlabel");
            this.resultlabel.Name = "resultlabel";
            this.resultlabel.Click += new System.EventHandler(this.resultbox_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.ContextMenuStrip = this.contextMenuStrip2;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // setmbbox
            // 
            this.setmbbox.BackgroundImage = evralia.Properties.Resources.报表模板管理1;
            resources.ApplyResources(this.setmbbox, "setmbbox");
            this.setmbbox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.setmbbox.Name = "setmbbox";
            this.setmbbox.TabStop = false;
            this.setmbbox.Click += new System.EventHandler(this.setmbbox_Click);
            // 
            // username
            // 
            resources.ApplyResources(this.username, "username");
            this.username.Name = "username";
            // 
            // setmb
            // 
            resources.ApplyResources(this.setmb, "setmb");
            this.setmb.Name = "setmb";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = evralia.Properties.Resources.组_7;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // casebox
            // 
            this.casebox.BackgroundImage = evralia.Properties.Resources.结果01;
            resources.ApplyResources(this.casebox, "casebox");
            this.casebox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.casebox.Name = "casebox";
            this.casebox.TabStop = false;
            this.casebox.Click += new System.EventHandler(this.casebox_Click);
            // 
            // caselabel
            // 
            resources.ApplyResources(this.caselabel, "caselabel");
            this.caselabel.Name = "caselabel";
            this.caselabel.Click += new System.EventHandler(this.casebox_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TMI_SJTX,
            this.TMI_BBXX,
            this.TMI_BBJC,
            this.TMI_YJSJ});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // TMI_SJTX
            // 
            this.TMI_SJTX.Name = "TMI_SJTX";
            resources.ApplyResources(this.TMI_SJTX, "TMI_SJTX");
            this.TMI_SJTX.Click += new System.EventHandler(this.TMI_SJTX_Click);
            // 
            // TMI_BBXX
            // 
            this.TMI_BBXX.Name = "TMI_BBXX";
            resources.ApplyResources(this.TMI_BBXX, "TMI_BBXX");
            this.TMI_BBXX.Click += new System.EventHandler(this.TMI_BBXX_Click);
            // 
            // TMI_BBJC
            // 
            this.TMI_BBJC.Name = "TMI_BBJC";
            resources.ApplyResources(this.TMI_BBJC, "TMI_BBJC");
            this.TMI_BBJC.Click += new System.EventHandler(this.TMI_BBJC_Click);
            // 
            // TMI_YJSJ
            // 
            this.TMI_YJSJ.Name = "TMI_YJSJ";
            resources.ApplyResources(this.TMI_YJSJ, "TMI_YJSJ");
            this.TMI_YJSJ.Click += new System.EventHandler(this.TMI_YJSJ_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.绑定手机ToolStripMenuItem,
            this.绑定邮箱ToolStripMenuItem,
            this.更改账户ToolStripMenuItem,
            this.更改手机ToolStripMenuItem,
            this.更改邮箱ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // 绑定手机ToolStripMenuItem
            // 
            this.绑定手机ToolStripMenuItem.Name = "绑定手机ToolStripMenuItem";
            resources.ApplyResources(this.绑定手机ToolStripMenuItem, "绑定手机ToolStripMenuItem");
            this.绑定手机ToolStripMenuItem.Click += new System.EventHandler(this.绑定手机ToolStripMenuItem_Click);
            // 
            // 绑定邮箱ToolStripMenuItem
            // 
            this.绑定邮箱ToolStripMenuItem.Name = "绑定邮箱ToolStripMenuItem";
            resources.ApplyResources(this.绑定邮箱ToolStripMenuItem, "绑定邮箱ToolStripMenuItem");
            this.绑定邮箱ToolStripMenuItem.Click += new System.EventHandler(this.绑定邮箱ToolStripMenuItem_Click);
            // 
            // 更改账户ToolStripMenuItem
            // 
            this.更改账户ToolStripMenuItem.Name = "更改账户ToolStripMenuItem";
            resources.ApplyResources(this.更改账户ToolStripMenuItem, "更改账户ToolStripMenuItem");
            this.更改账户ToolStripMenuItem.Click += new System.EventHandler(this.更改账户ToolStripMenuItem_Click);
            // 
            // 更改手机ToolStripMenuItem
            // 
            this.更改手机ToolStripMenuItem.Name = "更改手机ToolStripMenuItem";
            resources.ApplyResources(this.更改手机ToolStripMenuItem, "更改手机ToolStripMenuItem");
            this.更改手机ToolStripMenuItem.Click += new System.EventHandler(this.更改手机ToolStripMenuItem_Click);
            // 
            // 更改邮箱ToolStripMenuItem
            // 
            this.更改邮箱ToolStripMenuItem.Name = "更改邮箱ToolStripMenuItem";
            resources.ApplyResources(this.更改邮箱ToolStripMenuItem, "更改邮箱ToolStripMenuItem");
            this.更改邮箱ToolStripMenuItem.Click += new System.EventHandler(this.更改邮箱ToolStripMenuItem_Click);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.tableLayoutPanel1);
            this.panel4.Name = "panel4";
            // 
            // Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "Main";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.SizeChanged += new System.EventHandler(this.Main_SizeChanged);
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eqbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setmbbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.casebox)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel3;
        private Label labeltitle;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 更改账户ToolStripMenuItem;
        private ToolStripMenuItem 更改手机ToolStripMenuItem;
        private ToolStripMenuItem 更改邮箱ToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem TMI_SJTX;
        private ToolStripMenuItem TMI_BBXX;
        private ToolStripMenuItem TMI_BBJC;
        private ToolStripMenuItem TMI_YJSJ;
        private ToolStripMenuItem 绑定手机ToolStripMenuItem;
        private ToolStripMenuItem 绑定邮箱ToolStripMenuItem;
        private ButtonExt buttonExt1;
        private ButtonExt buttonExt3;
        private ButtonExt buttonExt2;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private PictureBox eqbox;
        private Label closesys;
        private Label eqlabe;
        private PictureBox pictureBox3;
        private PictureBox resultbox;
        private Label systemset;
        private Label resultlabel;
        private PictureBox pictureBox2;
        private PictureBox setmbbox;
        private Label username;
        private Label setmb;
        private PictureBox pictureBox1;
        private PictureBox casebox;
        private Label caselabel;
        private Panel panel4;
    }
}
