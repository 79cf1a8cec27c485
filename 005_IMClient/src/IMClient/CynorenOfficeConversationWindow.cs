/*
 * Stands in for an Office conversation window as a COM-visible object. Its two events accept
 * handlers and discard them. Every property and method throws NotImplementedException, so any
 * caller that asks for the conversation, position, size, docking state or handle, or tries to
 * move, dock or close the window, gets that exception.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Uc;

namespace IMClient
{
    [ComVisibleAttribute(true)]
    public class CynorenOfficeConversationWindow : ConversationWindow, IConversationWindow, _IConversationWindowEvents_Event
    {
        public Conversation Conversation
        {
            get { throw new NotImplementedException(); }
        }
        public int Height
        {
            get { throw new NotImplementedException(); }
        }
        public bool IsDocked
        {
            get { throw new NotImplementedException(); }
        }
        public bool IsFullScreen
        {
            get { throw new NotImplementedException(); }
        }
        public int Left
        {
            get { throw new NotImplementedException(); }
        }
        public long ParentWindow
        {
            get { throw new NotImplementedException(); }
        }
        public int Top
        {
            get { throw new NotImplementedException(); }
        }
        public int Width
        {
            get { throw new NotImplementedException(); }
        }
        public long Handle
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// The empty accessors accept subscriptions without storing them, so OnNeedsAttention and
        /// OnNeedsSizeChange never reach a handler.
        /// </summary>
        public event _IConversationWindowEvents_OnNeedsAttentionEventHandler OnNeedsAttention
        {
            add { }
            remove { }
        }
        public event _IConversationWindowEvents_OnNeedsSizeChangeEventHandler OnNeedsSizeChange
        {
            add { }
            remove { }
        }

        public void Close()
        {
            throw new NotImplementedException();
        }
        public void CloseExtensibilityWindow(string _applicationId)
        {
            throw new NotImplementedException();
        }
        public void Dock(long _parentHWND)
        {
            throw new NotImplementedException();
        }
        public void FlashExtensibilityWindow(string _applicationId, bool _flash = true)
        {
            throw new NotImplementedException();
        }
        public void Move(int _left, int _top)
        {
            throw new NotImplementedException();
        }
        public void MoveAndResize(int _left, int _top, int _width, int _height)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Throws before it builds an AsynchronousOperation, so the callback and state are never
        /// used.
        /// </summary>
        public AsynchronousOperation OpenExtensibilityWindow(string _applicationId, [IUnknownConstant] object _callback, object _state)
        {
            throw new NotImplementedException();
        }
        public void Resize(int _width, int _height)
        {
            throw new NotImplementedException();
        }
        public void Undock()
        {
            throw new NotImplementedException();
        }
    }
}
