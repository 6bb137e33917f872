/*
 * Configures a device through two channels: a programming adapter (pa1) that applies a supply
 * voltage and a DAC-based current limit for the chosen model, and a serial port that sends an
 * eBaud command to change the device's baud rate and parity. Form1_Load creates the adapter and
 * fills the combo boxes before any serial setup, because setup_serial reads the baud and parity
 * boxes. Serial settings are applied by closing the port. button7 reopens it, writes the command
 * and waits, while timer1_Tick appends the reply to recstring, which the two methods share.
 */
using System;
using System.IO.Ports;
using System.Diagnostics;
using System.Drawing;

using System.Windows.Forms;
using Microsoft.Win32;


namespace WLKB232_Configuration
{
    public partial class Form1 : Form
    {
        // one entry of the model table: the "-nnn" of the model name, its voltage and current limit (mA)
        private struct model_info
        {
            public string modelno;
            public byte voltage;
            public int clim;

            public model_info(string m, byte v, int c)
            {
                this.modelno = m;
                this.voltage = v;
                this.clim = c;
            }
        }

        /// <summary>
        /// Voltages are 5 or 10 and limits are in mA; a model's position here matches its position
        /// in the device_model list, and entry 0 is the fallback when the 10V prompt is declined.
        /// </summary>
        private static readonly model_info[] modelnumber =
        {
            new model_info("-014", 5, 100),
            new model_info("-016", 5, 50),
            new model_info("-034", 5, 100),
            new model_info("-036", 5, 150),
            new model_info("-110", 10, 100),
            new model_info("-130", 10, 150),
        };
        private static readonly int model_count = modelnumber.Length;

        private static readonly string[] baud_rates = { "1200", "2400", "4800", "9600", "19200", "38400" };
        // in the order of the eBaud parity digits 1, 0, 2 (create_ebaud_command)
        private static readonly string[] parities = { "Odd", "None", "Even" };

        /// <summary>
        /// Created in Form1_Load and disconnected in Form1_FormClosing; every model and slider
        /// handler calls into it.
        /// </summary>
        private PgmAdapter pa1;
        /// <summary>
        /// Voltage and current limit last applied by device_model_SelectedIndexChanged.
        /// </summary>
        private byte unit_voltage;
        private int unit_curlim;
        private bool AdminAccess;
        /// <summary>
        /// Cleared by button7 just after it writes, then appended to by timer1_Tick until a reply
        /// containing "SUCCESS" is seen.
        /// </summary>
        private string recstring = "";

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The adapter is connected only if the search reports at least one adapter.
            pa1 = new PgmAdapter(this);
            pa1.InitUSBport();
            if (pa1.SearchForProgramAdapter() > 0)
                pa1.ConnectMCP2221A();

            for (int i = 0; i < model_count; i++)
                device_model.Items.Add("WLKB232" + modelnumber[i].modelno);

            comboBox2.Items.AddRange(baud_rates);
            // Index 3 is "9600", so setup_serial has a valid baud to parse from the first call.
            comboBox2.SelectedIndex = 3;
            comboBox4.Items.Add("eBaud");
            comboBox4.Items.AddRange(baud_rates);
            comboBox3.Items.AddRange(parities);
            comboBox3.SelectedIndex = 1;
            comboBox5.Items.AddRange(parities);

            // Admin-only controls and the store-to-flash menu item start hidden until the admin
            // form changes them.
            SetAdminAccess = false;
            store_setup_menu_item = false;
            AdminAccessLabelVisibiliy = false;

            // Must come after the combo boxes are filled, since it ends in setup_serial, which
            // parses comboBox2 and comboBox3.
            SearchCOMports();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            pa1.Disconnect();
        }

        public void AddToListBox(string s)
        {
            listBox1.Items.Add(s);
        }

        private void SearchCOMports()
        {
            string[] ports = SerialPort.GetPortNames();

            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(ports);

            if (ports.Length == 0)
                AddToListBox("No serial port found");
            else
            {
                comboBox1.SelectedIndex = 0;
                AddToListBox("Serial ports found: " + string.Join(", ", ports));
            }

            setup_serial();
        }

        private void setup_serial()
        {
            // Mono can't change these on an open port; button7 opens it again
            if (serialPort1.IsOpen)
                serialPort1.Close();

            // With no port found the previous PortName is kept.
            if (comboBox1.SelectedIndex >= 0)
                serialPort1.PortName = comboBox1.Text;
            serialPort1.BaudRate = int.Parse(comboBox2.Text);
            // The entries in parities are the names of System.IO.Ports.Parity members, so the
            // selected text parses directly into the enum.
            serialPort1.Parity = (Parity) Enum.Parse(typeof(Parity), comboBox3.Text);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // collects the device's reply for button7 (DataReceived is never raised on Mono)
            if (serialPort1.IsOpen && serialPort1.BytesToRead > 0)
                recstring += serialPort1.ReadExisting();
        }

