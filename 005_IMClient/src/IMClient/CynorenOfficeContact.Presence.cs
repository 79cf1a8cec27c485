using Microsoft.Office.Uc;

namespace IMClient
{
  public partial class CynorenOfficeContact
  {
    /// <summary>
    /// The entity's status as the presence service held it when the entity was set, then as it
    /// reports changes; None while it holds none.
    /// </summary>
    Client.contacts.PresenceData.StatusEnum mPresence = Client.contacts.PresenceData.StatusEnum.None;

    /// <summary>
    /// Maps the entity's last reported status into the information Office reads and reports the
    /// fields that mapping rewrites.
    /// </summary>
    private void HandlePresenceChanged()
    {
      mContactInformation.UpdatePresenceInfo(mPresence);
      ContactInformationType[] updatedFields = new ContactInformationType[] {
        ContactInformationType.ucPresenceAvailability,
        ContactInformationType.ucPresenceActivity,
        ContactInformationType.ucPresenceCustomActivity,
        ContactInformationType.ucPresenceCapabilities,
        ContactInformationType.ucPresenceCapabilityDetails
      };
      this.RaiseOnContactInformationChanged(new CynorenOfficeContactInfoChangedEventData(updatedFields));
    }
  }
}
