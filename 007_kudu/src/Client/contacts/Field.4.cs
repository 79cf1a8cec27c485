namespace Client.contacts
{
    public partial class Field
    {
        /// <summary>
        /// A new field of the name given holding the value.
        /// </summary>
        internal unsafe Field(string name, string value)
        {
            mFinalizeHelper = new kudu.FinalizeHelper();
            mNativePtr = Module1.CreateSharedObject<std.FieldSharedPtr>();
            mName = name;
            mValue = value;
            mTags = new System.Collections.ObjectModel.ObservableCollection<Tag>();
        }
    }
}
