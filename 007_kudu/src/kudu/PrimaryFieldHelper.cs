using Client.contacts;

namespace kudu
{
    /// <summary>
    /// Gives the fields of an entity that are primary (the one to call, to show, ...); the native
    /// entity reports a change of one of them through OnPrimaryChangedDelegate.
    /// </summary>
    public class PrimaryFieldHelper : PropertyImplementation
    {
        internal delegate void OnPrimaryChangedDelegate(NativeInterop.PrimaryFieldType primaryType);

        private Field mPrimaryAvatar;

        /// <summary>
        /// The field holding the picture shown for the entity, or null.
        /// </summary>
        public Field PrimaryAvatar
        {
            get
            {
                return mPrimaryAvatar;
            }
        }

        /// <summary>
        /// The native type is cast straight to PrimaryFieldTypeEnum, so the two keep the same
        /// numbers; each value's name is also the name of the property it changes.
        /// </summary>
        private void OnPrimaryChanged(NativeInterop.PrimaryFieldType primaryType)
        {
            NotifyPropertyChanged(((PrimaryFieldTypeEnum)primaryType).ToString());
        }
    }
}
