namespace evralia
{
    partial class eqadd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eqadd));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.eq_save = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.addeqm = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.eq_regcode = new evralia.SizableTextBox();
            this.eq_code = new evralia.SizableTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // eq_save
            // 
            this.eq_save.BackgroundImage = global::evralia.Properties.Resources.btnbgblue;
            resources.ApplyResources(this.eq_save, "eq_save");
            this.eq_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eq_save.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.eq_save.FlatAppearance.BorderSize = 0;
            this.eq_save.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.eq_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.eq_save.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.eq_save.Name = "eq_save";
            this.eq_save.UseVisualStyleBackColor = true;
            this.eq_save.Click += new System.EventHandler(this.eq_save_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::evralia.Properties.Resources.btnbgbaipng;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button1_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // addeqm
            // 
            resources.ApplyResources(this.addeqm, "addeqm");
            this.addeqm.Name = "addeqm";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.eq_regcode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.eq_code, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // eq_regcode
            // 
            this.eq_regcode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.eq_regcode, "eq_regcode");
            this.eq_regcode.BorderColor = System.Drawing.Color.Black;
            this.eq_regcode.BorderRadius = 8;
            this.eq_regcode.BorderThickness = 1;
            this.eq_regcode.Name = "eq_regcode";
            // 
            // eq_code
            // 
            this.eq_code.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.eq_code, "eq_code");
            this.eq_code.BorderColor = System.Drawing.Color.Black;
            this.eq_code.BorderRadius = 8;
            this.eq_code.BorderThickness = 1;
            this.eq_code.Name = "eq_code";
            // 
            // eqadd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BackgroundImage = global::evralia.Properties.Resources.原线条框;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.addeqm);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.eq_save);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "eqadd";
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button eq_save;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label addeqm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SizableTextBox eq_code;
        private SizableTextBox eq_regcode;
    }
}
