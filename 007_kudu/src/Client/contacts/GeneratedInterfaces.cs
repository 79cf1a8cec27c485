/*
 * Declares three delegates and seventy-four internal interfaces, INativeRefProvider01 through
 * INativeRefProvider74. Each interface has one unsafe GetNativeRef method that takes a pointer to
 * a type from std and returns a pointer to the same type. Every interface names a different
 * pointer type, so one class can implement any number of them side by side as overloads without
 * explicit implementation. Nothing here holds state or sets a call order. What a pointer refers
 * to, and how long it stays valid, is left to the implementers and callers. Every std type used
 * must be unmanaged, since C# allows pointers only to unmanaged types.
 */
using FENTETO.draretix.core;
using System.Runtime.InteropServices;

namespace Client.contacts
{
    /// <summary>
    /// Has no access modifier, so it is internal to the assembly, unlike the two public delegates
    /// below; it receives a CommandHolder and returns nothing.
    /// </summary>
    delegate void PostDelegate(CommandHolder cmd);
    /// <summary>
    /// When native code calls a SearchComparator, the U1 attribute makes the result cross as a
    /// single byte. Without it, the default bool marshalling would use a four-byte value, and a
    /// native caller expecting one byte would read the wrong width.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool SearchComparator(string str1, string str2);
    /// <summary>
    /// Maps an Entity to an object, the same untyped type that IHasViewState.ViewState holds;
    /// because the result is a reference type, the signature permits null.
    /// </summary>
    public delegate object SetViewStateDelegate(Entity entity);
    /// <summary>
    /// The interfaces below differ only in their number and pointer type. The numbers run from 01
    /// to 74 without a gap, so the next free number is 75.
    /// </summary>
    internal interface INativeRefProvider01
    { 
        /// <summary>
        /// The unsafe modifier on the method means the project must compile with unsafe code
        /// enabled, and any caller needs an unsafe context. The parameter and the return share one
        /// type, so the result can be passed on without a cast.
        /// </summary>
        unsafe std.NativeObject01* GetNativeRef(std.NativeObject01* p0); 
    }
    internal interface INativeRefProvider02
    { 
        unsafe std.NativeLoggingHelperResultStorage* GetNativeRef(std.NativeLoggingHelperResultStorage* p0); 
    }
    internal interface INativeRefProvider03
    { 
        unsafe std.NativeMessageConversation* GetNativeRef(std.NativeMessageConversation* p0); 
    }
    internal interface INativeRefProvider04
    { 
        unsafe std.NativeObject04* GetNativeRef(std.NativeObject04* p0); 
    }
    internal interface INativeRefProvider05
    { 
        unsafe std.NativeObject05* GetNativeRef(std.NativeObject05* p0); 
    }
    internal interface INativeRefProvider06
    { 
        unsafe std.NativeMessageRecipientSelection* GetNativeRef(std.NativeMessageRecipientSelection* p0); 
    }
    internal interface INativeRefProvider07
    { 
        unsafe std.NativeMessagesPersistentChatRoom* GetNativeRef(std.NativeMessagesPersistentChatRoom* p0); 
    }
    internal interface INativeRefProvider08
    { 
        unsafe std.NativeObject08* GetNativeRef(std.NativeObject08* p0); 
    }
    internal interface INativeRefProvider09
    { 
        unsafe std.NativeObject09* GetNativeRef(std.NativeObject09* p0); 
    }
    internal interface INativeRefProvider10
    { 
        unsafe std.NativeObject10* GetNativeRef(std.NativeObject10* p0); 
    }
    internal interface INativeRefProvider11
    { 
        /// <summary>
        /// Numbers 11 and 12 take an Outlook account handle and an Outlook account section handle,
        /// two distinct types, so one class can supply both.
        /// </summary>
        unsafe std.NativeOutlookAccountHandle* GetNativeRef(std.NativeOutlookAccountHandle* p0); 
    }
    internal interface INativeRefProvider12
    { 
        unsafe std.NativeOutlookAccountSectionHandle* GetNativeRef(std.NativeOutlookAccountSectionHandle* p0); 
    }
    internal interface INativeRefProvider13
    { 
        unsafe std.NativeObject13* GetNativeRef(std.NativeObject13* p0); 
    }
    internal interface INativeRefProvider14
    { 
        unsafe std.NativeObject14* GetNativeRef(std.NativeObject14* p0); 
    }
    internal interface INativeRefProvider15
    { 
        unsafe std.NativeObject15* GetNativeRef(std.NativeObject15* p0); 
    }
    internal interface INativeRefProvider16
    { 
        unsafe std.NativeObject16* GetNativeRef(std.NativeObject16* p0); 
    }
    internal interface INativeRefProvider17
    { 
        unsafe std.NativeObject17* GetNativeRef(std.NativeObject17* p0); 
    }
    internal interface INativeRefProvider18
    { 
        unsafe std.NativeObject18* GetNativeRef(std.NativeObject18* p0); 
    }
    internal interface INativeRefProvider19
    { 
        unsafe std.NativeObject19* GetNativeRef(std.NativeObject19* p0); 
    }
    internal interface INativeRefProvider20
    { 
        unsafe std.NativeObject20* GetNativeRef(std.NativeObject20* p0); 
    }
    internal interface INativeRefProvider21
    { 
        unsafe std.NativeObject21* GetNativeRef(std.NativeObject21* p0); 
    }
    internal interface INativeRefProvider22
    { 
        unsafe std.NativeObject22* GetNativeRef(std.NativeObject22* p0); 
    }
    internal interface INativeRefProvider23
    { 
        unsafe std.NativeObject23* GetNativeRef(std.NativeObject23* p0); 
    }
    internal interface INativeRefProvider24
    { 
        unsafe std.NativeObject24* GetNativeRef(std.NativeObject24* p0); 
    }
    internal interface INativeRefProvider25
    { 
        unsafe std.NativeObject25* GetNativeRef(std.NativeObject25* p0); 
    }
    internal interface INativeRefProvider26
    { 
        unsafe std.NativeObject26* GetNativeRef(std.NativeObject26* p0); 
    }
    internal interface INativeRefProvider27
    { 
        unsafe std.NativeObject27* GetNativeRef(std.NativeObject27* p0); 
    }
    internal interface INativeRefProvider28
    { 
        unsafe std.NativeObject28* GetNativeRef(std.NativeObject28* p0); 
    }
    internal interface INativeRefProvider29
    { 
        /// <summary>
        /// Numbers 29 to 31 take SharedPtr types rather than plain NativeObject types. Whether the
        /// returned pointer is the argument itself or a different one is decided by the
        /// implementer.
        /// </summary>
        unsafe std.PttChannelSharedPtr* GetNativeRef(std.PttChannelSharedPtr* p0); 
    }
    internal interface INativeRefProvider30
    { 
        unsafe std.PttChannelsSharedPtr* GetNativeRef(std.PttChannelsSharedPtr* p0); 
    }
    internal interface INativeRefProvider31
    { 
        unsafe std.RecordingItemSharedPtr* GetNativeRef(std.RecordingItemSharedPtr* p0); 
    }
    internal interface INativeRefProvider32
    { 
        unsafe std.NativeObject32* GetNativeRef(std.NativeObject32* p0); 
    }
    internal interface INativeRefProvider33
    { 
        unsafe std.NativeObject33* GetNativeRef(std.NativeObject33* p0); 
    }
    internal interface INativeRefProvider34
    { 
        unsafe std.NativeObject34* GetNativeRef(std.NativeObject34* p0); 
    }
    internal interface INativeRefProvider35
    { 
        unsafe std.NativeObject35* GetNativeRef(std.NativeObject35* p0); 
    }
    internal interface INativeRefProvider36
    { 
        unsafe std.NativeObject36* GetNativeRef(std.NativeObject36* p0); 
    }
    internal interface INativeRefProvider37
    { 
        unsafe std.ScreenShareNativeValue* GetNativeRef(std.ScreenShareNativeValue* p0); 
    }
    internal interface INativeRefProvider38
    { 
        unsafe std.NativeObject38* GetNativeRef(std.NativeObject38* p0); 
    }
    internal interface INativeRefProvider39
    { 
        unsafe std.NativeObject39* GetNativeRef(std.NativeObject39* p0); 
    }
    internal interface INativeRefProvider40
    { 
        unsafe std.NativeObject40* GetNativeRef(std.NativeObject40* p0); 
    }
    internal interface INativeRefProvider41
    { 
        unsafe std.NativeObject41* GetNativeRef(std.NativeObject41* p0); 
    }
    internal interface INativeRefProvider42
    { 
        unsafe std.NativeObject42* GetNativeRef(std.NativeObject42* p0); 
    }
    internal interface INativeRefProvider43
    { 
        unsafe std.NativeObject43* GetNativeRef(std.NativeObject43* p0); 
    }
    /// <summary>
    /// Numbers 44 to 50 take a SIP account handle and six SIP section handles, so one object may
    /// implement all seven together.
    /// </summary>
    internal interface INativeRefProvider44
    { 
        unsafe std.NativeSipAccountHandle* GetNativeRef(std.NativeSipAccountHandle* p0); 
    }
    internal interface INativeRefProvider45
    { 
        unsafe std.NativeSipAccountSectionHandle* GetNativeRef(std.NativeSipAccountSectionHandle* p0); 
    }
    internal interface INativeRefProvider46
    { 
        unsafe std.NativeSipAdvancedSectionHandle* GetNativeRef(std.NativeSipAdvancedSectionHandle* p0); 
    }
    internal interface INativeRefProvider47
    { 
        unsafe std.NativeSipPresenceSectionHandle* GetNativeRef(std.NativeSipPresenceSectionHandle* p0); 
    }
    internal interface INativeRefProvider48
    { 
        unsafe std.NativeSipTopologySectionHandle* GetNativeRef(std.NativeSipTopologySectionHandle* p0); 
    }
    internal interface INativeRefProvider49
    { 
        unsafe std.NativeSipTransportSectionHandle* GetNativeRef(std.NativeSipTransportSectionHandle* p0); 
    }
    internal interface INativeRefProvider50
    { 
        unsafe std.NativeSipVoicemailSectionHandle* GetNativeRef(std.NativeSipVoicemailSectionHandle* p0); 
    }
    internal interface INativeRefProvider51
    { 
        unsafe std.NativeObject51* GetNativeRef(std.NativeObject51* p0); 
    }
    internal interface INativeRefProvider52
    { 
        unsafe std.NativeObject52* GetNativeRef(std.NativeObject52* p0); 
    }
    internal interface INativeRefProvider53
    { 
        /// <summary>
        /// SpaceItemSharedPtr is the fourth SharedPtr type, alongside numbers 29 to 31.
        /// </summary>
        unsafe std.SpaceItemSharedPtr* GetNativeRef(std.SpaceItemSharedPtr* p0); 
    }
    internal interface INativeRefProvider54
    { 
        unsafe std.NativeObject54* GetNativeRef(std.NativeObject54* p0); 
    }
    internal interface INativeRefProvider55
    { 
        unsafe std.NativeObject55* GetNativeRef(std.NativeObject55* p0); 
    }
    internal interface INativeRefProvider56
    { 
        unsafe std.NativeObject56* GetNativeRef(std.NativeObject56* p0); 
    }
    internal interface INativeRefProvider57
    { 
        unsafe std.NativeObject57* GetNativeRef(std.NativeObject57* p0); 
    }
    internal interface INativeRefProvider58
    { 
        unsafe std.NativeObject58* GetNativeRef(std.NativeObject58* p0); 
    }
    internal interface INativeRefProvider59
    { 
        unsafe std.NativeObject59* GetNativeRef(std.NativeObject59* p0); 
    }
    internal interface INativeRefProvider60
    { 
        unsafe std.NativeObject60* GetNativeRef(std.NativeObject60* p0); 
    }
    internal interface INativeRefProvider61
    { 
        unsafe std.NativeObject61* GetNativeRef(std.NativeObject61* p0); 
    }
    internal interface INativeRefProvider62
    { 
        unsafe std.NativeObject62* GetNativeRef(std.NativeObject62* p0); 
    }
    internal interface INativeRefProvider63
    { 
        unsafe std.NativeObject63* GetNativeRef(std.NativeObject63* p0); 
    }
    internal interface INativeRefProvider64
    { 
        unsafe std.NativeObject64* GetNativeRef(std.NativeObject64* p0); 
    }
    internal interface INativeRefProvider65
    { 
        unsafe std.NativeObject65* GetNativeRef(std.NativeObject65* p0); 
    }
    internal interface INativeRefProvider66
    { 
        unsafe std.NativeObject66* GetNativeRef(std.NativeObject66* p0); 
    }
    internal interface INativeRefProvider67
    { 
        unsafe std.NativeObject67* GetNativeRef(std.NativeObject67* p0); 
    }
    internal interface INativeRefProvider68
    { 
        unsafe std.NativeObject68* GetNativeRef(std.NativeObject68* p0); 
    }
    internal interface INativeRefProvider69
    { 
        unsafe std.NativeObject69* GetNativeRef(std.NativeObject69* p0); 
    }
    internal interface INativeRefProvider70
    { 
        unsafe std.NativeObject70* GetNativeRef(std.NativeObject70* p0); 
    }
    internal interface INativeRefProvider71
    { 
        unsafe std.NativeObject71* GetNativeRef(std.NativeObject71* p0); 
    }
    internal interface INativeRefProvider72
    { 
        unsafe std.NativeObject72* GetNativeRef(std.NativeObject72* p0); 
    }
    internal interface INativeRefProvider73
    { 
        unsafe std.NativeObject73* GetNativeRef(std.NativeObject73* p0); 
    }
    internal interface INativeRefProvider74
    { 
        /// <summary>
        /// The garbage collector does not track a pointer returned by any of these methods, so
        /// nothing managed here keeps its target alive.
        /// </summary>
        unsafe std.NativeObject74* GetNativeRef(std.NativeObject74* p0); 
    }
}
