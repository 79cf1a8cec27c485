/*
 * Tests the start-up sequence, licence validation, commit and rollback of setting blocks, and the
 * limits on volume and mute. The start-up tests share the StartupService singleton: the sequence
 * test stops it first and last, and the licence test removes its handlers in a finally block. The
 * settings and volume tests build their own objects.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace kudu.Tests
{
    public class StartupAndSettingsTests
    {
        [Fact]
        public void StartupServiceRunsItsSequenceThroughTheNativeCallbacks()
        {
            StartupService service = StartupService.Instance;
            // Stopping first puts the singleton in PreInit, so the initialize at 214 raises
            // StartupServiceInitialized inside this test.
            service.stop();
            List<string> heard = new List<string>();
            // Records whether both services exist when the event fires, so the event must come
            // after they are created.
            service.StartupServiceInitialized += () => heard.Add(service.MyFeaturesService != null && service.MyPhoneService != null ? "initialized" : "initialized without services");
            service.StartupServiceStarted += () => heard.Add("started");
            service.StartupServiceStopped += () => heard.Add("stopped");
            service.StartupServiceLoginStarted += () => heard.Add("login started");
            service.StartupServiceLoginFailed += (reason, message) => heard.Add("login failed");
            service.StartupServiceLoginSucceeded += data => heard.Add("login succeeded");

            service.initialize();
            Assert.Equal(StartupService.StateEnum.Initialized, service.State);
            // The empty password is expected to fail and "secret" to succeed. Each attempt raises
            // "login started" before its result.
            service.performLogin(null, new Dictionary<string, string> { { "username", "someone" }, { "password", "" } });
            service.performLogin(null, new Dictionary<string, string> { { "username", "someone" }, { "password", "secret" } });
            Assert.False(service.IsBackdoor);
            service.start("someone");
            Assert.Equal(StartupService.StateEnum.Started, service.State);
            Assert.Empty(service.MyPhoneService.MyAccountService.Accounts);
            service.stop();
            Assert.Equal(StartupService.StateEnum.PreInit, service.State);
            // A second initialize after stop must raise "initialized" again, which is the last
            // entry expected at 226.
            service.initialize();

            Assert.Equal(new[] { "initialized", "login started", "login failed", "login started", "login succeeded", "started", "stopped", "initialized" }, heard);
            service.stop();
        }

        [Fact]
        public void NoLicenceKeyPassesValidation()
        {
            StartupService service = StartupService.Instance;
            service.initialize();
            List<LicenseFailedReason> refusals = new List<LicenseFailedReason>();
            int completed = 0;
            StartupServiceLicenseValidationFailedDelegate failed = (reason, message, url, urlDescription) => refusals.Add(reason);
            StartupServiceLicenseValidationCompletedDelegate done = () => completed++;
            service.StartupServiceLicenseValidationFailed += failed;
            service.StartupServiceLicenseValidationCompleted += done;
            try
            {
                // The key is stored as CurrentLicenseKey even though the expected refusals show it
                // fails as KEY_INVALID.
                service.validateLicense("AAAA-BBBB-CCCC-DDDD");
                Assert.Equal("AAAA-BBBB-CCCC-DDDD", service.CurrentLicenseKey);
                // Blank and null keys are both expected to fail as NO_KEY, and no validation ever
                // raises Completed or starts the service.
                service.validateLicense("  ");
                service.validateLicense(null);
            }
            finally
            {
                // Removed in finally so that a failing assertion does not leave handlers on the
                // shared singleton.
                service.StartupServiceLicenseValidationFailed -= failed;
                service.StartupServiceLicenseValidationCompleted -= done;
            }

            Assert.Equal(new[] { LicenseFailedReason.KEY_INVALID, LicenseFailedReason.NO_KEY, LicenseFailedReason.NO_KEY }, refusals.ToArray());
            Assert.Equal(0, completed);
            Assert.NotEqual(StartupService.StateEnum.Started, service.State);
        }

        [Fact]
        public void RollbackReturnsTheBlockAndItsChildrenToTheLastCommit()
        {
            // A standalone root; indexing creates child blocks on demand, as the never-committed
            // path at 290 shows by reading "".
            SettingBlock root = new SettingBlock();
            SettingBlock ldap = root["preferences"]["LDAP"];
            ldap["server"].StringSetting = "ldap.example.org";
            ldap["searchOnDemand"].BoolSetting = true;
            ldap["queryTimeout"].LongSetting = 30u;
            ldap["names"].StringListSetting.Add("first");
            // A commit from the root records all four values, including the one-item list.
            root.CommitCommand.Execute();

            ldap["server"].StringSetting = "other";
            ldap["searchOnDemand"].BoolSetting = false;
            ldap["queryTimeout"].LongSetting = 5u;
            ldap["names"].StringListSetting.Add("second");
            List<string> told = new List<string>();
            // Attached after the edits and before the rollback; the empty list at 282 means
            // rolling back raises no PropertyChanged on the block.
            ldap["server"].PropertyChanged += (sender, e) => told.Add(e.PropertyName);
            // Rolling back the middle block must reach its grandchildren; the list goes from two
            // items back to just "first".
            root["preferences"].RollbackCommand.Execute(false);

            Assert.Equal("ldap.example.org", ldap["server"].StringSetting);
            Assert.True(ldap["searchOnDemand"].BoolSetting);
            Assert.Equal(30u, ldap["queryTimeout"].LongSetting);
            Assert.Equal(new[] { "first" }, ldap["names"].StringListSetting);
            Assert.Empty(told);

            told.Clear();
            ldap["server"].StringSetting = "third";
            // Cleared after the write so that only notifications from the rollback are counted.
            told.Clear();
            // Nothing was committed since 268, so rolling back the LDAP block alone returns to
            // "ldap.example.org".
            ldap.RollbackCommand.Execute(false);
            Assert.Equal("ldap.example.org", ldap["server"].StringSetting);
            Assert.Empty(told);
            Assert.Equal("", root["never"]["committed"].StringSetting);
        }

        [Fact]
        public void SpeakerVolumeStaysBetweenZeroAndHundred()
        {
            PhoneService phone = new PhoneService();
            // The finalizer is suppressed because this phone is never disposed.
            GC.SuppressFinalize(phone);

            // Out-of-range values are clamped: 130 becomes 100, -20 becomes 0, and 40 is kept.
            phone.SpeakerVolumeCommand.Execute(130);
            Assert.Equal(100, phone.QuerySpeakerVolume);
            phone.SpeakerVolumeCommand.Execute(-20);
            Assert.Equal(0, phone.QuerySpeakerVolume);
            phone.SpeakerVolumeCommand.Execute(40);
            Assert.Equal(40, phone.QuerySpeakerVolume);

            // The toggle is expected to mute, so a new phone starts unmuted.
            phone.MuteMicCommand.Execute(!phone.IsMicMuted);
            Assert.True(phone.IsMicMuted);
            phone.MuteMicCommand.Execute(false);
            Assert.False(phone.IsMicMuted);
        }
    }
}
