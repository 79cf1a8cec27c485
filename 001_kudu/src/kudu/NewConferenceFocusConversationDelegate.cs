using System.Runtime.InteropServices;

namespace kudu
{
	/// <summary>
	/// NewConferenceFocusConversationDelegates
	/// </summary>
	public delegate void NewConferenceFocusConversationDelegate(Conversation p0, 
		[MarshalAs(UnmanagedType.U1)]
		bool p1);
}
