namespace WLKB232_Configuration
{
    //define the class which contains an error returned when overriding an HID code with an overwrite string


    internal class OverrideError
    {
        //define the contents of the class

        private string error_description;
        /// <summary>
        /// Only ever read back through GetStatus; this class gives the flag no meaning of its own.
        /// </summary>
        private bool string_status;
        private int error_position;


        /// <summary>
        /// The flag and position are stored unchanged; nothing here checks that the position lies
        /// inside any string.
        /// </summary>
        public OverrideError(string s, bool status, int position)
        {
            //constructor for the class

            this.error_description = s;
            this.string_status = status;
            this.error_position = position;
        }

        public string GetDescription()
        {
            return (this.error_description);
        }
        public bool GetStatus()
        {
            return (this.string_status);
        }
        public int GetPosition()
        {
            return (this.error_position);
        }

        public void SetDescription(string s)
        {
            this.error_description = s;
        }

        public void SetStatus(bool b)
        {
            this.string_status = b;
        }
        /// <summary>
        /// Any int is accepted, including negatives.
        /// </summary>
        public void SetErrorPosition(int e)
        {
            this.error_position = e;
        }

    }
}
