/*
 * Drives the phone's services through the shared StartupService singleton: each test gets the
 * phone through Phone(), causes a change with a settings command or a Module1 call, and checks the
 * events or values that come back. Every test reads the same singleton, so services and handlers
 * carry over from test to test. For that reason the devices handler is removed after use and the
 * feature test expects the feature to start ungranted.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace kudu.Tests
{
    public class ServicesJoinedTests
    {
        /// <summary>
        /// Runs initialize before every read of MyPhoneService, so each test can call this without
        /// first checking the singleton's state.
        /// </summary>
        private static PhoneService Phone()
        {
            StartupService.Instance.initialize();
            return StartupService.Instance.MyPhoneService;
        }

        [Fact]
        public void PreferencesOkCommitsAndCancelRollsBackTheSettingsThePagesRead()
        {
            SettingBlock settings = Phone().MyPreferences.Settings;
            // Keeps a reference to the block; the write at 23 and the rollback at 25 go through
            // fresh lookups of the same path, so the assertion at 27 holds only if indexing
            // returns this same block.
            SettingBlock choice = settings["preferences"]["devices"]["headsetModeLineOutChoice"];
            choice.StringSetting = "Headset";
            // Commits "Headset" as the value to return to; "Speakers" is written after the commit
            // and is never committed.
            settings.CommitCommand.Execute();
            Phone().MyPreferences.Settings["preferences"]["devices"]["headsetModeLineOutChoice"].StringSetting = "Speakers";

            // The rollback starts at the root and must reach the block three levels down, turning
            // "Speakers" back into "Headset".
            Phone().MyPreferences.Settings.RollbackCommand.Execute(false);

            Assert.Equal("Headset", choice.StringSetting);
        }

        [Fact]
        public void HeadsetButtonsReachTheHidServiceEvents()
        {
            HidService hid = Phone().MyHidService;
            int devicesChanged = 0;
            // Kept in a variable so the exact delegate can be unsubscribed at 38; otherwise it
            // would stay on the shared phone and keep counting in later tests.
            PhoneService.MediaDevicesChangedDelegate changed = () => devicesChanged++;
            Phone().MediaDevicesChanged += changed;
            Module1.PlugHidDevice("USB Speakerphone", true);
            Phone().MediaDevicesChanged -= changed;
            Assert.Equal(1, devicesChanged);
            Assert.Equal("USB Speakerphone", hid.HidControlsDevice.Name);
            Assert.True(hid.IsInSpeakerPhoneMode);

            List<string> heard = new List<string>();
            hid.HidControlSelectedEvent += (id, usage) => heard.Add("selected " + id + " " + usage);
            hid.HidResumeEvent += () => heard.Add("resume");
            // While configuring, the press is expected only to report a control selection as
            // "selected 7 176". The Resume mapping is then saved and configuring ends, so the same
            // id and usage pressed again are expected to raise only HidResumeEvent.
            hid.IsConfiguringControls = true;
            Module1.PressHidButton(7u, 176u);
            hid.HidControlsDevice.add(7u, "Resume", HidControl.Action.Resume);
            hid.HidControlsDevice.SaveCommand.Execute();
            hid.IsConfiguringControls = false;
            Module1.PressHidButton(7u, 176u);

            Assert.Equal(new[] { "selected 7 176", "resume" }, heard);
        }

        [Fact]
        public void AGrantedFeatureIsReadAndAnnounced()
        {
            Phone();
            FeaturesService features = StartupService.Instance.MyFeaturesService;
            int changed = 0;
            features.FeaturesChanged += () => changed++;
            // Expects the feature to be ungranted at the start; a grant left by another test on
            // the shared features service would fail this line.
            Assert.False(features.IsFeatureAvailable("workgroupEnabled"));

            Module1.GrantFeature("workgroupEnabled");

            Assert.True(features.IsFeatureAvailable("workgroupEnabled"));
            Assert.Equal(1, changed);
        }

        [Fact]
        public void UpdatesOfferedAndDeliveredReachTheUpdateService()
        {
            AutoUpdateService updates = Phone().MyAutoUpdateService;
            List<string> heard = new List<string>();
            updates.UpdatesAvailableToDownload += version => heard.Add("offered " + version);
            updates.DownloadingUpdates += () => heard.Add("downloading");
            updates.UpdatesDownloaded += version => heard.Add("downloaded " + version);

            // The expected list puts "downloading" between the offer and the delivery, so
            // DeliverUpdates must raise DownloadingUpdates before UpdatesDownloaded.
            Module1.OfferUpdates("5.1", false);
            Module1.DeliverUpdates("5.1", "setup-5.1.exe", false);

            Assert.Equal(new[] { "offered 5.1", "downloading", "downloaded 5.1" }, heard);
            Assert.True(updates.InstallUpdatesCommand.CanExecute());
        }

        [Fact]
        public void AnApiMessageSentReachesApiMessageSent()
        {
            ApiMessage sent = null;
            Phone().MyApiMessageService.ApiMessageSent += message => sent = message;

            Module1.SendApiMessage("sip:me@example.org", "sip:you@example.org", "hello");

            // If ApiMessageSent never fires, sent stays null and this line throws
            // NullReferenceException instead of failing the comparison.
            Assert.Equal(new[] { "sip:me@example.org", "sip:you@example.org", "hello" }, new[] { sent.LocalUri, sent.RemoteUri, sent.Message });
        }
    }
}
