/*
 * Checks that Office, looking a contact up after the program already holds that contact's Away
 * presence, reads Away at once. The program is started, the contact saved and its presence raised
 * first; only then is the Office client built and the contact found.
 */
using System.Collections.ObjectModel;
using kudu;
using Microsoft.Office.Uc;
using Xunit;

namespace IMClient.Tests
{
    // Office looks up a contact whose presence the program already holds, through IMClient's own
    // classes made as the class factory makes them.
    public class OfficeKnownPresenceTests
    {
        [Fact]
        public void OfficeReadsAwayForAContactThatWasAwayBeforeTheLookup()
        {
            StartupService.Instance.initialize();
            StartupService.Instance.start("user");
            // The presence feature is granted before any contact or presence exists.
            Module1.GrantFeature("presence_available");
            PhoneService phone = StartupService.Instance.MyPhoneService;
            ContactModifier olga = phone.MyContactService.NewContact;
            olga.DisplayName = "Olga Berg";
            olga.Addresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress> {
                new ContactAddress(AddressTypeEnum.UriAddress, "sip:olga@example.com") });
            // Saving comes before the presence is raised, so the presence arrives for a contact
            // the program already holds.
            olga.SaveCommand.Execute(false);
            Module1.RaiseContactPresence("sip:olga@example.com", 0, Client.contacts.PresenceData.StatusEnum.Away, "");

            // Office reaches GetInterface late-bound (IDispatch), naming the interface by its number.
            var oiInterface = typeof(IMClient).Assembly.GetType("Microsoft.Office.Uc.OIInterface");
            var client = (CynorenOfficeImClient)typeof(IMClient).GetMethod("GetInterface").Invoke(new IMClient(), new object[] { "16.0.0.0", System.Enum.ToObject(oiInterface, 1) });
            // The lookup gives the address without its sip: scheme, though the contact was saved
            // with it.
            var found = (CynorenOfficeContact)((CynorenOfficeContactManager)client.ContactManager).GetContactByUri("olga@example.com");

            Assert.Equal(ContactAvailability.ucAvailabilityAway, found.GetContactInformation(ContactInformationType.ucPresenceAvailability));
            // Stops the program started at the top of the test.
            StartupService.Instance.stop();
        }
    }
}
