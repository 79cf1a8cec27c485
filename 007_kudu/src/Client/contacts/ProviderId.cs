/*
 * Value holder pairing a provider id string with its protocol. The protocol property is typed as
 * System.Enum, so any enum value can be stored, not only ProviderProtocolEnum. Both properties
 * store and return values without checks, and disposal has nothing to release.
 */
using System.Runtime.InteropServices;
using msclr;
using System;
using System.Windows.Markup;

namespace Client.contacts
{
    public class ProviderId : System.IDisposable
    {
        private string mId;
        /// <summary>
        /// Boxed enum value; null until set.
        /// </summary>
        private System.Enum mProtocol;


        private void OnDispose()
        {
            OnFinalize();
        }

        private void OnFinalize()
        {
        }

        public string id
        {
            get
            {
                var _return_value = mId;
                return _return_value;
            }
            set
            {
                mId = value;
            }
        }
        public System.Enum protocol
        {
            get
            {
                var _return_value = mProtocol;
                return _return_value;
            }
            set
            {
                mProtocol = value;
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches reach the empty OnFinalize, so Dispose only suppresses finalization.
            if (disposing)
            {
                OnDispose();
            }
            else
            {
                OnFinalize();
            }
        }

        /// <summary>
        /// Unknown is 0, so it is the default value of this enumeration.
        /// </summary>
        public enum ProviderProtocolEnum : int
        {
            Unknown = 0,
            SIP = 1,
            XMPP = 2,
            OUTLOOK = 3,
            LDAP = 4,
            ADSI = 5,
            MACADR = 6,
            SKYPE = 7,
            GOOGLE = 8,
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
