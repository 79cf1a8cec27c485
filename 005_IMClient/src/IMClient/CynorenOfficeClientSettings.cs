/*
 * Exposes to COM a read-only implementation of the client settings interface, where every setting
 * reads as true, writes fail, and change events never fire.
 */
using Microsoft.Office.Uc;
using System;


//This is a stub implementation of IClientSettings.
namespace IMClient
{
    using System.Runtime.InteropServices;

    [System.Runtime.InteropServices.ComVisible(true)]
    public class CynorenOfficeClientSettings : ClientSettings, IClientSettings, _IClientSettingsEvents_Event
    {

        public object this[ClientSettingsType _settingType]
        {
            get 
            {
                // Returns a boxed true for any setting type, including ones that are not flags.
                return true;
            }
            set 
            {
                throw new System.NotSupportedException();
            }
        }


        public event _IClientSettingsEvents_OnSettingChangedEventHandler OnSettingChanged
        {
            // Handlers are discarded, so subscribers are never notified.
            add { }
            remove { }
        }

        public bool CanSetValue(ClientSettingsType _settingType)
        {
            // Reports false for every setting, matching the indexer setter that always throws.
            return false;
        }
    }

}
