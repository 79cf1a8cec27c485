// Stands in for the native half of the bridge: the engine's start-up service (initialise, start,
// stop, login and licence validation) behind kudu.StartupService and the licence server it asks,
// the phone's audio settings and status, the user's published presence and the tone player. The
// engine keeps its state in memory, does no networking and answers through the callbacks the
// bridge registered. The licence server stand-in refuses every key; the sign-in stand-in accepts a
// login with a user name and a password.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// One start-up service: its state (the numbers of kudu.StartupService.StateEnum), the licence
    /// key last handed in, and the callbacks the bridge registered, by the address of their native
    /// holder.
    /// </summary>
    private sealed class StartupEngine
    {
        internal int state;
        internal string licenseKey = string.Empty;
        internal readonly List<KeyValuePair<IntPtr, Delegate>> listeners = new List<KeyValuePair<IntPtr, Delegate>>();
    }

    private const int StartupPreInit = 0;
    private const int StartupInitialized = 1;
    private const int StartupLoginInProgress = 3;
    private const int StartupInitialLicenseValidation = 4;
    private const int StartupStartedLicenseValidation = 5;
    private const int StartupStarted = 6;

    private static readonly Dictionary<IntPtr, StartupEngine> startupEngines = new Dictionary<IntPtr, StartupEngine>();

    internal static unsafe dqm* CreateStartupService()
    {
        dqm* service = (dqm*)Marshal.AllocHGlobal(sizeof(dqm));
        *service = default(dqm);
        lock (startupEngines)
        {
            startupEngines.Add((IntPtr)service, new StartupEngine());
        }
        return service;
    }

    private static unsafe StartupEngine GetStartupEngine(dqm* service)
    {
        lock (startupEngines)
        {
            StartupEngine engine;
            startupEngines.TryGetValue((IntPtr)service, out engine);
            return engine;
        }
    }

    /// <summary>
    /// Registers a bridge callback with the service and returns its native holder. The bridge
    /// frees the holder with the deleting destructor once the service has stopped.
    /// </summary>
    internal static unsafe T* ListenStartupService<T>(dqm* service, Delegate handler) where T : unmanaged
    {
        T* holder = (T*)Marshal.AllocHGlobal(sizeof(T));
        *holder = default(T);
        StartupEngine engine = GetStartupEngine(service);
        lock (engine)
        {
            engine.listeners.Add(new KeyValuePair<IntPtr, Delegate>((IntPtr)holder, handler));
        }
        return holder;
    }

    /// <summary>
    /// True while the service holds the callbacks of its bridge; a stop hands them back.
    /// </summary>
    internal static unsafe bool HasStartupListeners(dqm* service)
    {
        StartupEngine engine = GetStartupEngine(service);
        lock (engine)
        {
            return engine.listeners.Count != 0;
        }
    }

    /// <summary>
    /// Calls every registered callback of type TCallback; the list is copied first, so a callback
    /// may call the service again.
    /// </summary>
    private static void RaiseStartup<TCallback>(StartupEngine engine, Action<TCallback> call) where TCallback : class
    {
        List<KeyValuePair<IntPtr, Delegate>> listeners;
        lock (engine)
        {
            listeners = new List<KeyValuePair<IntPtr, Delegate>>(engine.listeners);
        }
        foreach (KeyValuePair<IntPtr, Delegate> listener in listeners)
        {
            TCallback callback = listener.Value as TCallback;
            if (callback != null)
            {
                call(callback);
            }
        }
    }

    /// <summary>
    /// A native string made for one callback; FreeStartupText frees it once the callback returns.
    /// </summary>
    private static unsafe std.NativeString* NewStartupText(string text)
    {
        std.NativeString* native = (std.NativeString*)Marshal.AllocHGlobal(sizeof(std.NativeString));
        *native = default(std.NativeString);
        if (!string.IsNullOrEmpty(text))
        {
            native->data = Marshal.AllocHGlobal(text.Length * sizeof(char));
            Marshal.Copy(text.ToCharArray(), 0, native->data, text.Length);
            native->length = text.Length;
        }
        return native;
    }

    private static unsafe void FreeStartupText(std.NativeString* text)
    {
        DestroyNativeString(text);
        Marshal.FreeHGlobal((IntPtr)text);
    }

    internal static unsafe int GetStartupState(dqm* service)
    {
        StartupEngine engine = GetStartupEngine(service);
        lock (engine)
        {
            return engine.state;
        }
    }

    internal static unsafe string GetStartupLicenseKey(dqm* service)
    {
        StartupEngine engine = GetStartupEngine(service);
        lock (engine)
        {
            return engine.licenseKey;
        }
    }

    /// <summary>
    /// No login reaches the login server, so none goes through its backdoor either.
    /// </summary>
    internal static unsafe bool IsBackdoorLogin(dqm* service)
    {
        return false;
    }

    /// <summary>
    /// Initialises a service that is not yet initialised and reports it; an initialised service
    /// stays as it is.
    /// </summary>
    internal static unsafe void InitializeStartupService(dqm* service)
    {
        StartupEngine engine = GetStartupEngine(service);
        lock (engine)
        {
            if (engine.state != StartupPreInit)
            {
                return;
            }
            engine.state = StartupInitialized;
        }
        RaiseStartup<kudu.StartupService.InitializedCallback>(engine, callback => callback());
    }

    /// <summary>
    /// Starts the phone for the user once the service is initialised, reports the phone's status,
    /// and Office integration is ready; from any other state the start fails.
    /// </summary>
    internal static unsafe void StartStartupService(dqm* service, string user)
    {
        StartupEngine engine = GetStartupEngine(service);
        bool started;
        lock (engine)
        {
            started = engine.state == StartupInitialized;
            if (started)
            {
                engine.state = StartupStarted;
            }
        }
        if (started)
        {
            RaiseService<kudu.PhoneService.StartedCallback>(null, callback => callback());
            ReportPhoneStatus();
            LoadContactsAndPresences();
            RaiseStartup<kudu.StartupService.StartedCallback>(engine, callback => callback());
            OfficeIntegrationStateChanged(true);
        }
        else
        {
            RaiseStartup<kudu.StartupService.StartFailedCallback>(engine, callback => callback(default(dqm.a)));
        }
    }

    /// <summary>
    /// Stops the service (the application is about to exit, and Office integration ends), reports
    /// it, and hands back the bridge's callbacks: the bridge frees their holders when it hears of
    /// the stop. The phone's accounts end with it, as the next phone starts with none.
    /// </summary>
    internal static unsafe void StopStartupService(dqm* service)
    {
        StartupEngine engine = GetStartupEngine(service);
        lock (engine)
        {
            if (engine.state == StartupPreInit)
            {
                return;
            }
            engine.state = StartupPreInit;
        }
        lock (engineAccounts)
        {
            engineAccounts.Clear();
        }
        ApplicationPreExit();
        OfficeIntegrationStateChanged(false);
        RaiseStartup<kudu.StartupService.StoppedCallback>(engine, callback => callback());
        lock (engine)
        {
            engine.listeners.Clear();
        }
    }

    /// <summary>
    /// Logs in through the sign-in service stand-in: a login with a user name and a password
    /// succeeds (sending back no licence key), one with either field empty fails. The service is
    /// initialised as before once the login ends.
    /// </summary>
    internal static unsafe void PerformStartupLogin(dqm* service, IDictionary<string, string> args)
    {
        StartupEngine engine = GetStartupEngine(service);
        lock (engine)
        {
            if (engine.state != StartupInitialized)
            {
                return;
            }
            engine.state = StartupLoginInProgress;
        }
        RaiseStartup<kudu.StartupService.LoginStartedCallback>(engine, callback => callback());
        lock (engine)
        {
            engine.state = StartupInitialized;
        }
        string user, password;
        bool accepted = args != null && args.TryGetValue("username", out user) && !string.IsNullOrEmpty(user)
            && args.TryGetValue("password", out password) && !string.IsNullOrEmpty(password);
        std.NativeString* message = NewStartupText(accepted ? string.Empty : "The user name and the password are both needed.");
        try
        {
            if (accepted)
            {
                RaiseStartup<kudu.StartupService.LoginSucceededCallback>(engine, callback => callback((cza*)message));
            }
            else
            {
                RaiseStartup<kudu.StartupService.LoginFailedCallback>(engine, callback => callback(default(dqm.b), (cza*)message));
            }
        }
        finally
        {
            FreeStartupText(message);
        }
    }

    /// <summary>
    /// Cancels a login in progress; with none in progress nothing happens.
    /// </summary>
    internal static unsafe void CancelStartupLogin(dqm* service)
    {
        StartupEngine engine = GetStartupEngine(service);
        lock (engine)
        {
            if (engine.state != StartupLoginInProgress)
            {
                return;
            }
            engine.state = StartupInitialized;
        }
        RaiseStartup<kudu.StartupService.LoginCancelledCallback>(engine, callback => callback());
    }

    /// <summary>
    /// Validates a licence key with the licence server. The key becomes the current one; the
    /// service returns to the state it was in when the validation ends.
    /// </summary>
    internal static unsafe void ValidateStartupLicense(dqm* service, string key)
    {
        StartupEngine engine = GetStartupEngine(service);
        int previous;
        lock (engine)
        {
            previous = engine.state;
            engine.licenseKey = key ?? string.Empty;
            engine.state = previous == StartupStarted ? StartupStartedLicenseValidation : StartupInitialLicenseValidation;
        }
        RaiseStartup<kudu.StartupService.LicenseValidationStartedCallback>(engine, callback => callback());
        kudu.LicenseFailedReason reason = AskLicenseServer(key);
        lock (engine)
        {
            engine.state = previous;
        }
        std.NativeString* message = NewStartupText(string.Empty);
        std.NativeString* url = NewStartupText(string.Empty);
        std.NativeString* urlDescription = NewStartupText(string.Empty);
        try
        {
            RaiseStartup<kudu.StartupService.LicenseValidationFailedCallback>(engine, callback => callback((dqm.f)reason, (de5*)message, (de5*)url, (de5*)urlDescription));
        }
        finally
        {
            FreeStartupText(message);
            FreeStartupText(url);
            FreeStartupText(urlDescription);
        }
    }

    /// <summary>
    /// The licence server stand-in: it refuses every key. A blank key is not sent at all.
    /// </summary>
    private static kudu.LicenseFailedReason AskLicenseServer(string key)
    {
        if (key == null || key.Trim().Length == 0)
        {
            return kudu.LicenseFailedReason.NO_KEY;
        }
        return kudu.LicenseFailedReason.KEY_INVALID;
    }
    /// <summary>
    /// The audio settings of one phone: microphone muted, speaker (rather than headset) on, and
    /// the speaker volume.
    /// </summary>
    private sealed class PhoneAudio
    {
        internal bool micMuted;
        internal bool speakerEnabled;
        internal int speakerVolume = 50;
    }

    private static readonly Dictionary<IntPtr, PhoneAudio> phoneAudio = new Dictionary<IntPtr, PhoneAudio>();

    private static unsafe PhoneAudio GetPhoneAudio(cev* phone)
    {
        PhoneAudio audio;
        if (!phoneAudio.TryGetValue((IntPtr)phone, out audio))
        {
            audio = new PhoneAudio();
            phoneAudio.Add((IntPtr)phone, audio);
        }
        return audio;
    }

    internal static unsafe bool IsMicMuted(cev* phone)
    {
        lock (phoneAudio)
        {
            return GetPhoneAudio(phone).micMuted;
        }
    }

    internal static unsafe void SetMicMuted(cev* phone, bool muted)
    {
        PhoneAudio audio;
        lock (phoneAudio)
        {
            audio = GetPhoneAudio(phone);
            if (audio.micMuted == muted)
            {
                return;
            }
            audio.micMuted = muted;
        }
        RaiseService<kudu.PhoneService.MicMutedCallback>(phone, callback => callback(muted));
    }

    internal static unsafe bool IsSpeakerEnabled(cev* phone)
    {
        lock (phoneAudio)
        {
            return GetPhoneAudio(phone).speakerEnabled;
        }
    }

    internal static unsafe int GetSpeakerVolume(cev* phone)
    {
        lock (phoneAudio)
        {
            return GetPhoneAudio(phone).speakerVolume;
        }
    }

    internal static unsafe void SetSpeakerVolume(cev* phone, int volume)
    {
        PhoneAudio audio;
        lock (phoneAudio)
        {
            audio = GetPhoneAudio(phone);
            if (audio.speakerVolume == volume)
            {
                return;
            }
            audio.speakerVolume = volume;
        }
        RaiseService<kudu.PhoneService.SpeakerVolumeCallback>(phone, callback => callback(volume));
    }

    /// <summary>
    /// Raiser: the audio moves between the speaker and the headset, as when a headset is plugged
    /// in or out.
    /// </summary>
    internal static unsafe void SetSpeakerEnabled(cev* phone, bool enabled)
    {
        PhoneAudio audio;
        lock (phoneAudio)
        {
            audio = GetPhoneAudio(phone);
            if (audio.speakerEnabled == enabled)
            {
                return;
            }
            audio.speakerEnabled = enabled;
        }
        RaiseService<kudu.PhoneService.SpeakerEnabledCallback>(phone, callback => callback(enabled));
    }

    /// <summary>
    /// Picks up the media devices as they are now (the USB devices plugged in) and lists them in
    /// the device settings; forced, the phone reports the change.
    /// </summary>
    internal static unsafe void ConfigureMediaDevices(cev* phone, bool force)
    {
        UseChosenDevice();
        PublishDevices();
        if (force)
        {
            RaiseService<kudu.PhoneService.MediaDevicesChangedDelegate>(phone, callback => callback());
        }
    }

    /// <summary>
    /// The status of each phone status service, by service; a service the engine never reported
    /// on has status 0 (unknown).
    /// </summary>
    private static readonly Dictionary<IntPtr, int> phoneStatuses = new Dictionary<IntPtr, int>();

    internal static unsafe int GetPhoneStatus(void* service)
    {
        lock (phoneStatuses)
        {
            int status;
            phoneStatuses.TryGetValue((IntPtr)service, out status);
            return status;
        }
    }
    /// <summary>
    /// The notes the engine publishes with the standard presence statuses, in the order of the
    /// status numbers (kudu.PresenceInfo.StatusEnum): available, away, busy, do not disturb, on
    /// the phone, not available for calls, offline, and offline as the server reports it.
    /// </summary>
    private static readonly string[] presenceStatusNotes =
    {
        "Available", "Away", "Busy", "Do not disturb", "On the phone", "Not available for calls", "Offline", "Offline",
    };

    internal static string GetPresenceStatusNote(int status)
    {
        if (status < 0 || status >= presenceStatusNotes.Length)
        {
            return string.Empty;
        }
        return presenceStatusNotes[status];
    }

    /// <summary>
    /// The note published with the away status while the user is idle.
    /// </summary>
    internal static string GetIdlePresenceNote()
    {
        return "Idle";
    }

    /// <summary>
    /// The presence each modifier last published: its status number and note. The stand-in has
    /// no network, so it goes no further than the engine.
    /// </summary>
    private static readonly Dictionary<IntPtr, KeyValuePair<int, string>> publishedPresences = new Dictionary<IntPtr, KeyValuePair<int, string>>();

    internal static unsafe void PublishPresence(void* modifier, int status, string note)
    {
        lock (publishedPresences)
        {
            publishedPresences[(IntPtr)modifier] = new KeyValuePair<int, string>(status, note ?? string.Empty);
        }
    }
    /// <summary>
    /// The alert tones each player was asked to play, in order. The stand-in has no sound device,
    /// so a tone is not heard and has ended as soon as it is played.
    /// </summary>
    private static readonly Dictionary<IntPtr, List<int>> playedAlertTones = new Dictionary<IntPtr, List<int>>();

    internal static unsafe void PlayAlertTone(void* player, int tone)
    {
        lock (playedAlertTones)
        {
            List<int> tones;
            if (!playedAlertTones.TryGetValue((IntPtr)player, out tones))
            {
                tones = new List<int>();
                playedAlertTones.Add((IntPtr)player, tones);
            }
            tones.Add(tone);
        }
        RaiseService<kudu.TonePlayer.AlertToneCompletedCallback>(player, callback => callback(tone));
    }

    /// <summary>
    /// The player plays wave files: a file passes when it starts with a RIFF header of form WAVE.
    /// A path that cannot be opened throws, as opening it does.
    /// </summary>
    internal static unsafe bool TestSoundFile(void* player, string path)
    {
        byte[] header = new byte[12];
        int read;
        using (FileStream file = File.OpenRead(path))
        {
            read = file.Read(header, 0, header.Length);
        }
        return read == header.Length
            && header[0] == (byte)'R' && header[1] == (byte)'I' && header[2] == (byte)'F' && header[3] == (byte)'F'
            && header[8] == (byte)'W' && header[9] == (byte)'A' && header[10] == (byte)'V' && header[11] == (byte)'E';
    }
}
