// Stands in for the native half of the bridge: the engine functions behind the accounts, calls,
// contacts, diagnostics, directory, file transfer, USB devices and IM sessions that the WPF
// program's bridge members call. The engine keeps plain in-memory state and does no networking.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// An account the engine holds: its protocol and whether it is enabled.
    /// </summary>
    private sealed class EngineAccount
    {
        internal int Protocol;
        internal bool Enabled;
    }

    /// <summary>
    /// The engine's accounts, by native account.
    /// </summary>
    private static readonly Dictionary<IntPtr, EngineAccount> engineAccounts = new Dictionary<IntPtr, EngineAccount>();

    /// <summary>
    /// Makes a disabled account of the given protocol; the account's holder frees the block.
    /// </summary>
    internal static unsafe blq* CreateAccount(int protocol)
    {
        blq* account = (blq*)Marshal.AllocHGlobal(sizeof(blq));
        EngineAccount state = new EngineAccount();
        state.Protocol = protocol;
        lock (engineAccounts)
        {
            engineAccounts[(IntPtr)account] = state;
        }
        return account;
    }

    internal static unsafe void RemoveAccount(void* account)
    {
        lock (engineAccounts)
        {
            engineAccounts.Remove((IntPtr)account);
        }
    }

    /// <summary>
    /// Enables or disables an account and answers with its status: 1 (enabled) or 3 (disabled),
    /// or 4 (failed) with cause 1 (invalid settings) for an account the engine does not hold.
    /// </summary>
    internal static unsafe int EnableAccount(void* account, bool enable, out int failureType, out uint failureCode)
    {
        failureType = 0;
        failureCode = 0u;
        lock (engineAccounts)
        {
            EngineAccount state;
            if (!engineAccounts.TryGetValue((IntPtr)account, out state))
            {
                failureType = 1;
                return 4;
            }
            state.Enabled = enable;
            return enable ? 1 : 3;
        }
    }
}
