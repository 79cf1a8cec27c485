using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class DiagnosticService
    {
        private CallStatistics mCallStatistics;
        private Dictionary<string, LoggingLevel> mComponentLevels;
        private LoggingLevel mDefaultLoggingLevel;
        private bool mLoggingEnabled;
        private BasicCommand mCommitLoggingChangesCommand;
        private BasicCommand mRollbackLoggingChangesCommand;
        private BasicCommand mSendLogFilesCommand;
        private BasicCommand mStopTestSoundCommand;
        private BasicCommand mPlayTestSoundCommand;

        /// <summary>
        /// The statistics of the call under way.
        /// </summary>
        public CallStatistics MyCallStatistics
        {
            get
            {
                if (mCallStatistics == null)
                {
                    mCallStatistics = new CallStatistics();
                }
                return mCallStatistics;
            }
        }

        /// <summary>
        /// The upstream bandwidth set in the network preferences, in bits per second.
        /// </summary>
        public uint UpstreamBandwidthSetting
        {
            get
            {
                return StartupService.Instance.MyPhoneService.MyPreferences.Settings["preferences"]["network"]["upstreamBandwidth"].LongSetting;
            }
        }

        public uint DownstreamBandwidthSetting
        {
            get
            {
                return StartupService.Instance.MyPhoneService.MyPreferences.Settings["preferences"]["network"]["downstreamBandwidth"].LongSetting;
            }
        }

        /// <summary>
        /// The kind of firewall the engine found between the phone and the network.
        /// </summary>
        public FirewallTypeEnum FirewallType
        {
            get
            {
                return (FirewallTypeEnum)Module1.DetectFirewallType();
            }
        }

        public bool IsConnectedToNetwork
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.IsConnectedToNetwork();
            }
        }

        /// <summary>
        /// Calls get through the firewall found: none in the way, or one that keeps ports.
        /// </summary>
        public bool IsFirewallTypeOk
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                FirewallTypeEnum type = FirewallType;
                return type == FirewallTypeEnum.NonSymmetric || type == FirewallTypeEnum.PortRestricted;
            }
        }

        /// <summary>
        /// At least one account is enabled with its server.
        /// </summary>
        public bool IsAccountRegisteredOk
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                foreach (Account account in StartupService.Instance.MyPhoneService.MyAccountService.Accounts)
                {
                    if (account.Status == Account.StatusEnum.Enabled)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Audio arrives in the call under way.
        /// </summary>
        public bool IsAudioSentReceivedOk
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return MyCallStatistics.LocalAudioPacketsReceived > 0u;
            }
        }

        /// <summary>
        /// The received audio scores at least 3.5, the least a listener finds fair.
        /// </summary>
        public bool IsAudioQualityOk
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return MyCallStatistics.LocalAudioMOSScore >= 3.5f;
            }
        }

        /// <summary>
        /// The folder the log files are written to.
        /// </summary>
        public string LoggingDirectory
        {
            get
            {
                return Module1.LoggingDirectory();
            }
        }

        /// <summary>
        /// The names of the parts of the program that log, each on its own.
        /// </summary>
        public Collection<string> LoggingComponents
        {
            get
            {
                Collection<string> names = new Collection<string>();
                foreach (LoggingComponent component in Enum.GetValues(typeof(LoggingComponent)))
                {
                    if (component != LoggingComponent.LogAll && !names.Contains(component.ToString()))
                    {
                        names.Add(component.ToString());
                    }
                }
                return names;
            }
        }

        /// <summary>
        /// Whether logging is on, as edited; CommitLoggingChangesCommand applies it.
        /// </summary>
        public bool LoggingEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                LoadLogging();
                return mLoggingEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                LoadLogging();
                mLoggingEnabled = value;
                NotifyPropertyChanged("LoggingEnabled");
            }
        }

        /// <summary>
        /// The level of the components logged at the one level together, as edited.
        /// </summary>
        public LoggingLevel DefaultLoggingLevel
        {
            get
            {
                LoadLogging();
                return mDefaultLoggingLevel;
            }
            set
            {
                LoadLogging();
                mDefaultLoggingLevel = value;
                NotifyPropertyChanged("DefaultLoggingLevel");
            }
        }

        public LoggingLevel GetComponentLoggingLevel(string component)
        {
            LoadLogging();
            LoggingLevel level;
            return mComponentLevels.TryGetValue(component, out level) ? level : LoggingLevel.None;
        }

        public void SetComponentLoggingLevel(string component, LoggingLevel level)
        {
            LoadLogging();
            mComponentLevels[component] = level;
        }

        /// <summary>
        /// Applies the logging settings as edited.
        /// </summary>
        public BasicCommand CommitLoggingChangesCommand
        {
            get
            {
                if (mCommitLoggingChangesCommand == null)
                {
                    mCommitLoggingChangesCommand = new kudu.viewModel.ActionCommand(new Action(CommitLogging));
                }
                return mCommitLoggingChangesCommand;
            }
        }

        /// <summary>
        /// Drops the edits: the logging settings read as applied last.
        /// </summary>
        public BasicCommand RollbackLoggingChangesCommand
        {
            get
            {
                if (mRollbackLoggingChangesCommand == null)
                {
                    mRollbackLoggingChangesCommand = new kudu.viewModel.ActionCommand(new Action(RollbackLogging));
                }
                return mRollbackLoggingChangesCommand;
            }
        }

        /// <summary>
        /// Uploads the log files; the upload events tell how it goes.
        /// </summary>
        public BasicCommand SendLogFilesCommand
        {
            get
            {
                if (mSendLogFilesCommand == null)
                {
                    mSendLogFilesCommand = new kudu.viewModel.ActionCommand(new Action(SendLogFiles));
                }
                return mSendLogFilesCommand;
            }
        }

        /// <summary>
        /// Plays the test sound on the speaker chosen, until StopTestSoundCommand.
        /// </summary>
        public BasicCommand PlayTestSoundCommand
        {
            get
            {
                if (mPlayTestSoundCommand == null)
                {
                    mPlayTestSoundCommand = new kudu.viewModel.ActionCommand(new Action(Module1.PlayTestSound));
                }
                return mPlayTestSoundCommand;
            }
        }

        /// <summary>
        /// Stops the test sound that is playing.
        /// </summary>
        public BasicCommand StopTestSoundCommand
        {
            get
            {
                if (mStopTestSoundCommand == null)
                {
                    mStopTestSoundCommand = new kudu.viewModel.ActionCommand(new Action(Module1.StopTestSound));
                }
                return mStopTestSoundCommand;
            }
        }

        /// <summary>
        /// Reads the logging settings from the engine the first time they are needed.
        /// </summary>
        private void LoadLogging()
        {
            if (mComponentLevels == null)
            {
                RollbackLogging();
            }
        }

        private void RollbackLogging()
        {
            mLoggingEnabled = Module1.IsLoggingEnabled();
            mDefaultLoggingLevel = (LoggingLevel)Module1.GetLoggingLevel(null);
            mComponentLevels = new Dictionary<string, LoggingLevel>();
            foreach (string component in LoggingComponents)
            {
                mComponentLevels[component] = (LoggingLevel)Module1.GetLoggingLevel(component);
            }
            NotifyPropertyChanged("LoggingEnabled");
            NotifyPropertyChanged("DefaultLoggingLevel");
        }

        private void CommitLogging()
        {
            LoadLogging();
            Module1.SetLoggingLevel(null, (int)mDefaultLoggingLevel);
            foreach (KeyValuePair<string, LoggingLevel> level in mComponentLevels)
            {
                Module1.SetLoggingLevel(level.Key, (int)level.Value);
            }
            Module1.EnableLogging(mLoggingEnabled);
            OnLoggingStartedUpdate(mLoggingEnabled);
        }

        /// <summary>
        /// The engine answers the upload as its callbacks do: uploading, then the result.
        /// </summary>
        private void SendLogFiles()
        {
            OnUploadingLogFile();
            int result;
            bool success = Module1.UploadLogFiles(LoggingDirectory, out result);
            OnLogFileUploadComplete(success, result);
        }
    }
}
