// Stands in for the engine's USB headset (HID) layer, its update server and its messaging API.
// The engine sees no USB device until a raiser plugs one in; a button pressed on the device, an
// update offered or delivered by the update server and a message sent by an integrating program
// each have a raiser, and come back through the callbacks the bridge's services connected.
using System;
using System.Collections.Generic;

internal partial class Module1
{
    /// <summary>
    /// The USB devices plugged in, in order: name and whether it is a speakerphone.
    /// </summary>
    private static readonly List<Tuple<string, bool>> hidDevices = new List<Tuple<string, bool>>();

    /// <summary>
    /// The device in use: the first one plugged in, or null when none is.
    /// </summary>
    private static Tuple<string, bool> HidDevice()
    {
        lock (hidDevices)
        {
            return hidDevices.Count > 0 ? hidDevices[0] : null;
        }
    }

    /// <summary>
    /// Raiser: a USB device is plugged in; the engine reports the media devices changed.
    /// </summary>
    internal static unsafe void PlugHidDevice(string name, bool speakerPhone)
    {
        lock (hidDevices)
        {
            hidDevices.Add(Tuple.Create(name, speakerPhone));
        }
        RaiseService<kudu.PhoneService.MediaDevicesChangedDelegate>(null, callback => callback());
    }

    /// <summary>
    /// Raiser: a button of the device in use is pressed. While the buttons are being configured it
    /// is reported for mapping; otherwise the action saved for it is reported, if it is one the
    /// program acts on.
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
            RaiseService<kudu.HidService.EventHandler_t6>(null, callback => callback(id, usage));
            return;
        }
        foreach (Tuple<uint, string, int> mapping in LoadHidMappings(device.Item1))
        {
            if (mapping.Item1 == id)
            {
                RaiseHidAction((kudu.HidControl.Action)mapping.Item3);
            }
        }
    }

    private static unsafe void RaiseHidAction(kudu.HidControl.Action action)
    {
        if (action >= kudu.HidControl.Action.EnterKey0 && action <= kudu.HidControl.Action.EnterKey9)
        {
            char key = (char)('0' + (action - kudu.HidControl.Action.EnterKey0));
            RaiseService<kudu.HidService.EventHandler_t5>(null, callback => callback(key));
            return;
        }
        switch (action)
        {
            case kudu.HidControl.Action.EnterKeyStar:
                RaiseService<kudu.HidService.EventHandler_t5>(null, callback => callback('*'));
                break;
            case kudu.HidControl.Action.EnterKeyPound:
                RaiseService<kudu.HidService.EventHandler_t5>(null, callback => callback('#'));
                break;
            case kudu.HidControl.Action.Answer:
                RaiseService<kudu.HidService.EventHandler_t2>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Hangup:
                RaiseService<kudu.HidService.EventHandler_t1>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Reject:
            case kudu.HidControl.Action.RejectHangup:
                RaiseService<kudu.HidService.EventHandler_t3>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Dial:
                RaiseService<kudu.HidService.EventHandler_t4>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Redial:
                RaiseService<kudu.HidService.EventHandler_t7>(null, callback => callback());
                break;
            case kudu.HidControl.Action.Backspace:
                RaiseService<kudu.HidService.EventHandler_t8>(null, callback => callback());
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
                RaiseService<kudu.AutoUpdateService.UpdateCallbackB>(null, callback => callback((cza*)version, null));
            }
            else
            {
                RaiseService<kudu.AutoUpdateService.UpdateCallbackA>(null, callback => callback((cza*)version, null));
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
        RaiseService<kudu.AutoUpdateService.NotifyCallbackA>(null, callback => callback());
        lock (downloadedUpdates)
        {
            downloadedUpdates.Add(installer);
        }
        std.NativeString* version = NewStartupText(displayVersion);
        try
        {
            if (mandatory)
            {
                RaiseService<kudu.AutoUpdateService.UpdateCallbackC>(null, callback => callback((cza*)version, null));
            }
            else
            {
                RaiseService<kudu.AutoUpdateService.UpdateCallbackD>(null, callback => callback((cza*)version, null));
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
