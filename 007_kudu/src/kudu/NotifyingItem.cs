using System;
using System.ComponentModel;

namespace kudu
{
    /// <summary>
    /// Base of plain list items (such as E911 addresses) that tell bound views about changed
    /// properties.
    /// </summary>
    public abstract class NotifyingItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
