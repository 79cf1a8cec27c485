// Plays Office's part against the IM provider under Mono, where COM can't host it: makes the IM
// client object as the class factory does, signs in, looks up a contact the program holds and
// reads its presence, and asks for a call. The program's side is started as Kudu starts it.
using System;
using System.Collections.ObjectModel;
using kudu;
using Microsoft.Office.Uc;

namespace IMClient.Example
{
    class SignInCallback : _ILyncClientCallback
    {
        public void OnSignIn(LyncClient _source, AsynchronousOperation _asyncOperation)
        {
            Console.WriteLine("Office: sign-in operation handed back");
        }
    }

    class Program
    {
        // Office reaches GetInterface late-bound (IDispatch), naming the interface by its number.
        static object GetInterface(IMClient office, int iface)
        {
            Type oiInterface = typeof(IMClient).Assembly.GetType("Microsoft.Office.Uc.OIInterface");
            return typeof(IMClient).GetMethod("GetInterface").Invoke(office, new object[] { "16.0.0.0", Enum.ToObject(oiInterface, iface) });
        }

        static void Main()
        {
            // The program: its phone starts (past the licence, which the stand-in always refuses),
            // the profile grants presence, and the contact list holds Bob.
            StartupService.Instance.initialize();
            StartupService.Instance.start("user");
            Module1.GrantFeature("presence_available");
            PhoneService phone = StartupService.Instance.MyPhoneService;
            ContactModifier bob = phone.MyContactService.NewContact;
            bob.DisplayName = "Bob Lee";
            bob.Addresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress> {
                new ContactAddress(AddressTypeEnum.UriAddress, "sip:bob@example.com") });
            bob.SaveCommand.Execute(false);
            // As Kudu's main window does: a call Office asks for is placed like a dialled one.
            phone.MyApiService.StartIntegration("IMClient").MakeCallRequested +=
                (address, name, video) => phone.MyConversationService.AudioConversationCommand.Execute(address);

            // Office.
            IMClient office = new IMClient();
            var client = (CynorenOfficeImClient)GetInterface(office, 1);
            client.OnStateChanged += (source, data) => Console.WriteLine("Office: state changed to " + ((CynorenOfficeClientStateChangedData)data).NewState);
            client.SignIn(null, null, null, new SignInCallback(), null);
            Console.WriteLine("Office: client state " + client.State);

            var contact = (CynorenOfficeContact)((CynorenOfficeContactManager)client.ContactManager).GetContactByUri("bob@example.com");
            Console.WriteLine("Office: found " + contact.GetContactInformation(ContactInformationType.ucPresenceDisplayName)
                + " at " + contact.Uri + ", " + contact.GetContactInformation(ContactInformationType.ucPresenceAvailability));
            // The far end: the presence server tells that Bob is busy.
            Module1.RaiseContactPresence("sip:bob@example.com", 0, Client.contacts.PresenceData.StatusEnum.Busy, "");
            Console.WriteLine("Office: Bob is now " + contact.GetContactInformation(ContactInformationType.ucPresenceAvailability));

            var automation = (CynorenOfficeAutomationClient)GetInterface(office, 2);
            automation.StartConversation(AutomationModalities.uiaConversationModeAudio, new[] { "bob@example.com" },
                new[] { AutomationModalitySettings.uiaConversationContextRemoteEndpointUri }, new object[] { "sip:bob@example.com" });
            Console.WriteLine("Program: calls in progress " + phone.MyConversationService.AllConversations.Count);

            office.OnShuttingDown += () => Console.WriteLine("Office: the IM provider is shutting down");
            StartupService.Instance.stop();
            Console.WriteLine("Office: client state after the program stopped " + client.State);
        }
    }
}
