using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WLKB232_Configuration;
using Xunit;

// The tests run Form1 as Program.Main makes it, against the adapter stand-in (stubs/mcp2221_dll_m)
// and the serial device stand-in that stubs/with-device.sh starts on WLKB_PORT.
public class Form1Tests : IDisposable
{
    private Form1 form;
    private StringWriter adapter = new StringWriter();

    // starts the program with this many adapters plugged in; the adapter's calls go to this.adapter
    private void start(string devices = "1")
    {
        // Closing the earlier form before the buffer is cleared keeps its Close line out of the
        // next checks; on the first call the form is null and nothing is closed.
        this.form?.Close();
        this.adapter.GetStringBuilder().Clear();
        Environment.SetEnvironmentVariable("MCP2221_DEVICES", devices);
        // Output is redirected before the form is made, so the calls it sends while starting are
        // captured.
        Console.SetOut(this.adapter);
        this.form = new Form1();
        this.form.Show();
    }

    private T get<T>(object owner, string name)
    {
        return ((T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner));
    }

    private T get<T>(string name)
    {
        return (get<T>(this.form, name));
    }

    // raises a control's event the way the user's action does, e.g. "OnClick"
    private void raise(string name, string on)
    {
        object control = get<object>(name);
        // Labels, text boxes and track bars have no PerformClick, so the protected On method that
        // fires the event's handlers is called directly.
        control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    private void click(string name)
    {
        get<ToolStripItem>(name).PerformClick();
    }

    private string log()
    {
        ListBox list = get<ListBox>("listBox1");
        return (string.Join("\n", list.Items.Cast<object>()));
    }

    public void Dispose()
    {
        this.form.Close();
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
    }

    [Fact]
    public void Start_connects_the_adapter_or_warns_that_none_was_found()
    {
        start();
        Assert.Contains("Found 1 MCP2221 USB/I2C interfaces", log());
        Assert.Matches(@"OpenByIndex 1240 221 0 -> [1-9]", this.adapter.ToString());
        this.form.Close();
        Assert.Matches(@"Close [1-9]", this.adapter.ToString());

        start("0");
        Assert.Contains("WARNING - Could not find any USB PROGIT-1 devices connected", log());
        Assert.DoesNotContain("OpenByIndex", this.adapter.ToString());

        // a handle above the 32-bit range, as a 64-bit process can get
        typeof(mcp2221_dll_m.MCP2221).GetField("next_handle", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0x1FFFFFFFFL);
        start();
        // 0x1FFFFFFFF is 8589934591; SetGpioSettings for storage 1 must follow the open with that
        // same full value, which a handle cut to 32 bits would not give.
        Assert.Matches(@"OpenByIndex 1240 221 0 -> 8589934591\r?\nMCP2221: SetGpioSettings 8589934591 1 ", this.adapter.ToString());
    }

    [Fact]
    public void Five_volt_model_sets_the_adapter_and_the_screen()
    {
        start();
        // Setting SelectedIndex in code raises SelectedIndexChanged, which device_model's handler
        // listens to, so nothing needs raising by hand.
        get<ComboBox>("device_model").SelectedIndex = 0;

        Assert.Equal("5.00", get<TextBox>("ScreenVoltageSetting").Text);
        Assert.Equal("100", get<TextBox>("ScreenClim").Text);
        Assert.Matches(@"SetDacValue \d+ 1 21\r?\nMCP2221: SetGpioValues \d+ 1,255,255,255", this.adapter.ToString());
    }

    [Fact]
    public void Slider_sends_the_raw_step_and_shows_the_limit()
    {
        start();
        get<TrackBar>("trackBar1").Value = 21;
        // Assigning Value does not raise Scroll, which comes only from user input, so OnScroll is
        // invoked by hand.
        raise("trackBar1", "OnScroll");

        Assert.Equal("102", get<TextBox>("ScreenClim").Text);
        Assert.Equal("21", get<Label>("label27").Text);
        Assert.Matches(@"SetDacValue \d+ 1 21", this.adapter.ToString());
    }

    [Fact]
    public void Store_setup_to_flash_sends_only_to_a_connected_adapter()
    {
        foreach (string devices in new[] { "1", "0" })
        {
            start(devices);
            // PerformClick skips a disabled menu item, so the flag that enables this item is set
            // first.
            this.form.store_setup_menu_item = true;
            this.adapter.GetStringBuilder().Clear();
            click("storeSetupToFlashToolStripMenuItem");

            Assert.Equal(devices == "1", Regex.IsMatch(this.adapter.ToString(), @"SetGpioSettings \d+ 0 0,2,2,3 0,1,1,0 1,255,255,255"));
        }
    }

    [Fact]
    public void Admin_dialog_shows_and_hides_the_admin_controls()
    {
        start();
        foreach (bool on in new[] { true, false })
        {
            // Admin starts off, so the first pass finds the box unchecked, checks it and turns the
            // controls on; the second pass finds it checked, clears it and turns them off.
            click("adminAccessToolStripMenuItem");
            // Single needs exactly one open Admin form, so the click must show the dialog without
            // blocking, and the previous OK must have closed it.
            Admin adm = Application.OpenForms.OfType<Admin>().Single();
            Assert.Equal(!on, get<CheckBox>(adm, "checkBoxAdmin").Checked);
            get<CheckBox>(adm, "checkBoxAdmin").Checked = on;
            get<Button>(adm, "buttonOK").PerformClick();

            Assert.Equal(on, get<TrackBar>("trackBar1").Visible);
            Assert.Equal(on, get<ToolStripItem>("storeSetupToFlashToolStripMenuItem").Enabled);
            Assert.Equal(on, get<Label>("AdminStatusLabel").Visible);
        }
    }

    [Fact]
    public void Keys_panel_opens_and_closes()
    {
        start();
        raise("textBox2", "OnClick");
        Assert.True(get<GroupBox>("groupBoxKeys").Visible);
        get<Button>("buttonCloseKeys").PerformClick();
        Assert.False(get<GroupBox>("groupBoxKeys").Visible);
    }

    [Fact]
    public void Comm_list_is_cleared_by_button_and_label()
    {
        start();
        get<Button>("button3").PerformClick();
        Assert.Equal("", log());
        this.form.AddToListBox("line");
        raise("label16", "OnClick");
        Assert.Equal("", log());
    }

    [Fact]
    public void Ebaud_panel_copies_the_settings_and_builds_the_command()
    {
        start();
        click("changeWLKB232EbaudToolStripMenuItem");
        Assert.True(get<GroupBox>("gbEbaud").Visible);
        // 9600 (comboBox2 index 3) and None
        Assert.Equal("/BWLKB23230", get<TextBox>("ebcommand").Text);

        ComboBox baud = get<ComboBox>("comboBox4"), parity = get<ComboBox>("comboBox5");
        baud.SelectedIndex = 3;
        // Each SelectedIndex change rebuilds the command; baud index 3 turns the 3 into a 9, so
        // the digit is not always the index.
        Assert.Equal("/BWLKB23290", get<TextBox>("ebcommand").Text);
        baud.SelectedIndex = 1;
        parity.SelectedIndex = 0;
        Assert.Equal("/BWLKB23211", get<TextBox>("ebcommand").Text);
        parity.SelectedIndex = 2;
        baud.SelectedIndex = 0;
        Assert.Equal("/BWLKB23202", get<TextBox>("ebcommand").Text);

        get<Button>("button8").PerformClick();
        Assert.False(get<GroupBox>("gbEbaud").Visible);
    }

    private string port = Environment.GetEnvironmentVariable("WLKB_PORT");

    // chooses this entry of comboBox1, 2 or 3 as the user does
    private void choose(string combo, object item)
    {
        get<ComboBox>(combo).SelectedItem = item;
        // SelectionChangeCommitted comes only from user choices, not from setting SelectedItem,
        // and comboBox1 to 3 handle only that event.
        raise(combo, "OnSelectionChangeCommitted");
    }

    [Fact]
    public void Find_device_lists_the_device_port()
    {
        start();
        get<ComboBox>("comboBox1").Items.Clear();
        click("findDeviceToolStripMenuItem");
        Assert.Contains(this.port, get<ComboBox>("comboBox1").Items.Cast<string>());
    }

    [Fact]
    public void Choosing_port_baud_and_parity_sets_up_the_serial_port()
    {
        start();
        choose("comboBox1", this.port);
        choose("comboBox2", "19200");
        choose("comboBox3", "Even");

        SerialPort sp = get<SerialPort>("serialPort1");
        Assert.Equal(this.port, sp.PortName);
        Assert.Equal(19200, sp.BaudRate);
        Assert.Equal(Parity.Even, sp.Parity);
    }

    [Fact]
    public void Send_ebaud_command_to_the_device()
    {
        start();
        choose("comboBox1", this.port);
        click("changeWLKB232EbaudToolStripMenuItem");
        get<ComboBox>("comboBox4").SelectedIndex = 5;
        get<ComboBox>("comboBox5").SelectedIndex = 2;
        Button send = get<Button>("button7");
        Label status = get<Label>("ebstatus");

        send.PerformClick();
        Assert.Equal("SUCCESS", status.Text);
        Assert.Matches(@"Sent: /BWLKB23242   Received: SUCCESS\r\n$", log());
        // After SUCCESS the main settings change to baud index 4 and parity index 2, and the
        // serial port changes to 19200.
        Assert.Equal(4, get<ComboBox>("comboBox2").SelectedIndex);
        Assert.Equal(2, get<ComboBox>("comboBox3").SelectedIndex);
        Assert.Equal(19200, get<SerialPort>("serialPort1").BaudRate);

        // the device refuses an edited command
        get<TextBox>("ebcommand").Text = "/BWLKB232X";
        send.PerformClick();
        Assert.Equal("FAILED", status.Text);

        // eBaud mode: the ports are searched again
        get<ComboBox>("comboBox4").SelectedIndex = 0;
        send.PerformClick();
        Assert.Equal("SUCCESS", status.Text);
        // Index 0 sends /BWLKB23202, and the log must then list the serial ports again, including
        // the device port.
        Assert.Matches(@"Sent: /BWLKB23202   Received: SUCCESS\r\n\nSerial ports found: .*" + this.port, log());
    }
}
