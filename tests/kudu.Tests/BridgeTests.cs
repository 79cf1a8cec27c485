/*
 * Checks the managed bridge: how the ICommand side of Command<T> and BasicCommand passes arguments
 * to their typed methods, and how a native settings change reaches SettingsService through a
 * GCHandle stored in unmanaged memory.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Xunit;

namespace kudu.Tests
{
    public class BridgeTests
    {
        /// <summary>
        /// Records each number it is asked to dial and refuses an empty one.
        /// </summary>
        sealed class Dial : Command<string>
        {
            public readonly List<string> Dialled = new List<string>();
            public override void Execute(string number) { Dialled.Add(number); }
            public override bool CanExecute(string number) { return number != ""; }
        }

        sealed class Retry : BasicCommand
        {
            public int Runs;
            public override void Execute() { Runs++; }
            public override bool CanExecute() { return true; }
        }

        [Fact]
        public void CommandsHandOnlyTheirOwnArgumentTypeToTheTypedMethods()
        {
            var dial = new Dial();
            ICommand command = dial;

            command.Execute("100");
            // A null argument never reaches the typed Execute, while an argument of the wrong type
            // throws instead of being skipped.
            command.Execute(null);
            Assert.Equal(new[] { "100" }, dial.Dialled);
            Assert.Throws<InvalidCastException>(() => command.Execute(100));

            Assert.True(command.CanExecute("100"));
            Assert.False(command.CanExecute(""));
            Assert.False(command.CanExecute(100));
            // null is allowed, while an argument of another type gives false rather than throwing
            // as Execute does.
            Assert.True(command.CanExecute(null));

            var retry = new Retry();
            ((ICommand)retry).Execute("anything");
            Assert.Equal(1, retry.Runs);
            Assert.True(((ICommand)retry).CanExecute(null));
        }

        // The engine's settings event handler holds a gcroot of the managed service 12 bytes in;
        // the engine calls RaiseSettingsChanged with the handler and the source of the change.
        [Fact]
        public unsafe void NativeSettingsChangeReachesTheServiceThroughItsGcRoot()
        {
            var service = new SettingsService();
            var raised = new List<string>();
            service.SdkSettingsChanged += () => raised.Add("sdk");
            service.JamSettingsChanged += () => raised.Add("jam");
            service.UiSettingsChanged += () => raised.Add("ui");
            // Only the pointer slot at offset 12 is written; the bytes before it stay
            // uninitialized.
            IntPtr memory = Marshal.AllocHGlobal(12 + IntPtr.Size);
            GCHandle root = GCHandle.Alloc(service);
            try
            {
                *(IntPtr*)((byte*)memory + 12) = GCHandle.ToIntPtr(root);
                var handler = (kudu.NativeSettingsEventHandler*)memory;

                Module1.RaiseSettingsChanged(handler, NativeInterop.SettingSourceEnum.SSE_Jam);
                Module1.RaiseSettingsChanged(handler, NativeInterop.SettingSourceEnum.SSE_Ui);
                Module1.RaiseSettingsChanged(handler, NativeInterop.SettingSourceEnum.SSE_Sdk);
                // A source outside the three named ones raises no event.
                Module1.RaiseSettingsChanged(handler, (NativeInterop.SettingSourceEnum)7);
                Assert.Equal(new[] { "jam", "ui", "sdk" }, raised);

                // With the handle's target cleared, the engine's call finds no service and raises
                // nothing, without throwing.
                root.Target = null;
                Module1.RaiseSettingsChanged(handler, NativeInterop.SettingSourceEnum.SSE_Sdk);
                Assert.Equal(3, raised.Count);
            }
            finally
            {
                // The finally block frees the handle and then the memory even when an assertion
                // fails.
                root.Free();
                Marshal.FreeHGlobal(memory);
            }
        }
    }
}
