namespace evralia
{
    partial class eqeditfrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eqeditfrm));
            this.editeqname = new System.Windows.Forms.Label();
            this.labdevice_no = new System.Windows.Forms.Label();
            this.labdevice_model = new System.Windows.Forms.Label();
            this.labmachine_code = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labregister_code = new System.Windows.Forms.Label();
            this.laborganization_name = new System.Windows.Forms.Label();
            this.laborganization_addres = new System.Windows.Forms.Label();
            this.labsys_version = new System.Windows.Forms.Label();
            this.labuse_num = new System.Windows.Forms.Label();
            this.labfirmware_version = new System.Windows.Forms.Label();
            this.labapp_version = new System.Windows.Forms.Label();
            this.lablast_time = new System.Windows.Forms.Label();
            this.labregister_time = new System.Windows.Forms.Label();
            this.saveok = new System.Windows.Forms.Button();
            this.savecancle = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.organization_addres = new evralia.SizableTextBox();
            this.organization_name = new evralia.SizableTextBox();
            this.device_no = new evralia.SizableTextBox();
            this.device_model = new evralia.SizableTextBox();
            this.last_time = new evralia.SizableTextBox();
            this.firmware_version = new evralia.SizableTextBox();
            this.register_time = new evralia.SizableTextBox();
            this.device_name = new evralia.SizableTextBox();
            this.machine_code = new evralia.SizableTextBox();
            this.app_version = new evralia.SizableTextBox();
            this.sys_version = new evralia.SizableTextBox();
            this.register_code = new evralia.SizableTextBox();
            this.use_num = new evralia.SizableTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editeqname
            // 
            resources.ApplyResources(this.editeqname, "editeqname");
            this.editeqname.BackColor = System.Drawing.Color.Transparent;
            this.editeqname.Name = "editeqname";
            // 
            // labdevice_no
            // 
            resources.ApplyResources(this.labdevice_no, "labdevice_no");
            this.labdevice_no.BackColor = System.Drawing.Color.Transparent;
            this.labdevice_no.Name = "labdevice_no";
            // 
            // labdevice_model
            // 
            resources.ApplyResources(this.labdevice_model, "labdevice_model");
            this.labdevice_model.BackColor = System.Drawing.Color.Transparent;
            this.labdevice_model.Name = "labdevice_model";
            // 
            // labmachine_code
            // 
            resources.ApplyResources(this.labmachine_code, "labmachine_code");
            this.labmachine_code.BackColor = System.Drawing.Color.Transparent;
            this.labmachine_code.Name = "labmachine_code";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // labregister_code
            // 
            resources.ApplyResources(this.labregister_code, "labregister_code");
            this.labregister_code.BackColor = System.Drawing.Color.Transparent;
            this.labregister_code.Name = "labregister_code";
            // 
            // laborganization_name
            // 
            resources.ApplyResources(this.laborganization_name, "laborganization_name");
            this.laborganization_name.BackColor = System.Drawing.Color.Transparent;
            this.laborganization_name.Name = "laborganization_name";
            // 
            // laborganization_addres
            // 
            resources.ApplyResources(this.laborganization_addres, "laborganization_addres");
            this.laborganization_addres.BackColor = System.Drawing.Color.Transparent;
            this.laborganization_addres.Name = "laborganization_addres";
            // 
            // labsys_version
            // 
            resources.ApplyResources(this.labsys_version, "labsys_version");
            this.labsys_version.BackColor = System.Drawing.Color.Transparent;
            this.labsys_version.Name = "labsys_version";
            // 
            // labuse_num
            // 
            resources.ApplyResources(this.labuse_num, "labuse_num");
            this.labuse_num.BackColor = System.Drawing.Color.Transparent;
            this.labuse_num.Name = "labuse_num";
            // 
            // labfirmware_version
            // 
            resources.ApplyResources(this.labfirmware_version, "labfirmware_version");
            this.labfirmware_version.BackColor = System.Drawing.Color.Transparent;
            this.labfirmware_version.Name = "labfirmware_version";
            // 
            // labapp_version
            // 
            resources.ApplyResources(this.labapp_version, "labapp_version");
            this.labapp_version.BackColor = System.Drawing.Color.Transparent;
            this.labapp_version.Name = "labapp_version";
            // 
            // lablast_time
            // 
            resources.ApplyResources(this.lablast_time, "lablast_time");
            this.lablast_time.BackColor = System.Drawing.Color.Transparent;
            this.lablast_time.Name = "lablast_time";
            // 
            // labregister_time
            // 
            resources.ApplyResources(this.labregister_time, "labregister_time");
            this.labregister_time.BackColor = System.Drawing.Color.Transparent;
            this.labregister_time.Name = "labregister_time";
            // 
            // saveok
            // 
            this.saveok.BackColor = System.Drawing.Color.Transparent;
            this.saveok.BackgroundImage = global::evralia.Properties.Resources.btnbgblue;
            resources.ApplyResources(this.saveok, "saveok");
            this.saveok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.saveok.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.saveok.FlatAppearance.BorderSize = 0;
            this.saveok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.saveok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.saveok.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.saveok.Name = "saveok";
            this.saveok.UseVisualStyleBackColor = false;
            this.saveok.Click += new System.EventHandler(this.saveok_Click);
            // 
            // savecancle
            // 
            this.savecancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.savecancle.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.savecancle.FlatAppearance.BorderSize = 0;
            this.savecancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.savecancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.savecancle, "savecancle");
            this.savecancle.Name = "savecancle";
            this.savecancle.UseVisualStyleBackColor = true;
            this.savecancle.Click += new System.EventHandler(this.savecancle_Click);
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.organization_addres, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.organization_name, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labdevice_no, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.device_no, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labdevice_model, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.device_model, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.last_time, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.firmware_version, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.lablast_time, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.register_time, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.device_name, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labregister_time, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labmachine_code, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.machine_code, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.laborganization_name, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labfirmware_version, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.app_version, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.laborganization_addres, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labapp_version, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.sys_version, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.labregister_code, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labsys_version, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.register_code, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.use_num, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labuse_num, 0, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // organization_addres
            // 
            this.organization_addres.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.organization_addres, "organization_addres");
            this.organization_addres.BorderColor = System.Drawing.Color.Black;
            this.organization_addres.BorderRadius = 8;
            this.organization_addres.BorderThickness = 1;
            this.tableLayoutPanel1.SetColumnSpan(this.organization_addres, 3);
            this.organization_addres.Name = "organization_addres";
            // 
            // organization_name
            // 
            this.organization_name.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.organization_name, "organization_name");
            this.organization_name.BorderColor = System.Drawing.Color.Black;
            this.organization_name.BorderRadius = 8;
            this.organization_name.BorderThickness = 1;
            this.tableLayoutPanel1.SetColumnSpan(this.organization_name, 3);
            this.organization_name.Name = "organization_name";
            // 
            // device_no
            // 
            this.device_no.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.device_no, "device_no");
            this.device_no.BorderColor = System.Drawing.Color.Black;
            this.device_no.BorderRadius = 8;
            this.device_no.BorderThickness = 1;
            this.device_no.Name = "device_no";
            // 
            // device_model
            // 
            this.device_model.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.device_model, "device_model");
            this.device_model.BorderColor = System.Drawing.Color.Black;
            this.device_model.BorderRadius = 8;
            this.device_model.BorderThickness = 1;
            this.device_model.Name = "device_model";
            // 
            // last_time
            // 
            this.last_time.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.last_time, "last_time");
            this.last_time.BorderColor = System.Drawing.Color.Black;
            this.last_time.BorderRadius = 8;
            this.last_time.BorderThickness = 1;
            this.last_time.Name = "last_time";
            // 
            // firmware_version
            // 
            this.firmware_version.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.firmware_version, "firmware_version");
            this.firmware_version.BorderColor = System.Drawing.Color.Black;
            this.firmware_version.BorderRadius = 8;
            this.firmware_version.BorderThickness = 1;
            this.firmware_version.Name = "firmware_version";
            // 
            // register_time
            // 
            this.register_time.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.register_time, "register_time");
            this.register_time.BorderColor = System.Drawing.Color.Black;
            this.register_time.BorderRadius = 8;
            this.register_time.BorderThickness = 1;
            this.register_time.Name = "register_time";
            // 
            // device_name
            // 
            this.device_name.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.device_name, "device_name");
            this.device_name.BorderColor = System.Drawing.Color.Black;
            this.device_name.BorderRadius = 8;
            this.device_name.BorderThickness = 1;
            this.device_name.Name = "device_name";
            // 
            // machine_code
            // 
            this.machine_code.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.machine_code, "machine_code");
            this.machine_code.BorderColor = System.Drawing.Color.Black;
            this.machine_code.BorderRadius = 8;
            this.machine_code.BorderThickness = 1;
            this.machine_code.Name = "machine_code";
            // 
            // app_version
            // 
            this.app_version.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.app_version, "app_version");
            this.app_version.BorderColor = System.Drawing.Color.Black;
            this.app_version.BorderRadius = 8;
            this.app_version.BorderThickness = 1;
            this.app_version.Name = "app_version";
            // 
            // sys_version
            // 
            this.sys_version.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.sys_version, "sys_version");
            this.sys_version.BorderColor = System.Drawing.Color.Black;
            this.sys_version.BorderRadius = 8;
            this.sys_version.BorderThickness = 1;
            this.sys_version.Name = "sys_version";
            // 
            // register_code
            // 
            this.register_code.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.register_code, "register_code");
            this.register_code.BorderColor = System.Drawing.Color.Black;
            this.register_code.BorderRadius = 8;
            this.register_code.BorderThickness = 1;
            this.register_code.Name = "register_code";
            // 
            // use_num
            // 
            this.use_num.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.use_num, "use_num");
            this.use_num.BorderColor = System.Drawing.Color.Black;
            this.use_num.BorderRadius = 8;
            this.use_num.BorderThickness = 1;
            this.use_num.Name = "use_num";
            // 
            // eqeditfrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = global::evralia.Properties.Resources.原线条框;
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.savecancle);
            this.Controls.Add(this.saveok);
            this.Controls.Add(this.editeqname);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "eqeditfrm";
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label editeqname;
        private System.Windows.Forms.Label labdevice_no;
        private SizableTextBox device_no;
        private System.Windows.Forms.Label labdevice_model;
        private SizableTextBox device_model;
        private SizableTextBox machine_code;
        private System.Windows.Forms.Label labmachine_code;
        private SizableTextBox device_name;
        private System.Windows.Forms.Label label3;
        private SizableTextBox register_code;
        private System.Windows.Forms.Label labregister_code;
        private System.Windows.Forms.Label laborganization_name;
        private System.Windows.Forms.Label laborganization_addres;
        private SizableTextBox sys_version;
        private System.Windows.Forms.Label labsys_version;
        private SizableTextBox use_num;
        private System.Windows.Forms.Label labuse_num;
        private System.Windows.Forms.Label labfirmware_version;
        private SizableTextBox app_version;
        private System.Windows.Forms.Label labapp_version;
        private SizableTextBox last_time;
        private System.Windows.Forms.Label lablast_time;
        private SizableTextBox register_time;
        private System.Windows.Forms.Label labregister_time;
        private System.Windows.Forms.Button saveok;
        private System.Windows.Forms.Button savecancle;
        private SizableTextBox firmware_version;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SizableTextBox organization_name;
        private SizableTextBox organization_addres;
    }
}
