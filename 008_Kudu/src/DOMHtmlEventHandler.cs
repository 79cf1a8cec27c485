/*
 * Turns an MSHTML COM event callback into a call to the Handler delegate, passing the window's
 * current event object.
 */
using System.Runtime.InteropServices;

using mshtml;

namespace Kudu
{
    public delegate void DOMHtmlEvent(IHTMLEventObj e);

    [ComVisible(true)]
    public class DOMHtmlEventHandler
    {
        public DOMHtmlEvent Handler;
        private DispHTMLDocument Document;

        public DOMHtmlEventHandler(DispHTMLDocument doc)
        {
            Document = doc;
        }

        /// <summary>
        /// DispId 0 makes Call the default dispatch member, which COM invokes on this object;
        /// Handler must be set beforehand.
        /// </summary>
        [DispId(0)]
        public void Call()
        {
            Handler(Document.parentWindow.@event);
        }

    }
}
