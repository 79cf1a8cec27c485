/*
 * Carries the set of contact information kinds that changed, handing back the very array reference
 * given to the constructor, unchecked.
 */
using Microsoft.Office.Uc;

namespace IMClient
{
    public class CynorenOfficeContactInfoChangedEventData : ContactInformationChangedEventData, IContactInformationChangedEventData
    {
        private ContactInformationType[] mContactInformation;

        public CynorenOfficeContactInfoChangedEventData(ContactInformationType[] changed)
        {
            mContactInformation = changed;
        }
        public ContactInformationType[] ChangedContactInformation
        {
            get
            {
                return mContactInformation;
            }
        }
    }
}
