namespace Client.contacts
{
    public partial class Field
    {
        /// <summary>
        /// A new field of the name given holding the value, of the kinds given (EntityTypes bits).
        /// </summary>
        internal unsafe Field(string name, string value, int kinds)
        {
            mFinalizeHelper = new kudu.FinalizeHelper();
            mNativePtr = Module1.CreateField(kinds);
            mName = name;
            mValue = value;
            mTags = new System.Collections.ObjectModel.ObservableCollection<Tag>();
        }
    }
}
