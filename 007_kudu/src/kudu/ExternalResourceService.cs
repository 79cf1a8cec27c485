/*
 * Wraps a native state pointer and a managed resource holder behind IDisposable, and raises an
 * event carrying a string. Explicit disposal releases the native state, then disposes the finalize
 * helper and the resource holder, with nested finally blocks so each later step still runs if an
 * earlier one throws; the non-disposing path only releases native state.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace kudu
{
	public class ExternalResourceService : IDisposable
	{
		
		public delegate void AuthServURIReadyDelegate(string p0);
		
		private AuthServURIReadyDelegate authServURIReady;
		
		/// <summary>
		/// Add and remove are synchronized on the instance, so concurrent subscriptions cannot lose
		/// a handler.
		/// </summary>
		public event AuthServURIReadyDelegate AuthServURIReady
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				authServURIReady = (AuthServURIReadyDelegate)System.Delegate.Combine(authServURIReady, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				authServURIReady = (AuthServURIReadyDelegate)System.Delegate.Remove(authServURIReady, value);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AuthServURIReady(string value0)
		{
			// The local copy keeps a handler that unsubscribes after the null check from causing a
			// null call.
			AuthServURIReadyDelegate handler = authServURIReady;
			if (handler != null)
			{
				handler.Invoke(value0);
			}
			return;
		}
		
		private readonly ExternalResourceServiceNativeHolder resource;
		
		private NativeCallback nativeCallback;
		
		private unsafe cl* nativeState;
		
		private readonly FinalizeHelper finalizeHelper;
		
		private void Cleanup()
		{
			this.ReleaseNative();
		}
		
		private unsafe void ReleaseNative()
		{
			this.finalizeHelper.PostFinalize325(this.nativeState);
			// Clearing the pointer means a repeated release passes null instead of the same
			// pointer again.
			this.nativeState = null;
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool io0)
		{
			if (io0)
			{
				try
				{
					this.Cleanup();
				}
				finally
				{
					try
					{
						((IDisposable)this.finalizeHelper).Dispose();
					}
					finally
					{
						((IDisposable)resource).Dispose();
					}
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
			// Cleanup has already run, so finalization is suppressed.
			GC.SuppressFinalize(this);
			return;
		}
		
		internal unsafe delegate void NativeCallback(css* p0);
	}
}
