using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using kudu;
using Microsoft.Office.Uc;
using Xunit;

namespace IMClient.Tests
{
    // Office's side of a session with the IM provider, through IMClient's own classes: the client
    // object made as the class factory makes it, signed in with the program, a contact the
    // program holds looked up with its presence, and a call asked for. (ClientState and
    // LyncClientCapabilityTypes are embedded interop types: they are read by name and number, as
    // Office reads them late-bound.)
    public class OfficeSessionTests
    {
        class SignInCallback : _ILyncClientCallback
        {
            public AsynchronousOperation Operation;

            public void OnSignIn(LyncClient _source, AsynchronousOperation _asyncOperation)
            {
                Operation = _asyncOperation;
            }
        }

        // Office reaches GetInterface late-bound (IDispatch), naming the interface by its number.
        static object GetInterface(IMClient office, int iface)
        {
            var oiInterface = typeof(IMClient).Assembly.GetType("Microsoft.Office.Uc.OIInterface");
            return typeof(IMClient).GetMethod("GetInterface").Invoke(office, new object[] { "16.0.0.0", System.Enum.ToObject(oiInterface, iface) });
        }

        [Fact]
        public void OfficeIsOfferedCallsIMAndPresenceOnlyWhileTheProfileAndAnEnabledAccountOfTheirKindCarryThem()
        {
            StartupService.Instance.initialize();
            StartupService.Instance.start("user");
            PhoneService phone = StartupService.Instance.MyPhoneService;
            var client = (CynorenOfficeImClient)GetInterface(new IMClient(), 1);
            const int call = 0x800 | 0x1000, text = 2, presence = 1; // telephony and tel: calls; text; user activity
            System.Func<int> capabilities = () => System.Convert.ToInt32(typeof(CynorenOfficeImClient).GetProperty("Capabilities").GetValue(client));
            // Office's capabilities are read again whenever the conversation service changes.
            System.Action recompute = () => phone.MyConversationService.AudioConversationCommand.Execute("sip:carol@example.com");

            phone.MyAccountService.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.XMPP);
            phone.MyAccountService.Accounts.Last().EnableCommand.Execute();
            phone.MyAccountService.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.SIP);
            Module1.GrantFeature("presence_available");
            recompute();
            Assert.Equal(presence, capabilities());

            Module1.GrantFeature("callingEnabled");
            Module1.GrantFeature("instant_messaging_available");
            recompute();
            Assert.Equal(text | presence, capabilities());

            phone.MyAccountService.Accounts.Last().EnableCommand.Execute();
            recompute();
            Assert.Equal(call | text | presence, capabilities());
        }

        [Fact]
        public void OfficeSignsInFindsAProgramContactWithItsPresenceAndItsCallReachesTheConversationService()
        {
            // The program starts its phone (the licence server refuses every key: begin behind it).
            StartupService.Instance.initialize();
            StartupService.Instance.start("user");
            Module1.GrantFeature("presence_available");
            PhoneService phone = StartupService.Instance.MyPhoneService;
            ContactModifier bob = phone.MyContactService.NewContact;
            bob.DisplayName = "Bob Lee";
            bob.Addresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress> {
                new ContactAddress(AddressTypeEnum.UriAddress, "sip:bob@example.com") });
            bob.SaveCommand.Execute(false);
            // 008's part: a call asked for through the integration is placed as the dial pad does.
            phone.MyApiService.StartIntegration("IMClient").MakeCallRequested +=
                (address, name, video) => phone.MyConversationService.AudioConversationCommand.Execute(address);
            bool historyShown = false;
            phone.MyApiService.StartIntegration("IMClient").ShowRequested += () => historyShown = true;

            var office = new IMClient();
            var client = (CynorenOfficeImClient)GetInterface(office, 1);
            var states = new List<string>();
            client.OnStateChanged += (source, data) => states.Add(((CynorenOfficeClientStateChangedData)data).NewState.ToString());
            var callback = new SignInCallback();
            client.SignIn(null, null, null, callback, null);
            Assert.NotNull(callback.Operation);
            Assert.Equal(new[] { "ucClientStateSignedIn" }, states);
            Assert.Equal("ucClientStateSignedIn", client.State.ToString());

            var found = (CynorenOfficeContact)((CynorenOfficeContactManager)client.ContactManager).GetContactByUri("bob@example.com");
            Assert.Equal("Bob Lee", found.GetContactInformation(ContactInformationType.ucPresenceDisplayName));
            Assert.Equal(new[] { "sip:bob@example.com" }, (string[])found.GetContactInformation(ContactInformationType.ucPresenceInstantMessageAddresses));
            Module1.RaiseContactPresence("sip:bob@example.com", 0, Client.contacts.PresenceData.StatusEnum.Busy, "");
            Assert.Equal(ContactAvailability.ucAvailabilityBusy, found.GetContactInformation(ContactInformationType.ucPresenceAvailability));

            var automation = (CynorenOfficeAutomationClient)GetInterface(office, 2);
            int calls = phone.MyConversationService.AllConversations?.Count ?? 0;
            automation.StartConversation(AutomationModalities.uiaConversationModeAudio, new[] { "bob@example.com" },
                new[] { AutomationModalitySettings.uiaConversationContextRemoteEndpointUri }, new object[] { "sip:bob@example.com" });
            Assert.Equal(calls + 1, phone.MyConversationService.AllConversations.Count);
            // No endpoint asks for the recent call history.
            automation.StartConversation(AutomationModalities.uiaConversationModeAudio, new[] { "bob@example.com" },
                new[] { AutomationModalitySettings.uiaConversationContextRemoteEndpointUri }, new object[] { null });
            Assert.True(historyShown);

            // The program exits: Office hears that the provider shuts down, and is signed out.
            bool shuttingDown = false;
            office.OnShuttingDown += () => shuttingDown = true;
            StartupService.Instance.stop();
            Assert.True(shuttingDown);
            Assert.Equal("ucClientStateSignedOut", client.State.ToString());
        }
    }
}
