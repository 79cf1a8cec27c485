// Stands in for the engine's media devices and USB headset (HID) layer, its update server and its
// messaging API. The engine sees no USB device until a raiser plugs one in; it lists the devices
// plugged in the program's device settings, takes the devices chosen there when they are
// committed, and acts on calls when a button is pressed. A device plugged or unplugged, a button
// pressed on the device, an update offered or delivered by the update server and a message sent
// by an integrating program each have a raiser, and come back through the callbacks the bridge's
// services connected.
using System;
using System.Collections.Generic;

internal partial class Module1
{
    /// <summary>
    /// The USB devices plugged in, in order: name and whether it is a speakerphone.
    /// </summary>
    private static readonly List<Tuple<string, bool>> hidDevices = new List<Tuple<string, bool>>();

    /// <summary>
    /// The device lists of the program's device settings; every plugged device is an audio device
    /// with buttons, so it stands in each.
    /// </summary>
    private static readonly string[] deviceLists =
    {
        "headsetModeLineOutList", "headsetModeLineInList", "speakerModeLineOutList", "speakerModeLineInList", "phoneRingLineOutList", "hidDeviceList",
    };

    private const string HeadsetHidChoice = "headsetHidDeviceChoice";
    private const string SpeakerPhoneHidChoice = "speakerPhoneHidDeviceChoice";

    /// <summary>
    /// The roles a device plugged in with none in use takes: a headset's, or a speakerphone's.
    /// </summary>
    private static readonly string[] headsetRoles = { "headsetModeLineOutChoice", "headsetModeLineInChoice", HeadsetHidChoice };
    private static readonly string[] speakerPhoneRoles = { "speakerModeLineOutChoice", "speakerModeLineInChoice", SpeakerPhoneHidChoice };

    /// <summary>
    /// The device the engine uses for each role, by the name of the role's choice setting, as
    /// last committed or configured; a role with none is absent or empty.
    /// </summary>
    private static readonly Dictionary<string, string> deviceChoices = new Dictionary<string, string>();

    /// <summary>
    /// The engine works through the speakerphone's role rather than the headset's.
    /// </summary>
    private static bool speakerPhoneInUse;

    /// <summary>
    /// The roots of the settings the program's preferences keep, where the engine lists its
    /// devices and from which it takes the devices chosen.
    /// </summary>
    private static readonly List<kudu.SettingBlock> deviceSettings = new List<kudu.SettingBlock>();

    /// <summary>
    /// The device chosen for the role, or null when none is or it is not plugged in.
    /// </summary>
    private static Tuple<string, bool> ChosenDevice(string role)
    {
        lock (hidDevices)
        {
            string name;
            deviceChoices.TryGetValue(role, out name);
            return hidDevices.Find(device => device.Item1 == name);
        }
    }

    /// <summary>
    /// The device in use: the one chosen for the role the engine works through, or null.
    /// </summary>
    private static Tuple<string, bool> HidDevice()
    {
        return ChosenDevice(speakerPhoneInUse ? SpeakerPhoneHidChoice : HeadsetHidChoice);
    }

    /// <summary>
    /// With no device of the role in use, the engine turns to the other role's device, if one is
    /// chosen and plugged in; while a device is in use, each phone's speaker follows its role.
    /// </summary>
    private static unsafe void UseChosenDevice()
    {
        if (HidDevice() == null && ChosenDevice(speakerPhoneInUse ? HeadsetHidChoice : SpeakerPhoneHidChoice) != null)
        {
            speakerPhoneInUse = !speakerPhoneInUse;
        }
        foreach (IntPtr phone in HidDevice() == null ? new List<IntPtr>() : ServicesListening<kudu.PhoneService.SpeakerEnabledCallback>())
        {
            SetSpeakerEnabled((cev*)phone, speakerPhoneInUse);
        }
    }

    /// <summary>
    /// The program's preferences hand the engine their settings, where it lists its devices.
    /// </summary>
    internal static void OpenDeviceSettings(kudu.SettingBlock settings)
    {
        lock (deviceSettings)
        {
            deviceSettings.Add(settings);
        }
        PublishDevices();
    }

    internal static void CloseDeviceSettings(kudu.SettingBlock settings)
    {
        lock (deviceSettings)
        {
            deviceSettings.Remove(settings);
        }
    }

