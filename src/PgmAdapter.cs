using System;
using System.Windows.Forms;

namespace WLKB232_Configuration
{
    /// <summary>
    /// Wraps one MCP2221 handle; every device call goes through MCP2221Ptr, so it must be set by
    /// ConnectMCP2221A before use.
    /// </summary>
    internal class PgmAdapter
    {
        //class to encapsulate the USB programming adapter functions
        //based on Microchip's MCP2210 and 2221 interface chips

        //occasionally these chips must have their EEPROM reprogrammed and setup protocol is different

        //PSbytes contains the comms data read over USB
        private byte[] PSbytes = new byte[24];

        //outbytes contain the PGM written over USB
        private byte[] Outbytes = new byte[24];

        private byte[] GPIOS = new byte[4];

        private uint PScount;
        private const uint PSvid = 0x4d8;
        private const uint PSpid = 0xDD;
        private const uint i2c_Speed = 100000;
        private const uint ps_bytes = 24;


        private const byte ps_address = 0x1a;

        private Timer ledtimer = new Timer();
        private const byte use7bitAddress = 0x01;
        private const byte use8bitAddress = 0x0;
        private bool device_connected = false;

        public IntPtr MCP2221Ptr;

       

        private Form1 main;
        
        public PgmAdapter(Form1 mainform)
        {
            this.main = mainform;
        }


        public string InitUSBport()
        {
            // Only devices matching this VID and PID are counted.
            this.PScount = GetDeviceCount(PSvid, PSpid);

            if (this.PScount == 0) { main.AddToListBox("WARNING - Could not find any USB PROGIT-1 devices connected"); }
            else
            {
                main.AddToListBox("Found " + this.PScount.ToString() + " MCP2221 USB/I2C interfaces");
                // Enabling the timer before setting Interval means it may first run at its default
                // interval.
                ledtimer.Enabled = true;
                ledtimer.Interval = 300;
            }

            // Always returns "good", even when no device was found, so callers cannot use the
            // result to detect absence.
            return ("good");
        }

      
         private uint GetDeviceCount(uint uvid, uint upid)
    {
        //this method provides a set of index numbers associated with a group of USB devices
        //these are returned for use in the connect methods

        //these would normally be sequential
        uint numdevices = 0;


             mcp2221_dll_m.MCP2221.M_Mcp2221_GetConnectedDevices(uvid, upid, ref numdevices);
        return (numdevices);


    }

        public void SetDacValue(byte dac_value, byte sram)
        {
            // The DLL takes the storage select (sram) before the DAC value.
            mcp2221_dll_m.MCP2221.M_Mcp2221_SetDacValue(MCP2221Ptr, sram, dac_value);
        }

        public int GetAnalogVoltages(ref int current, ref int voltage)
        {
            //method to get analog data over I2C bus

            uint[] vars = new uint[3];

            // Only the first two of three slots are read back; the third is passed so the DLL has
            // room to fill it.
            vars[0] = 0;
            vars[1] = 0;

            int result = mcp2221_dll_m.MCP2221.M_Mcp2221_GetAdcData(MCP2221Ptr, vars);
            // The uint readings are cast to int, so a value above int.MaxValue would turn
            // negative.
            current = (int)vars[0];
            voltage = (int)vars[1];

            return (result);

        }

        public bool SetVoltage(byte voltage)
        {
            //method to set the MCp2221A external voltage to 5v or 10v selected by selector switch or from software

            byte[] bytes = new byte[4];

            // Only 10 selects level 0 on the first GPIO; any other value, including 5 or 0, gives
            // level 1.
            if (voltage == 10)
            {
                bytes[0] = 0x00;
            }
            else
            {
                bytes[0] = 0x01;
            }
            // Each of these three bytes is sent as 0xFF.
            bytes[1] = 0xFF;
            bytes[2] = 0xff;
            bytes[3] = 0xFF;

            int status = mcp2221_dll_m.MCP2221.M_Mcp2221_SetGpioValues(MCP2221Ptr, bytes);
            // The DLL reports success as 0; every other status becomes false.
            if (status == 0) { return true; }

            return false;

        }

