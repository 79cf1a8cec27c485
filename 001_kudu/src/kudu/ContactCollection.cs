/*
 * Observable Contact collection whose CollectionChanged events can be muted with
 * SuppressNotification and raised again by hand through NotifyCollectionChanged.
 */
namespace kudu {
    public class ContactCollection : System.Collections.ObjectModel.ObservableCollection<Contact> {
        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            // Only the collection event is dropped; Count and indexer property-change events still
            // fire while muted.
            if (!this.suppressNotification) {
                base.OnCollectionChanged(e);
            }
        }
        public ContactCollection() {
            this.suppressNotification = false;
        }
        private bool suppressNotification;
        public void SuppressNotification([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool suppress) {
            this.suppressNotification = suppress;
        }
        public void NotifyCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedAction action) {
            // Goes through the override, so suppression must be off first; this constructor
            // accepts only Reset and throws ArgumentException for other actions.
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(action));
        }
    }
}
