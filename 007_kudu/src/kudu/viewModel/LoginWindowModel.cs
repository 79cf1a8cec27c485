/*
 * Login window view model holding a handle to the native login window, a list of profile ids and a
 * flag for whether the password field is in secure mode. PasswordPlain is a second name for
 * Password, and the nested enums list profile types and login failure reasons. Disposal runs
 * OnDispose, then the base disposal, then the native handle's Dispose, nested so that each later
 * step still runs if an earlier one throws.
 */
namespace kudu.viewModel
{
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Collections.ObjectModel;
	
	
	public partial class LoginWindowModel : AbstractWindowModel
	{
		
		private readonly NativeLoginWindowHandle mNativePtr;
		
		private Collection<uint> mProfileIds;
		
		private bool mIsPassowrdInSecureMode = false;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private void OnFinalize()
		{
		}
		
		public string PasswordPlain
		{
			get
			{
				// Reads and writes go straight through to Password, so both names always show the
				// same value.
				return this.Password;
			}
			set
			{
				this.Password = value;
			}
		}
		
		public bool IsPassowrdInSecureMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.mIsPassowrdInSecureMode;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.mIsPassowrdInSecureMode = value;
				// The string must match the property name exactly, misspelling included, or
				// bindings on IsPassowrdInSecureMode are not refreshed.
				this.NotifyPropertyChanged("IsPassowrdInSecureMode");
			}
		}
		
		public enum ProfileTypesEnum
		{
			
			NoLogin = 0,
			
			Builtin = 1,
			
			Manual = 2,
			
			Local = 3,
			
			Silent = 4,
			
			User_builtin = 5,
			
			User_manual = 6,
			
			Web_phone = 7,
			
			Semi_manual = 8,
			
			/// <summary>
			/// 999 rather than 9, so the values do not form one dense range.
			/// </summary>
			End_of_list = 999,
		}
		
		public enum LoginFailedReasonEnum
		{
			
			NotYetInitialized = 0,
			
			AlreadyInProgress = 1,
			
			IllegalParameters = 2,
			
			ServerUnreachable = 3,
			
			ServerRejected = 4,
			
			ServerError = 5,
			
			AuthenticationError = 6,
			
			ServerRequestedSettingsReset = 7,
			
			ProvisioningDataError = 8,
		}
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if ((disposing == true))
			{
				try
				{
					this.OnDispose();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						this.mNativePtr.Dispose();
					}
				}
			}
			else
			{
				// The finalizer path leaves mNativePtr alone, because it is a managed object that
				// may already have been finalized.
				try
				{
					this.OnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