    /// <summary>
    /// Writes the plugged devices into each device list of the settings and the devices in use
    /// into their choices, as values kept (committed) and as the engine's own, so a rollback and
    /// Reset to Default read them.
    /// </summary>
    private static void PublishDevices()
    {
        List<string> names = new List<string>();
        Dictionary<string, string> choices;
        lock (hidDevices)
        {
            hidDevices.ForEach(device => names.Add(device.Item1));
            choices = new Dictionary<string, string>(deviceChoices);
        }
        List<kudu.SettingBlock> roots;
        lock (deviceSettings)
        {
            roots = new List<kudu.SettingBlock>(deviceSettings);
        }
        foreach (kudu.SettingBlock settings in roots)
        {
            kudu.SettingBlock devices = settings["preferences"]["devices"];
            foreach (string list in deviceLists)
            {
                devices[list].StringListSetting = new System.Collections.ObjectModel.ObservableCollection<string>(names);
                devices[list].CommitAsDefault();
            }
            foreach (KeyValuePair<string, string> choice in choices)
            {
                devices[choice.Key].StringSetting = choice.Value;
                devices[choice.Key].CommitAsDefault();
            }
        }
    }

    /// <summary>
    /// The settings were committed: from the program's preferences the engine takes the devices
    /// chosen; a device newly chosen for a button role is the device in use.
    /// </summary>
    internal static void SettingsCommitted(kudu.SettingBlock settings)
    {
        lock (deviceSettings)
        {
            if (!deviceSettings.Contains(settings))
            {
                return;
            }
        }
        kudu.SettingBlock devices = settings["preferences"]["devices"];
        lock (hidDevices)
        {
            foreach (string role in new[] { "headsetModeLineOutChoice", "headsetModeLineInChoice", "speakerModeLineOutChoice", "speakerModeLineInChoice", "phoneRingLineOutChoice", "cameraChoice", HeadsetHidChoice, SpeakerPhoneHidChoice })
            {
                string before;
                deviceChoices.TryGetValue(role, out before);
                string chosen = devices[role].StringSetting;
                deviceChoices[role] = chosen;
                if ((role == HeadsetHidChoice || role == SpeakerPhoneHidChoice) && chosen != (before ?? string.Empty) && ChosenDevice(role) != null)
                {
                    speakerPhoneInUse = role == SpeakerPhoneHidChoice;
                }
            }
        }
        UseChosenDevice();
    }

    /// <summary>
    /// The devices changed: the engine lists them, shows the media devices toast with the device
    /// now used for each role, and reports the change.
    /// </summary>
    private static unsafe void DevicesChanged()
    {
        UseChosenDevice();
        PublishDevices();
        string[] used;
        lock (hidDevices)
        {
            used = Array.ConvertAll(new[] { "headsetModeLineInChoice", "headsetModeLineOutChoice", "speakerModeLineInChoice", "speakerModeLineOutChoice", "phoneRingLineOutChoice", "cameraChoice" },
                role => ChosenDevice(role) != null ? deviceChoices[role] : string.Empty);
        }
        std.NativeToast* toast = NewToast(kudu.IToast.TypeEnum.MediaDevicesChanged, null);
        lock (mediaToastDevices)
        {
            mediaToastDevices[(IntPtr)toast] = used;
        }
        ShowToast(toast);
        RaiseService<kudu.PhoneService.MediaDevicesChangedDelegate>(null, callback => callback());
    }

    /// <summary>
    /// The devices each media devices toast tells of: headset in and out, speakerphone in and
    /// out, ringer and camera.
    /// </summary>
    private static readonly Dictionary<IntPtr, string[]> mediaToastDevices = new Dictionary<IntPtr, string[]>();

    internal static unsafe string[] ToastDevices(std.NativeToast* toast)
    {
        lock (mediaToastDevices)
        {
            string[] devices;
            return mediaToastDevices.TryGetValue((IntPtr)toast, out devices) ? devices : new string[6];
        }
    }

