/*
 * Presents a native list of message recipients to bound views as an ObservableCollection. Native
 * change reports reach onCollectionChanged, which raises one Reset notification for each report.
 * ClearItems passes the native pointer to Module1.dagy and skips the base ClearItems, so the
 * managed items stay in place. On disposal the native change handler goes to a FinalizeHelper and
 * the field is cleared.
 */
namespace Client.contacts
{
	using kudu;
	using kudu.viewModel;
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows;
	
	
	[DefaultMember("Item")]
	public class MessageRecipientCollection : ObservableCollection<MessageRecipientModel>, IDisposable
	{
		
		/// <summary>
		/// Native list pointer; ClearItems passes it to Module1.dagy.
		/// </summary>
		private unsafe hft* mCol;
		
		private unsafe std.NativeMessageRecipientChangeHandler* mChangeHandler;
		
		private HashSet<IntPtr> mLocalUpdates;
		
		private readonly FinalizeHelper mFinalizeHelper;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private unsafe void OnFinalize()
		{
			// Shared by the explicit and finalizer paths. Clearing the field afterwards makes a
			// second call pass null instead of posting the same handler twice.
			this.mFinalizeHelper.PostFinalize195(mChangeHandler);
			mChangeHandler = null;
		}
		
		/// <summary>
		/// The native list reports a change: views bound to this list are told to read it again.
		/// </summary>
		internal unsafe void onCollectionChanged(std.MessageRecipientChangeSet* itms)
		{
			// The change set is ignored, so bound views must reload the whole recipient list
			// rather than apply individual changes.
			OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
		}

		protected override unsafe void ClearItems()
		{
			Module1.dagy(mCol);
			// Holds this collection alive until the native call returns, so finalization cannot
			// start while mCol is in use.
			GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if ((disposing == true))
			{
				try
				{
					this.OnDispose();
				}
				finally
				{
					// In a finally block so the helper is disposed even if OnDispose throws.
					this.mFinalizeHelper.Dispose();
				}
			}
			else
			{
				// Finalizer path posts the handler but leaves mFinalizeHelper undisposed.
				this.OnFinalize();
			}
		}
		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