        /// <summary>
        /// Needs device_connected; otherwise nothing is sent and false is returned.
        /// </summary>
        public bool setupMCP2221A_IO(byte storage_select)
        {
            //method which sets up the GPIO and DAC for aoperations with the interface adapter
            //GPIO0 used to control 5 or 10v output (selector switch or software selectable)
            //GPIO1 tone output is the tone frequency
            //GPIO2 = interrupt is the MCP2221a tone input at the tone frequency
            //GPIO3 = Control is the  logic control line which enables turning on the 10v line (and GPIO0 cahnges to OUTPUT)


            //AD1 = analog input = output voltage on programming line
            //AD2 = analog input = output current on programming line

            byte[] GP_Function = new byte[4];
            byte[] GP_Direction = new byte[4];
            byte[] GP_Value = new byte[4];

            bool retVal = true;

            byte vref = 0;
            byte val = 0;


            try
            {
                //oinly do this if the device is connected
                if (device_connected)
                {
                    GP_Function[0] = 0x0;
                    GP_Direction[0] = 0x0;
                    GP_Value[0] = 0x1;
                    GP_Function[1] = 0x2;
                    GP_Direction[1] = 0x1;
                    GP_Value[1] = 0xff;
                    GP_Function[2] = 0x2;
                    GP_Direction[2] = 0x1;
                    GP_Value[2] = 0xff;
                    GP_Function[3] = 0x3;
                    GP_Direction[3] = 0x0;
                    GP_Value[3] = 0xff;

                    // retVal turns false if any of the setup calls returns an error status.
                    retVal &= (mcp2221_dll_m.MCP2221.M_Mcp2221_SetGpioSettings(this.MCP2221Ptr, storage_select, GP_Function, GP_Direction, GP_Value) == 0);


                    //set the DAC voltage reference to 4.096v and the output to two lines
                    //also fix the analog input reference to 4.096v as well

                    retVal &= (mcp2221_dll_m.MCP2221.M_Mcp2221_SetDacVref(this.MCP2221Ptr, storage_select, 3) == 0);
                    retVal &= (mcp2221_dll_m.MCP2221.M_Mcp2221_SetDacValue(this.MCP2221Ptr, storage_select, 2) == 0);
                    // The read-back vref and val are kept only in locals and never returned.
                    mcp2221_dll_m.MCP2221.M_Mcp2221_GetDacVref(this.MCP2221Ptr, storage_select, ref vref);
                    mcp2221_dll_m.MCP2221.M_Mcp2221_GetDacValue(this.MCP2221Ptr, storage_select, ref val);
                    retVal &= (mcp2221_dll_m.MCP2221.M_Mcp2221_SetAdcVref(this.MCP2221Ptr, storage_select, 3) == 0);
                }
                else
                {
                    retVal = false;
                }

                return (retVal);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in setup .. " + ex.ToString());
                return (false);
            }
        }


        public int SearchForProgramAdapter()
        {
            //method to determine if a USB programming adapter is connected to the USB bus
            //this is based on Microchip MCP2221 (5V) and MCP2210 (10v)

            uint numdevices = 0;

            numdevices = GetDeviceCount(PSvid, PSpid);

            // An unsigned count is always >= 0, so this always returns the count and -1 is never
            // reached.
            if (numdevices >= 0) { return ((int)numdevices); }
            return (-1);


        }

        public bool Disconnect()
        {
            //method to disconnect from the MCP2221

            try
            {
                // Cleared before the close so the flag reads disconnected even if the close
                // throws.
                device_connected = false;
                mcp2221_dll_m.MCP2221.M_Mcp2221_Close(this.MCP2221Ptr);

                return (true);
            }
            catch
            {
                main.AddToListBox("Failed to disconnect MCP2221");
                return (false);
            }
        }

        public bool ConnectMCP2221A()
        {

            this.device_connected = false;
            try
            {
                // Always opens index 0, so when several adapters are found only the first is used.
                this.MCP2221Ptr = mcp2221_dll_m.MCP2221.M_Mcp2221_OpenByIndex(PSvid, PSpid, 0);

                // ToInt64 keeps the whole handle, which on a 64-bit process may lie above the
                // 32-bit range.
                long h = this.MCP2221Ptr.ToInt64();
                if (h != -1)
                {
                    this.device_connected = true;
                    // Called with 1 as storage_select; its result is ignored, so connection
                    // success does not depend on setup.
                    this.setupMCP2221A_IO(1);
                }
                else
                {
                    h = mcp2221_dll_m.MCP2221.M_Mcp2221_GetLastError();
                    this.device_connected = false;
                    main.AddToListBox("Faile to connect.   Error " + h.ToString());
                }
                return (this.device_connected);
            }
            catch
            {
                MessageBox.Show("Error in ConnectMCP2221A ");
                return (false);
            }

        }

    }
}
