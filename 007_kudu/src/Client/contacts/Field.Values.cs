namespace Client.contacts
{
    public partial class Field
    {
        private string mName;
        private string mValue;
        private byte[] mValueBlob = new byte[0];

        /// <summary>
        /// The field's name, one of ContactFieldNames for the fields the program looks up.
        /// </summary>
        public string name
        {
            get
            {
                return mName;
            }
        }

        /// <summary>
        /// The field's text value.
        /// </summary>
        public string value
        {
            get
            {
                return mValue;
            }
        }

        /// <summary>
        /// The field's binary value (a picture for an avatar field); empty when it has none.
        /// </summary>
        public byte[] valueBlob
        {
            get
            {
                return mValueBlob;
            }
        }
    }
}
