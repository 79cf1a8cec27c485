/*
 * Tests for HID devices, diagnostics upload and the workgroup service, all run on the phone
 * service that StartupService holds. Phone() runs initialize before each access. Devices() reaches
 * the devices settings block, and Choose writes a role's device and commits the settings. The
 * tests drive plugging, button presses, ringing calls and server reports through Module1 calls,
 * then check device lists, toasts, connection states, copied files and workgroup members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace kudu.Tests
{
    public class DevicesDiagnosticsWorkgroupTests
    {
        /// <summary>
        /// Runs initialize on every call before returning the phone service, and every test reaches
        /// the phone through here.
        /// </summary>
        private static PhoneService Phone()
        {
            StartupService.Instance.initialize();
            return StartupService.Instance.MyPhoneService;
        }

        private static SettingBlock Devices()
        {
            // This block holds the device lists and the per-role device choices that the tests
            // read and write.
            return Phone().MyPreferences.Settings["preferences"]["devices"];
        }

        /// <summary>
        /// Chooses the device for the role and presses OK, as the devices page and the preferences
        /// window do.
        /// </summary>
        private static void Choose(string role, string device)
        {
            Devices()[role].StringSetting = device;
            // Runs the commit command so the chosen value is applied, which the assertions after
            // each Choose call depend on.
            Phone().MyPreferences.Settings.CommitCommand.Execute();
        }

        [Fact]
        public void PluggedDevicesAreListedShownInAToastAndTheDeviceChosenIsInUse()
        {
            var toasts = new List<MediaDevicesChangedToast>();
            ToastAddedDelegate added = toast => toasts.Add(toast as MediaDevicesChangedToast);
            // Collects toasts only around the two plugs, so toasts from other steps are not
            // counted.
            Phone().MyToastService.ToastAdded += added;
            Module1.PlugHidDevice("Desk Headset", false);
            Module1.PlugHidDevice("Desk Speakerphone", true);
            Phone().MyToastService.ToastAdded -= added;
            // Each plug raised one toast, and each toast is a MediaDevicesChangedToast, because
            // the as-cast yields null for any other type.
            Assert.Equal(2, toasts.Count);
            Assert.All(toasts, Assert.NotNull);
            // A plugged device appears in all four device lists.
            foreach (string list in new[] { "hidDeviceList", "headsetModeLineOutList", "speakerModeLineInList", "phoneRingLineOutList" })
            {
                Assert.Contains("Desk Headset", Devices()[list].StringListSetting);
                Assert.Contains("Desk Speakerphone", Devices()[list].StringListSetting);
            }

            // Gives the current controls device a control, so the next checks can show that
            // choosing another device leaves its controls empty.
            Phone().MyHidService.HidControlsDevice.add(9u, "Mute", HidControl.Action.MuteOn);
            // Choosing the speakerphone for its role makes it the controls device, puts the HID
            // service in speakerphone mode and enables the speaker.
            Choose("speakerPhoneHidDeviceChoice", "Desk Speakerphone");
            Assert.Equal("Desk Speakerphone", Phone().MyHidService.HidControlsDevice.Name);
            Assert.Empty(Phone().MyHidService.HidControlsDevice.Controls);
            Assert.True(Phone().MyHidService.IsInSpeakerPhoneMode);
            Assert.True(Phone().IsSpeakerEnabled);

            // Once unplugged, the devices leave the lists and the speakerphone is no longer the
            // controls device.
            Module1.UnplugHidDevice("Desk Speakerphone");
            Module1.UnplugHidDevice("Desk Headset");
            Assert.DoesNotContain("Desk Speakerphone", Devices()["hidDeviceList"].StringListSetting);
            Assert.DoesNotContain("Desk Headset", Devices()["speakerModeLineOutList"].StringListSetting);
            Assert.NotEqual("Desk Speakerphone", Phone().MyHidService.HidControlsDevice.Name);
        }

        [Fact]
        public void TheHeadsetsButtonsAnswerAndHangUpARingingCall()
        {
            Module1.PlugHidDevice("Call Headset", false);
            Choose("headsetHidDeviceChoice", "Call Headset");
            HidControls buttons = Phone().MyHidService.HidControlsDevice;
            // Binds button ids 1 and 2 to answer and hang up, then saves the bindings so that
            // presses act on them.
            buttons.add(1u, "Answer", HidControl.Action.Answer);
            buttons.add(2u, "Hang up", HidControl.Action.Hangup);
            buttons.SaveCommand.Execute();
            Conversation call = null;
            // Captures the conversation that the ringing call creates.
            NewConversationDelegate added = (conversation, incoming) => call = conversation;
            Phone().MyConversationService.NewConversation += added;
            Module1.RingIncomingCall("sip:caller@example.com", "Caller", false);
            Phone().MyConversationService.NewConversation -= added;

            // Pressing button 1 connects the call, and pressing button 2 ends it.
            Module1.PressHidButton(1u, 0u);
            Assert.Equal(Conversation.ConnectionStatusEnum.CONNECTED, call.ConnectionStatus);
            Module1.PressHidButton(2u, 0u);
            Assert.Equal(Conversation.ConnectionStatusEnum.ENDED, call.ConnectionStatus);
            Module1.UnplugHidDevice("Call Headset");
        }

        [Fact]
        public void SendingDiagnosticsCopiesTheLogFilesToTheSupportServerAndFailsWithNone()
        {
            DiagnosticService diagnostics = Phone().MyDiagnosticService;
            // Empties the support folder so the copies checked at the end come only from this run.
            if (Directory.Exists(Module1.SupportServerFolder))
                Directory.Delete(Module1.SupportServerFolder, true);
            var results = new List<string>();
            LogFileUploadCompleteDelegate complete = (success, result) => results.Add(success + " " + result);
            diagnostics.LogFileUploadComplete += complete;
            // Each log holds its own path as text, so its copy can be matched to its source.
            string[] logs = { Path.Combine(diagnostics.LoggingDirectory, "engine.log"), Path.Combine(diagnostics.LoggingDirectory, "calls.log") };
            Directory.CreateDirectory(diagnostics.LoggingDirectory);
            Array.ForEach(logs, log => File.WriteAllText(log, log));
            // The first send, with both logs present, reports True and 2. After the logs are
            // deleted, the second send reports False and -1.
            diagnostics.SendLogFilesCommand.Execute();
            Array.ForEach(logs, File.Delete);
            diagnostics.SendLogFilesCommand.Execute();
            diagnostics.LogFileUploadComplete -= complete;

            Assert.Equal(new[] { "True 2", "False -1" }, results);
            // Each copy in the support folder keeps its file name and its source's contents.
            Array.ForEach(logs, log => Assert.Equal(log, File.ReadAllText(Path.Combine(Module1.SupportServerFolder, Path.GetFileName(log)))));
        }

        [Fact]
        public void TheStartedWorkgroupServiceListsTheMembersTheServerReportsWithTheirCalls()
        {
            WorkgroupService workgroup = Phone().MyWorkgroupService;
            // Ann is reported before start, and Endpoints is still empty at that point.
            Module1.ReportWorkgroupMember("sip:ann@example.com", "Ann");
            Assert.Empty(workgroup.Endpoints);
            // After start, Ann appears ahead of Bob with no calls.
            workgroup.start();
            Module1.ReportWorkgroupMember("sip:bob@example.com", "Bob");
            // A call reported on Bob's address lands in his Calls, and his subscription is Active.
            Module1.ReportWorkgroupCall("sip:bob@example.com", "sip:carol@example.com", "Carol", WorkgroupCall.CallStatusEnum.Established, WorkgroupCall.CallTypeEnum.Incoming);
            workgroup.stop();

            Assert.Equal(new[] { "Ann sip:ann@example.com 0", "Bob sip:bob@example.com 1" }, new List<WorkgroupEndpoint>(workgroup.Endpoints).ConvertAll(member => member.Addr.DisplayName + " " + member.Addr.Address + " " + member.Calls.Count));
            Assert.Equal(WorkgroupEndpoint.SubscriptionStatusEnum.Active, workgroup.Endpoints[1].SubscriptionStatus);
            WorkgroupCall call = workgroup.Endpoints[1].Calls[0];
            Assert.Equal(new object[] { "sip:bob@example.com", "Carol", WorkgroupCall.CallStatusEnum.Established, WorkgroupCall.CallTypeEnum.Incoming },
                new object[] { call.EndpointAddr.Address, call.RemoteName, call.CallStatus, call.CallType });
        }
    }
}
