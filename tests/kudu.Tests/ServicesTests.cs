using System;
using System.Collections.Generic;
using Xunit;

namespace kudu.Tests
{
    public class ServicesTests
    {
        // The phone the start-up service made hears its own audio changes back from the engine,
        // and the status bar's phone status follows the accounts the user enables.
        [Fact]
        public void StartedPhoneReportsAudioAndAccountStatusThroughItsServices()
        {
            StartupService startup = StartupService.Instance;
            startup.initialize();
            startup.start("someone");
            PhoneService phone = startup.MyPhoneService;
            List<string> changed = new List<string>();
            phone.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            phone.MyPhoneStatusService.PropertyChanged += (sender, e) => changed.Add("phone " + e.PropertyName);

            phone.MuteMicCommand.Execute(!phone.IsMicMuted);
            phone.MuteMicCommand.Execute(phone.IsMicMuted);
            phone.SpeakerVolumeCommand.Execute(phone.QuerySpeakerVolume);
            phone.SpeakerVolumeCommand.Execute(phone.QuerySpeakerVolume + 1);
            phone.MyAccountService.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.SIP);
            Account account = phone.MyAccountService.Accounts[phone.MyAccountService.Accounts.Count - 1];
            account.EnableCommand.Execute();

            Assert.Equal(new[] { "IsMicMuted", "QuerySpeakerVolume", "phone Status" }, changed);
            Assert.Equal(PhoneStatusService.StatusEnum.AllEnabledAccountsReady, phone.MyPhoneStatusService.Status);
            startup.stop();
        }
    }
}