        private void drawOutline(GroupBox gb)
        {
            // Draws a 1-pixel black border just inside the box's bounds; the Paint handlers call
            // it so the border returns after each repaint.
            using (Graphics g = gb.CreateGraphics())
                g.DrawRectangle(Pens.Black, 0, 0, gb.Width - 1, gb.Height - 1);
        }

        private void ShowTheBrowser(string file)
        {
            try
            {
                // The file is resolved against the program's own folder, not the working
                // directory.
                string path = System.IO.Path.Combine(Application.StartupPath, file);

                // Mono's shell execute doesn't pass a file on to the desktop's opener, so it is called here
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + path + "\"");
                else
                    Process.Start(path);
            }
            catch (Exception ex)
            {
                // Any failure to launch is shown to the user rather than thrown.
                MessageBox.Show("Error opening " + file + " .. " + ex.Message, "Help Error");
            }
        }

        private void device_model_SelectedIndexChanged(object sender, EventArgs e)
        {
            unit_voltage = 0;
            unit_curlim = 0;

            byte dac_setting = 0;

            string lookmodel = "";

            pa1.SetVoltage(5);  // safe to do this to start
            // narrow the selection to the app (parse the -nnn)
            lookmodel = device_model.Text.Substring(device_model.Text.IndexOf("-"));

            for (int i = 0; i < model_count; i++)
            {
                if (lookmodel == modelnumber[i].modelno)
                {
                    unit_voltage = modelnumber[i].voltage;
                    unit_curlim = modelnumber[i].clim;
                    break;
                }
            }

            if (unit_voltage > 5)
            {
                if (MessageBox.Show("Selection will apply greater than 5V -- confirm that the model connected is NOT a 5V-unit  (-014, -016, -034, -036) ..  Continue?", "Confirmation", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    // Changing SelectedIndex raises this handler again for "-014", a 5V model, so
                    // no second prompt appears; this call then applies the same model-0 values.
                    device_model.SelectedIndex = 0;
                    unit_voltage = modelnumber[0].voltage;
                    unit_curlim = modelnumber[0].clim;
                }
            }

            // The limit in mA is divided by 4.83871 mA per DAC step: 100 mA gives 20.67, rounded
            // to 21; 150 mA gives 31; 50 mA gives 10.
            dac_setting = (byte)Math.Round(unit_curlim / 4.83871f,0);

            //BEWARE -- NEED TO SET DAC SETTING FIRST, as it gets cleared in SetVoltage
            pa1.SetDacValue(dac_setting, 1);

            //set voltage in programmer
            pa1.SetVoltage(unit_voltage);
            
            //set values on screen
            ScreenVoltageSetting.Text = unit_voltage.ToString("0.00");
            ScreenClim.Text = unit_curlim.ToString();
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            byte curlim = 0;

            // The reverse of the model conversion: a slider value of 21 shows round(21 × 4.83871)
            // = 102 mA.
            curlim = (byte) Math.Round(4.83871f * trackBar1.Value);

            // The slider position is sent unchanged as the DAC value.
            pa1.SetDacValue((byte) trackBar1.Value, 1);

            ScreenClim.Text = curlim.ToString("0");
            label27.Text = trackBar1.Value.ToString();
        }

        private void storeSetupToFlashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pa1.setupMCP2221A_IO(0);
        }

        /// <summary>
        /// Each admin-only control (slider, its two labels, clearcheck) is shown or hidden with the
        /// flag.
        /// </summary>
        public bool SetAdminAccess
        {
            set
            {
                AdminAccess = value;

                if (AdminAccess)
                {
                    trackBar1.Visible = true;
                    label20.Visible = true;
                    label27.Visible = true;
                    clearcheck.Visible = true;
                }
                else
                {
                    trackBar1.Visible = false;
                    label20.Visible = false;
                    label27.Visible = false;
                    clearcheck.Visible = false;
                }
            }
            get
            {
                return AdminAccess;
            }
        }

        /// <summary>
        /// Write-only; enables and shows the menu item together, or disables and hides it.
        /// </summary>
        public bool store_setup_menu_item
        {
            set
            {
                storeSetupToFlashToolStripMenuItem.Enabled = value;
                storeSetupToFlashToolStripMenuItem.Visible = value;
            }
        }

        private void adminAccessToolStripMenuItem_Click(object sender, EventArgs e)
        {
           Admin adm1 = new Admin(this);

           adm1.Show();

       }
        public bool AdminAccessLabelVisibiliy
        {
            set
            {
                AdminStatusLabel.Visible = value;
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void textBox2_Click(object sender, EventArgs e)
        {
            groupBoxKeys.Visible = true;
        }

        private void buttonCloseKeys_Click(object sender, EventArgs e)
        {
            groupBoxKeys.Visible = false;
        }

        private void findDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // serial port detect
            SearchCOMports();
        }

        private void label16_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }

        private void ebaudFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowTheBrowser("WLKBebaud.htm");
        }


        private void button3_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }


        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setup_serial();
        }

        private void comboBox2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setup_serial();
        }

        private void comboBox3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setup_serial();
        }

        private void label17_Click(object sender, EventArgs e)
        {

        }



        private void changeWLKB232EbaudToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbEbaud.Left = 190;
            gbEbaud.Top = 85;

            gbEbaud.Visible = !gbEbaud.Visible;

            // comboBox4 has "eBaud" in front of the baud list, so the +1 selects the same rate as
            // comboBox2; with nothing chosen in comboBox2 (−1) this selects "eBaud".
            comboBox4.SelectedIndex = comboBox2.SelectedIndex + 1;
            comboBox5.SelectedIndex = comboBox3.SelectedIndex;

            // Closing the panel also hides the last SUCCESS/FAILED result.
            if (!gbEbaud.Visible)
                ebstatus.Visible = false;

            drawOutline(gbEbaud);

        }

        private void button8_Click(object sender, EventArgs e)
        {
            gbEbaud.Visible = false;
            ebstatus.Visible = false;
        }

        private void create_ebaud_command()
        {
            string baudnum = "";
            string parnum = "";

            // Maps the comboBox4 index to one digit: 0 ("eBaud"), 1 and 2 give "0", "1", "2";
            // index 3 gives "9"; indexes 4 to 6 give one less than the index, "3" to "5".
            if (comboBox4.SelectedIndex == 3)
                baudnum = "9";
            else if (comboBox4.SelectedIndex < 3)
                baudnum = comboBox4.SelectedIndex.ToString();
            else
                baudnum = (comboBox4.SelectedIndex - 1).ToString();
            
            // Parity digits: Odd gives "1", None gives "0", Even gives "2"; with no selection the
            // digit is left empty.
            if (comboBox5.SelectedIndex == 0)
                parnum = "1";

            if (comboBox5.SelectedIndex == 1)
                parnum = "0";

            if (comboBox5.SelectedIndex == 2)
                parnum = "2";

            // Example: 19200 (index 5) with Even (index 2) gives "/BWLKB232" + "4" + "2" =
            // "/BWLKB23242".
            ebcommand.Text = "/BWLKB232" + baudnum + parnum;
  
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            create_ebaud_command();
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            create_ebaud_command();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            Stopwatch timeit = new Stopwatch();

            try
            {
                // setup_serial leaves the port closed, so it is opened here with the settings from
                // the main combo boxes.
                if (!serialPort1.IsOpen)
                    serialPort1.Open();

                serialPort1.Write(ebcommand.Text);

                timeit.Restart();
                recstring = "";

                // Waits at most 500 ms; DoEvents keeps the message loop running so timer1_Tick can
                // add incoming data to recstring.
                while ((timeit.ElapsedMilliseconds < 500) && (recstring.IndexOf("SUCCESS") < 0))
                    Application.DoEvents();

                AddToListBox("Sent: " + ebcommand.Text + "   Received: " + recstring);

                if (recstring.IndexOf("SUCCESS") >= 0)
                {
                    ebstatus.Text = "SUCCESS";

                    // update the status in the combo boxes
                    if (comboBox4.SelectedIndex > 0)
                    {
                        // The −1 undoes the "eBaud" offset so the main boxes show the rate and
                        // parity just sent.
                        comboBox2.SelectedIndex = comboBox4.SelectedIndex - 1;
                        comboBox3.SelectedIndex = comboBox5.SelectedIndex;
                    }
                    else  // eBaud mode
                    {
                        // In eBaud mode no explicit rate is known, so the ports are searched
                        // again.
                        findDeviceToolStripMenuItem_Click(sender, e);
                    }

                    // Programmatic SelectedIndex changes do not raise SelectionChangeCommitted, so
                    // the port settings are reapplied here directly.
                    setup_serial();

                }
                else
                    ebstatus.Text = "FAILED";

                ebstatus.Visible = true;

            }

            catch (Exception ex)
            {
                // An error opening or writing the port is reported here and the status label is
                // left as it was.
                MessageBox.Show("Error setting eBaud .. " + ex.Message , "Ebaud Error");
            }

        }

        private void gbEbaud_Paint(object sender, PaintEventArgs e)
        {
            drawOutline(gbEbaud);
        }

        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            drawOutline(groupBox1);
        }

        private void ProgramAdapterGroup_Paint(object sender, PaintEventArgs e)
        {
            drawOutline(ProgramAdapterGroup);
        }

        private void settings_Paint(object sender, PaintEventArgs e)
        {
            drawOutline(settings);
        }

        private void lblProgitMsg_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
