/*
 * Describes a toast by a read-only kind and a settable numeric id. The nested enum is referenced
 * from outside as IToast.TypeEnum.
 */
using System;
using System.Windows;

namespace kudu
{
    public interface IToast
    {
        TypeEnum Type { get; }
        Int32 ToastId { get; set; }
        public enum TypeEnum
        {
            Call,
            IM,
            OnlinePresence, 
            OfflinePresence,
            MediaDevicesChanged,
            AlertList,
            AccountFailed,
            AccountEnabled,
            PushToTalk
        };
        
    }
    
}
