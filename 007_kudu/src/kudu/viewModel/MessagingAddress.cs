/*
 * MessagingAddress is a recipient address with two flags, set once in its constructor and
 * read-only afterwards. MessagingHelper's static methods start IM or SMS conversations. The
 * shorter overloads supply an empty message or wrap a single address in a collection. Every path
 * ends in Module1.CreateMessagingConversation, called with false for IM and true for SMS, followed
 * by Module1.damm with the returned conversation id. The remaining methods return the results of
 * native availability checks.
 */
namespace kudu.viewModel
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	
	
	public class MessagingAddress
	{
		
		private string mAddress;
		
		private bool mIsJid = false;
		
		private bool mIsSfb = false;
		
		/// <summary>
		/// No checks are made: a null address is stored as given.
		/// </summary>
		public MessagingAddress(string a, [MarshalAs(UnmanagedType.U1)] bool jid, [MarshalAs(UnmanagedType.U1)] bool sfb)
		{
			this.mAddress = a;
			this.mIsJid = jid;
			this.mIsSfb = sfb;
		}
		
		public string Address
		{
			get
			{
				return this.mAddress;
			}
		}
		
		public bool IsJid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.mIsJid;
			}
		}
		
		public bool IsSfb
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.mIsSfb;
			}
		}
	}
	
	public partial class MessagingHelper
	{
		
		public static void ShowMessages()
		{
			Module1.damu();
		}
		
		public static void CreateImConversation(System.Collections.ObjectModel.Collection<MessagingAddress> address)
		{
			// Supplies an empty message string to the two-argument overload.
			MessagingHelper.CreateImConversation(address, "");
		}
		
		public static void CreateImConversation(string address, [MarshalAs(UnmanagedType.U1)] bool isJid, [MarshalAs(UnmanagedType.U1)] bool isSfb)
		{
			MessagingHelper.CreateImConversation(address, isJid, isSfb, "");
		}
		
		public static void CreateSmsConversation(System.Collections.ObjectModel.Collection<string> addresses)
		{
			MessagingHelper.CreateSmsConversation(addresses, "");
		}
		
		public static void CreateSmsConversation(string address)
		{
			MessagingHelper.CreateSmsConversation(address, "");
		}
		
		/// <summary>
		/// Starts a conversation with the recipients, message as its first text, and shows it.
		/// </summary>
		public static void CreateImConversation(System.Collections.ObjectModel.Collection<MessagingAddress> address, string message)
		{
			// The returned id goes to Module1.damm, the same call that TrySelectConversation
			// makes.
			long conversationId = Module1.CreateMessagingConversation(false, address, message);
			Module1.damm(conversationId);
		}
		
		public static void CreateImConversation(string address, [MarshalAs(UnmanagedType.U1)] bool isJid, [MarshalAs(UnmanagedType.U1)] bool isSfb, string message)
		{
			System.Collections.ObjectModel.Collection<MessagingAddress> recipients = new System.Collections.ObjectModel.Collection<MessagingAddress>();
			// A one-element list, so single-address callers and list callers share one path.
			recipients.Add(new MessagingAddress(address, isJid, isSfb));
			MessagingHelper.CreateImConversation(recipients, message);
		}
		
		public static void CreateSmsConversation(System.Collections.ObjectModel.Collection<string> addresses, string message)
		{
			System.Collections.ObjectModel.Collection<MessagingAddress> recipients = new System.Collections.ObjectModel.Collection<MessagingAddress>();
			// Each SMS address becomes a MessagingAddress with both flags false. An empty
			// collection is passed on as an empty recipient list.
			foreach (string address in addresses)
			{
				recipients.Add(new MessagingAddress(address, false, false));
			}
			long conversationId = Module1.CreateMessagingConversation(true, recipients, message);
			Module1.damm(conversationId);
		}
		
		public static void CreateSmsConversation(string address, string message)
		{
			System.Collections.ObjectModel.Collection<string> addresses = new System.Collections.ObjectModel.Collection<string>();
			addresses.Add(address);
			MessagingHelper.CreateSmsConversation(addresses, message);
		}
		
		public static void TrySelectConversation(System.ValueType conversationId)
		{
			// Unboxing needs the boxed value to be exactly a long. A boxed int 5 throws
			// InvalidCastException, while a boxed 5L reaches damm as 5.
			Module1.damm(((long)(conversationId)));
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsImAvailable()
		{
			return Module1.damg();
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsSmsAvailable()
		{
			return Module1.damf();
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsGroupChatAvailable()
		{
			return Module1.dame();
		}
	}
}
