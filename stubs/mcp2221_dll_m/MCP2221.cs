// Stand-in for Microchip's mcp2221_dll_m, the Windows-only managed library of the MCP2221A USB
// programming adapter. There is no USB here: MCP2221_DEVICES (read at each call, default 1) says
// how many adapters are plugged in, the values sent are kept per storage (0 flash, 1 SRAM) and
// read back, the ADC reads 0, and each call prints "MCP2221: <call> <arguments>".
using System;
using System.Collections.Generic;

namespace mcp2221_dll_m
{
    public static class MCP2221
    {
        private const uint adapter_vid = 0x04D8;
        private const uint adapter_pid = 0x00DD;

        // error codes of this stand-in
        private const int E_NO_DEVICE = -101;
        private const int E_NOT_OPEN = -102;
        private const int E_BAD_STORAGE = -103;

        private static int last_error = 0;
        private static long next_handle = 1;
        private static readonly HashSet<IntPtr> open_handles = new HashSet<IntPtr>();

        // kept per storage
        private static readonly byte[] dac_value = new byte[2];
        private static readonly byte[] dac_vref = new byte[2];
        private static readonly byte[] adc_vref = new byte[2];
        private static readonly byte[][][] gpio_settings = new byte[2][][];
        private static byte[] gpio_values = new byte[4];

        private static uint device_count(uint vid, uint pid)
        {
            string n = Environment.GetEnvironmentVariable("MCP2221_DEVICES");

            if (vid != adapter_vid || pid != adapter_pid)
                return (0);
            // The real library counts the USB devices that match vid and pid, so it never reads
            // this variable; here a value that is not a whole number makes uint.Parse throw out of
            // GetConnectedDevices and OpenByIndex.
            return (string.IsNullOrEmpty(n) ? 1 : uint.Parse(n));
        }

        // prints the call, then gives 0 when the handle is open and the storage is 0 or 1
        private static int call(string name, IntPtr handle, params object[] args)
        {
            string line = "MCP2221: " + name + " " + handle;

            foreach (object a in args)
                line += " " + (a is byte[] b ? string.Join(",", b) : a.ToString());
            Console.WriteLine(line);

            if (!open_handles.Contains(handle))
                return (E_NOT_OPEN);
            if (args.Length > 0 && args[0] is byte s && s > 1)
                return (E_BAD_STORAGE);
            return (0);
        }

        public static int M_Mcp2221_GetConnectedDevices(uint vid, uint pid, ref uint count)
        {
            count = device_count(vid, pid);
            Console.WriteLine("MCP2221: GetConnectedDevices " + vid + " " + pid + " -> " + count);
            return (0);
        }

        public static IntPtr M_Mcp2221_OpenByIndex(uint vid, uint pid, uint index)
        {
            IntPtr handle = new IntPtr(-1);

            if (index < device_count(vid, pid))
            {
                handle = new IntPtr(next_handle++);
                open_handles.Add(handle);
            }
            else
                last_error = E_NO_DEVICE;
            Console.WriteLine("MCP2221: OpenByIndex " + vid + " " + pid + " " + index + " -> " + handle);
            return (handle);
        }

        public static int M_Mcp2221_GetLastError()
        {
            return (last_error);
        }

        public static int M_Mcp2221_Close(IntPtr handle)
        {
            int err = call("Close", handle);

            open_handles.Remove(handle);
            return (err);
        }

        public static int M_Mcp2221_SetGpioValues(IntPtr handle, byte[] values)
        {
            int err = call("SetGpioValues", handle, values);

            if (err == 0)
                gpio_values = (byte[])values.Clone();
            return (err);
        }

        public static int M_Mcp2221_SetGpioSettings(IntPtr handle, byte storage, byte[] function, byte[] direction, byte[] values)
        {
            int err = call("SetGpioSettings", handle, storage, function, direction, values);

            if (err == 0)
                gpio_settings[storage] = new byte[][] { (byte[])function.Clone(), (byte[])direction.Clone(), (byte[])values.Clone() };
            return (err);
        }

        public static int M_Mcp2221_SetDacValue(IntPtr handle, byte storage, byte value)
        {
            int err = call("SetDacValue", handle, storage, value);

            if (err == 0)
                dac_value[storage] = value;
            return (err);
        }

        public static int M_Mcp2221_GetDacValue(IntPtr handle, byte storage, ref byte value)
        {
            int err = call("GetDacValue", handle, storage);

            if (err == 0)
                value = dac_value[storage];
            return (err);
        }

        public static int M_Mcp2221_SetDacVref(IntPtr handle, byte storage, byte vref)
        {
            int err = call("SetDacVref", handle, storage, vref);

            if (err == 0)
                dac_vref[storage] = vref;
            return (err);
        }

        public static int M_Mcp2221_GetDacVref(IntPtr handle, byte storage, ref byte vref)
        {
            int err = call("GetDacVref", handle, storage);

            if (err == 0)
                vref = dac_vref[storage];
            return (err);
        }

        public static int M_Mcp2221_SetAdcVref(IntPtr handle, byte storage, byte vref)
        {
            int err = call("SetAdcVref", handle, storage, vref);

            if (err == 0)
                adc_vref[storage] = vref;
            return (err);
        }

        public static int M_Mcp2221_GetAdcData(IntPtr handle, uint[] data)
        {
            int err = call("GetAdcData", handle);

            if (err == 0)
                Array.Clear(data, 0, data.Length);
            return (err);
        }
    }
}
