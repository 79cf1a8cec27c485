using System;
using System.Linq;
using Microsoft.Office.Uc;

namespace IMClient
{
    /// <summary>
    /// Phone or SIP endpoint for a contact, with its URI normalised once at construction.
    /// </summary>
    public class CynorenOfficeContactEndpoint : ContactEndpoint
    {
        private string _DisplayName;
        private ContactEndpointType _EndpointType;
        private string _Uri;

        public CynorenOfficeContactEndpoint(string displayName, ContactEndpointType type, string uri)
        {
            _DisplayName = displayName;
            _EndpointType = type;
            if (type != ContactEndpointType.ucContactEndpointTypeLync)
            {
                // Non-Lync numbers become tel: URIs; for example "5551234" becomes
                // "tel:5551234;phone-context=ca". A string already containing "tel:" anywhere is
                // left untouched, and a null uri throws here.
                _Uri = uri.Contains("tel:") ? uri : "tel:" + uri + ";phone-context=ca";
            }
            else
                _Uri = uri;
        }

        #region IContactEndpoint implementation
        /// <summary>
        /// Readonly string containing the display name for this <see cref="ContactEndpoint"/>.
        /// </summary>
        public string DisplayName
        {
            get { return _DisplayName; }
        }
        /// <summary>
        /// Readonly <see cref="ContactEndpointType"/> describing the end-point type. Use this when modifying the UI to display icon corresponding to endpoint.
        /// </summary>
        public ContactEndpointType Type
        {
            get { return _EndpointType; }
        }
        /// <summary>
        /// Return the end-point, a phone number or a SIP URI used to communicate with the <see cref="Contact"/>.
        /// Non-Lync end-points are returned as a "tel:" URI.
        /// </summary>
        /// <example>The string returned by this property can be used directly to start communication from the Lync Client,
        /// for example a "sip:" or a "tel:" URI</example>
        public string Uri
        {
            get { return _Uri; }
        }

        /// <summary>
        /// reserved
        /// </summary>
        /// <param name="_modalityTypes"></param>
        /// <returns></returns>
        public bool CanStart(ModalityTypes _modalityTypes)
        {
            // Every modality is reported as startable, whatever type the endpoint has.
            return true;
        }
        #endregion
    }
}
