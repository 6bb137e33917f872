namespace WLKB232_Configuration
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.adminAccessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.storeSetupToFlashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ebaudFeatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeWLKB232EbaudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbEbaud = new System.Windows.Forms.GroupBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.ebcommand = new System.Windows.Forms.TextBox();
            this.ebstatus = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.groupBoxKeys = new System.Windows.Forms.GroupBox();
            this.buttonCloseKeys = new System.Windows.Forms.Button();
            this.ProgramAdapterGroup = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.device_model = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ScreenVoltageSetting = new System.Windows.Forms.TextBox();
            this.ScreenClim = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label27 = new System.Windows.Forms.Label();
            this.clearcheck = new System.Windows.Forms.CheckBox();
            this.lblProgitMsg = new System.Windows.Forms.Label();
            this.AdminStatusLabel = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.settings = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adminAccessToolStripMenuItem,
            this.storeSetupToFlashToolStripMenuItem,
            this.findDeviceToolStripMenuItem,
            this.ebaudFeatureToolStripMenuItem,
            this.changeWLKB232EbaudToolStripMenuItem});
            // 
            // adminAccessToolStripMenuItem
            // 
            this.adminAccessToolStripMenuItem.Text = "Admin";
            this.adminAccessToolStripMenuItem.Click += new System.EventHandler(this.adminAccessToolStripMenuItem_Click);
            // 
            // storeSetupToFlashToolStripMenuItem
            // 
            this.storeSetupToFlashToolStripMenuItem.Text = "Store setup to flash";
            this.storeSetupToFlashToolStripMenuItem.Click += new System.EventHandler(this.storeSetupToFlashToolStripMenuItem_Click);
            // 
            // findDeviceToolStripMenuItem
            // 
            this.findDeviceToolStripMenuItem.Text = "Find device";
            this.findDeviceToolStripMenuItem.Click += new System.EventHandler(this.findDeviceToolStripMenuItem_Click);
            // 
            // ebaudFeatureToolStripMenuItem
            // 
            this.ebaudFeatureToolStripMenuItem.Text = "eBaud help";
            this.ebaudFeatureToolStripMenuItem.Click += new System.EventHandler(this.ebaudFeatureToolStripMenuItem_Click);
            // 
            // changeWLKB232EbaudToolStripMenuItem
            // 
            this.changeWLKB232EbaudToolStripMenuItem.Text = "Change eBaud";
            this.changeWLKB232EbaudToolStripMenuItem.Click += new System.EventHandler(this.changeWLKB232EbaudToolStripMenuItem_Click);
            // 
            // gbEbaud
            // 
            this.gbEbaud.Controls.Add(this.comboBox4);
            this.gbEbaud.Controls.Add(this.comboBox5);
            this.gbEbaud.Controls.Add(this.ebcommand);
            this.gbEbaud.Controls.Add(this.ebstatus);
            this.gbEbaud.Controls.Add(this.button7);
            this.gbEbaud.Controls.Add(this.button8);
            this.gbEbaud.Size = new System.Drawing.Size(260, 140);
            this.gbEbaud.Text = "eBaud";
            this.gbEbaud.Visible = false;
            this.gbEbaud.Paint += new System.Windows.Forms.PaintEventHandler(this.gbEbaud_Paint);
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Location = new System.Drawing.Point(10, 20);
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.Location = new System.Drawing.Point(10, 50);
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // ebcommand
            // 
            this.ebcommand.Location = new System.Drawing.Point(10, 80);
            this.ebcommand.Size = new System.Drawing.Size(150, 20);
            // 
            // ebstatus
            // 
            this.ebstatus.Location = new System.Drawing.Point(10, 110);
            this.ebstatus.Visible = false;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(170, 20);
            this.button7.Text = "Send";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(170, 50);
            this.button8.Text = "Close";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // groupBoxKeys
            // 
            this.groupBoxKeys.Controls.Add(this.buttonCloseKeys);
            this.groupBoxKeys.Location = new System.Drawing.Point(330, 200);
            this.groupBoxKeys.Size = new System.Drawing.Size(290, 60);
            this.groupBoxKeys.Text = "Keys";
            this.groupBoxKeys.Visible = false;
            // 
            // buttonCloseKeys
            // 
            this.buttonCloseKeys.Location = new System.Drawing.Point(10, 25);
            this.buttonCloseKeys.Text = "Close";
            this.buttonCloseKeys.Click += new System.EventHandler(this.buttonCloseKeys_Click);
            // 
            // ProgramAdapterGroup
            // 
            this.ProgramAdapterGroup.Controls.Add(this.label2);
            this.ProgramAdapterGroup.Controls.Add(this.device_model);
            this.ProgramAdapterGroup.Controls.Add(this.label17);
            this.ProgramAdapterGroup.Controls.Add(this.ScreenVoltageSetting);
            this.ProgramAdapterGroup.Controls.Add(this.ScreenClim);
            this.ProgramAdapterGroup.Controls.Add(this.label20);
            this.ProgramAdapterGroup.Controls.Add(this.trackBar1);
            this.ProgramAdapterGroup.Controls.Add(this.label27);
            this.ProgramAdapterGroup.Controls.Add(this.clearcheck);
            this.ProgramAdapterGroup.Controls.Add(this.lblProgitMsg);
            this.ProgramAdapterGroup.Location = new System.Drawing.Point(12, 30);
            this.ProgramAdapterGroup.Size = new System.Drawing.Size(300, 200);
            this.ProgramAdapterGroup.Text = "Programming adapter";
            this.ProgramAdapterGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.ProgramAdapterGroup_Paint);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 20);
            this.label2.Text = "Device model";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // device_model
            // 
            this.device_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device_model.Location = new System.Drawing.Point(10, 40);
            this.device_model.Size = new System.Drawing.Size(180, 21);
            this.device_model.SelectedIndexChanged += new System.EventHandler(this.device_model_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 70);
            this.label17.Text = "Volts / mA";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // ScreenVoltageSetting
            // 
            this.ScreenVoltageSetting.Location = new System.Drawing.Point(10, 90);
            this.ScreenVoltageSetting.ReadOnly = true;
            this.ScreenVoltageSetting.Size = new System.Drawing.Size(60, 20);
            // 
            // ScreenClim
            // 
            this.ScreenClim.Location = new System.Drawing.Point(80, 90);
            this.ScreenClim.ReadOnly = true;
            this.ScreenClim.Size = new System.Drawing.Size(60, 20);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 120);
            this.label20.Text = "Limit step";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(10, 140);
            this.trackBar1.Maximum = 31;
            this.trackBar1.Size = new System.Drawing.Size(200, 45);
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(220, 145);
            this.label27.Text = "0";
            // 
            // clearcheck
            // 
            this.clearcheck.Location = new System.Drawing.Point(120, 116);
            this.clearcheck.Text = "Clear";
            // 
            // lblProgitMsg
            // 
            this.lblProgitMsg.Location = new System.Drawing.Point(10, 180);
            this.lblProgitMsg.Size = new System.Drawing.Size(280, 15);
            this.lblProgitMsg.Click += new System.EventHandler(this.lblProgitMsg_Click);
            // 
            // AdminStatusLabel
            // 
            this.AdminStatusLabel.Location = new System.Drawing.Point(330, 30);
            this.AdminStatusLabel.Text = "ADMIN";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(440, 30);
            this.textBox2.ReadOnly = true;
            this.textBox2.Text = "Keys";
            this.textBox2.Click += new System.EventHandler(this.textBox2_Click);
            // 
            // settings
            // 
            this.settings.Controls.Add(this.comboBox1);
            this.settings.Controls.Add(this.comboBox2);
            this.settings.Controls.Add(this.comboBox3);
            this.settings.Location = new System.Drawing.Point(330, 60);
            this.settings.Size = new System.Drawing.Size(290, 110);
            this.settings.Text = "Serial port, baud, parity";
            this.settings.Paint += new System.Windows.Forms.PaintEventHandler(this.settings_Paint);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(10, 20);
            this.comboBox1.Size = new System.Drawing.Size(180, 21);
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(10, 50);
            this.comboBox2.SelectionChangeCommitted += new System.EventHandler(this.comboBox2_SelectionChangeCommitted);
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new System.Drawing.Point(10, 80);
            this.comboBox3.SelectionChangeCommitted += new System.EventHandler(this.comboBox3_SelectionChangeCommitted);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Location = new System.Drawing.Point(12, 240);
            this.groupBox1.Size = new System.Drawing.Size(608, 200);
            this.groupBox1.Text = "Comm";
            this.groupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(10, 20);
            this.listBox1.Size = new System.Drawing.Size(588, 140);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(10, 168);
            this.button3.Text = "Clear";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(100, 173);
            this.label16.Text = "Comm log";
            this.label16.Click += new System.EventHandler(this.label16_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(632, 452);
            this.Controls.Add(this.gbEbaud);
            this.Controls.Add(this.groupBoxKeys);
            this.Controls.Add(this.ProgramAdapterGroup);
            this.Controls.Add(this.AdminStatusLabel);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.settings);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Text = "WLKB232 Configuration";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem adminAccessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem storeSetupToFlashToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ebaudFeatureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeWLKB232EbaudToolStripMenuItem;
        private System.Windows.Forms.GroupBox gbEbaud;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.TextBox ebcommand;
        private System.Windows.Forms.Label ebstatus;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.GroupBox groupBoxKeys;
        private System.Windows.Forms.Button buttonCloseKeys;
        private System.Windows.Forms.GroupBox ProgramAdapterGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox device_model;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox ScreenVoltageSetting;
        private System.Windows.Forms.TextBox ScreenClim;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox clearcheck;
        private System.Windows.Forms.Label lblProgitMsg;
        private System.Windows.Forms.Label AdminStatusLabel;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.GroupBox settings;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label16;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
    }
}