    /// <summary>
    /// Raiser: a USB device is plugged in. With no device in use, it takes the roles of its kind
    /// that have no device, and is the device in use.
    /// </summary>
    internal static unsafe void PlugHidDevice(string name, bool speakerPhone)
    {
        lock (hidDevices)
        {
            bool noneInUse = HidDevice() == null;
            hidDevices.Add(Tuple.Create(name, speakerPhone));
            if (noneInUse)
            {
                string[] roles = speakerPhone ? speakerPhoneRoles : headsetRoles;
                foreach (string role in roles)
                {
                    if (ChosenDevice(role) == null)
                    {
                        deviceChoices[role] = name;
                    }
                }
                if (deviceChoices[roles[2]] == name)
                {
                    speakerPhoneInUse = speakerPhone;
                }
            }
        }
        DevicesChanged();
    }

    /// <summary>
    /// Raiser: a USB device is unplugged; it leaves the lists and every role it had.
    /// </summary>
    internal static unsafe void UnplugHidDevice(string name)
    {
        lock (hidDevices)
        {
            if (hidDevices.RemoveAll(device => device.Item1 == name) == 0)
            {
                return;
            }
            foreach (string role in new List<string>(deviceChoices.Keys))
            {
                if (deviceChoices[role] == name)
                {
                    deviceChoices[role] = string.Empty;
                }
            }
        }
        DevicesChanged();
    }

    /// <summary>
    /// Raiser: a button of the device in use is pressed. While the buttons are being configured it
    /// is reported for mapping; otherwise the action saved for it is done: on the call ringing or
    /// live, if there is one, else reported to the program.
    /// </summary>
    internal static unsafe void PressHidButton(uint id, uint usage)
    {
        Tuple<string, bool> device = HidDevice();
        if (device == null)
        {
            return;
        }
        if (hidConfiguring)
        {
            RaiseService<kudu.HidService.HidControlSelectedCallback>(null, callback => callback(id, usage));
            return;
        }
        foreach (Tuple<uint, string, int> mapping in LoadHidMappings(device.Item1))
        {
            if (mapping.Item1 == id && !ActOnCall((kudu.HidControl.Action)mapping.Item3))
            {
                RaiseHidAction((kudu.HidControl.Action)mapping.Item3);
            }
        }
    }

