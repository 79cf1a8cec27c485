using System.Runtime.InteropServices;

namespace kudu
{
	/// <summary>
	/// NewConversationDelegates
	/// </summary>
	public delegate void NewConversationDelegate(Conversation p0,
		[MarshalAs(UnmanagedType.U1)]
		bool p1);
}
