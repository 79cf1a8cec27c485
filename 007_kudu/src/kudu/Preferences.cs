/*
 * Owns a native preferences service and a block of device settings that is opened on construction
 * and closed on explicit disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace kudu
{
    public partial class Preferences : IDisposable
    {
        private readonly PreferencesNativeHolder nativePreferences;
        private SettingBlock settings;
        internal unsafe Preferences()
        {
            this.nativePreferences = NativeObjectHolder.Hold<PreferencesNativeHolder>(Module1.CreateService());
            this.settings = new SettingBlock();
            // The settings are opened right after the block is made, and Cleanup closes that same
            // block.
            Module1.OpenDeviceSettings(this.settings);
        }
        /// <summary>
        /// Only the disposing path closes the settings and disposes the holder. The finalizer path
        /// calls ReleaseNative, which does nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Cleanup();
                }
                finally
                {
                    ((IDisposable)this.nativePreferences).Dispose();
                }
            }
            else
            {
                this.ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Cleanup()
        {
            Module1.CloseDeviceSettings(this.settings);
            this.ReleaseNative();
        }
        private void ReleaseNative()
        {
        }
    }
}