    /// <summary>
    /// The first call in one of the statuses given, or null.
    /// </summary>
    private static unsafe std.NativeConversation* CallIn(params int[] statuses)
    {
        lock (engineCalls)
        {
            foreach (KeyValuePair<IntPtr, EngineCall> call in engineCalls)
            {
                if (Array.IndexOf(statuses, call.Value.Status) >= 0)
                {
                    return (std.NativeConversation*)call.Key;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Does a button's action on the call ringing, live or held, through the engine calls the
    /// program's commands use; false when there is no such call or the action is not a call's.
    /// </summary>
    private static unsafe bool ActOnCall(kudu.HidControl.Action action)
    {
        std.NativeConversation* ringing = CallIn(CallIncomingRinging, CallVideoIncomingRinging);
        std.NativeConversation* live = CallIn(CallConnected, CallVideoConnected);
        std.NativeConversation* held = CallIn(CallOnHold);
        if (ringing == null && live == null && held == null)
        {
            return false;
        }
        switch (action)
        {
            case kudu.HidControl.Action.Answer:
                AnswerCall(ringing);
                return true;
            case kudu.HidControl.Action.Reject:
                EndCall(ringing);
                return true;
            case kudu.HidControl.Action.Hangup:
                EndCall(live != null ? live : held);
                return true;
            case kudu.HidControl.Action.AnswerHangupToggle:
            case kudu.HidControl.Action.RejectHangup:
                if (ringing != null && action == kudu.HidControl.Action.AnswerHangupToggle)
                {
                    AnswerCall(ringing);
                }
                else
                {
                    EndCall(ringing != null ? ringing : live != null ? live : held);
                }
                return true;
            case kudu.HidControl.Action.Hold:
                HoldCall(live, true);
                return true;
            case kudu.HidControl.Action.Resume:
                HoldCall(held, false);
                return true;
            case kudu.HidControl.Action.HoldResumeToggle:
                HoldCall(live != null ? live : held, live != null);
                return true;
            case kudu.HidControl.Action.MuteOn:
            case kudu.HidControl.Action.MuteOff:
            case kudu.HidControl.Action.MuteUnmuteToggle:
            case kudu.HidControl.Action.VolumeUp:
            case kudu.HidControl.Action.VolumeDown:
                foreach (IntPtr service in ServicesListening<kudu.PhoneService.MicMutedCallback>())
                {
                    cev* phone = (cev*)service;
                    if (action == kudu.HidControl.Action.VolumeUp || action == kudu.HidControl.Action.VolumeDown)
                    {
                        SetSpeakerVolume(phone, Math.Max(0, Math.Min(100, GetSpeakerVolume(phone) + (action == kudu.HidControl.Action.VolumeUp ? 10 : -10))));
                    }
                    else
                    {
                        SetMicMuted(phone, action == kudu.HidControl.Action.MuteOn || (action == kudu.HidControl.Action.MuteUnmuteToggle && !IsMicMuted(phone)));
                    }
                }
                return true;
        }
        return false;
    }

    private static unsafe void RaiseHidAction(kudu.HidControl.Action action)
    {
        if (action >= kudu.HidControl.Action.EnterKey0 && action <= kudu.HidControl.Action.EnterKey9)
        {
            char key = (char)('0' + (action - kudu.HidControl.Action.EnterKey0));
            RaiseService<kudu.HidService.HidKeyEnteredCallback>(null, callback => callback(key));
            return;
        }
        switch (action)
        {
            case kudu.HidControl.Action.EnterKeyStar:
                RaiseService<kudu.HidService.HidKeyEnteredCallback>(null, callback => callback('*'));
                break;
            case kudu.HidControl.Action.EnterKeyPound:
                RaiseService<kudu.HidService.HidKeyEnteredCallback>(null, callback => callback('#'));
                break;
            case kudu.HidControl.Action.Answer:
                RaiseService<kudu.HidService.HidOffHookCallback>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Hangup:
                RaiseService<kudu.HidService.HidOnHookCallback>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Reject:
            case kudu.HidControl.Action.RejectHangup:
                RaiseService<kudu.HidService.HidDisconnectCallCallback>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Dial:
                RaiseService<kudu.HidService.HidDialCallback>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Redial:
                RaiseService<kudu.HidService.HidRedialCallback>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Backspace:
                RaiseService<kudu.HidService.HidBackspaceCallback>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Resume:
                RaiseService<kudu.HidService.HidResumeCallback>(null, callback => callback());
                break;
        }
    }

    /// <summary>
    /// Raiser: the update server offers updates of the version named.
    /// </summary>
    internal static unsafe void OfferUpdates(string displayVersion, bool mandatory)
    {
        std.NativeString* version = NewStartupText(displayVersion);
        try
        {
            if (mandatory)
            {
                RaiseService<kudu.AutoUpdateService.MandatoryUpdatesAvailableToDownloadCallback>(null, callback => callback((cza*)version, null));
            }
            else
            {
                RaiseService<kudu.AutoUpdateService.UpdatesAvailableToDownloadCallback>(null, callback => callback((cza*)version, null));
            }
        }
        finally
        {
            FreeStartupText(version);
        }
    }

    /// <summary>
    /// Raiser: the update server delivers the installer of the version named; the engine reports
    /// it downloading, then downloaded.
    /// </summary>
    internal static unsafe void DeliverUpdates(string displayVersion, string installer, bool mandatory)
    {
        RaiseService<kudu.AutoUpdateService.DownloadingUpdatesCallback>(null, callback => callback());
        lock (downloadedUpdates)
        {
            downloadedUpdates.Add(installer);
        }
        std.NativeString* version = NewStartupText(displayVersion);
        try
        {
            if (mandatory)
            {
                RaiseService<kudu.AutoUpdateService.MandatoryUpdatesDownloadedCallback>(null, callback => callback((cza*)version, null));
            }
            else
            {
                RaiseService<kudu.AutoUpdateService.UpdatesDownloadedCallback>(null, callback => callback((cza*)version, null));
            }
        }
        finally
        {
            FreeStartupText(version);
        }
    }

    /// <summary>
    /// Raiser: an integrating program sends a message through the messaging API.
    /// </summary>
    internal static unsafe void SendApiMessage(string localUri, string remoteUri, string message)
    {
        std.NativeString* local = NewStartupText(localUri);
        std.NativeString* remote = NewStartupText(remoteUri);
        std.NativeString* text = NewStartupText(message);
        try
        {
            RaiseService<kudu.ApiMessageService.ApiMessageSentCallback>(null, callback => callback((cza*)local, (cza*)remote, (cza*)text));
        }
        finally
        {
            FreeStartupText(local);
            FreeStartupText(remote);
            FreeStartupText(text);
        }
    }
}
