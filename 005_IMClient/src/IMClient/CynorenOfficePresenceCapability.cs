using System;

using Microsoft.Office.Uc;

namespace IMClient
{
    //In order to get ContactInformationModality_Contact to return true, return an array
    //that has one CynorenOfficePresenceCapability with:
    //      Availability=PresenceAvailability.AvailabilityOnline,
    //      CanCapture=true,
    //      CanRender=false,
    //      Type=PresenceCapabilityType.TextType
    //
    //In order to get CannCommunicateByPhone to return true, return an array
    //that has one CynorenOfficePresenceCapability with:
    //      Availability=PresenceAvailability.AvailabilityOnline,
    //      CanCapture=true,
    //      CanRender=false,
    //      Type=PresenceCapabilityType.PhoneType
    //
    //In order to get CannCommunicateByEmail to return true, return an array
    //that has one CynorenOfficePresenceCapability with:
    //      Availability=PresenceAvailability.AvailabilityOnline,
    //      CanCapture=true,
    //      CanRender=false,
    //      Type=PresenceCapabilityType.EmailType

    public class CynorenOfficePresenceCapability : IPresenceCapability, PresenceCapability
    {
        /// <summary>
        /// Availability is a plain int passed through unchanged; no range check is made.
        /// </summary>
        private int _Availability;
        private bool _CanCapture;
        private bool _CanRender;
        private PresenceCapabilityType _Type;

        /// <summary>
        /// Immutable once built; each instance describes one capability type with its capture and
        /// render flags.
        /// </summary>
        public CynorenOfficePresenceCapability(int availability, bool canCapture, bool canRender, PresenceCapabilityType type)
        {
            this._Availability = availability;
            this._CanCapture = canCapture;
            this._CanRender = canRender;
            this._Type = type;
        }

        public int Availability
        {
            get { return this._Availability; }
        }

        public bool CanCapture
        {
            get { return this._CanCapture; }
        }
 
        public bool CanRender
        {
            get { return this._CanRender; }
        }
 
        public PresenceCapabilityType Type
        {
            get { return this._Type; }
        }
    }
}
