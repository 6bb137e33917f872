using System.Windows.Forms;

namespace WLKB232_Configuration
{
    /// <summary>
    /// Holds one key's HID output code, override text, legend and keystroke; no field is validated,
    /// so null strings are kept as given.
    /// </summary>
    internal class KBKey
    {
        //class contains the properties of a single brogramming switch
        //hide the properties from outside, and provide methods for accessing and changing those properties

        private byte HIDcode;
        private string OutStr;
        private string KeyLegend;
        private Keys KeyID;




        /// <summary>
        /// Arguments are stored as passed, with no copy or check, so the caller decides what an
        /// empty or null string means.
        /// </summary>
        public KBKey(byte hcode, string ostr, string legend, Keys k)
        {
            //constructor for the class

            this.HIDcode = hcode;
            this.OutStr = ostr;
            this.KeyLegend = legend;
            this.KeyID = k;
        }

        public void SetHIDcode(byte hidcode)
        {
            //method for changing the HID code for the switch's output
            this.HIDcode = hidcode;
        }


        public void SetOutStr(string os)
        {
            //method for changing the output string for the switch
            this.OutStr = os;
        }

        public void SetKeyLegend(string kl)
        {
            this.KeyLegend = kl;
        }

        public void SetKey(Keys ks)
        {
            //method for changing the keyboard keystroke for the switch's output
            this.KeyID = ks;
        }

        /// <summary>
        /// Returns the byte last set, defaulting to the value given to the constructor.
        /// </summary>
        public byte GetHIDcode()
        {
            //method for getting the switch's output HID code
            return (this.HIDcode);
        }

        public string GetOutStr()
        {
            return (this.OutStr);
        }

        public string GetKeyLegend()
        {
            return (this.KeyLegend);
        }

        public Keys GetKeyID()
        {
            //method for getting the switch's output keystroke
            return (this.KeyID);
        }
    }
}
