// Stands in for the MSHTML interop assembly (mshtml): the event object, the selection and the
// text range that the message editor handles. There is no MSHTML engine here, so these are plain
// interfaces that no browser object implements. Only the members the program calls are here.
namespace mshtml
{
    /// <summary>
    /// The event being handled: the key pressed, whether Ctrl was down, and the return value,
    /// which set to false cancels the browser's own handling of the event.
    /// </summary>
    public interface IHTMLEventObj
    {
        int keyCode { get; }

        bool ctrlKey { get; }

        object returnValue { get; set; }
    }

    public interface IHTMLSelectionObject
    {
        /// <summary>
        /// A text range over the selection, an <see cref="IHTMLTxtRange"/> for a text selection.
        /// </summary>
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        /// <summary>
        /// Puts the markup in place of the range's text.
        /// </summary>
        void pasteHTML(string html);

        /// <summary>
        /// Makes the range the document's selection.
        /// </summary>
        void select();

        /// <summary>
        /// Shrinks the range to its start (true) or its end (false).
        /// </summary>
        void collapse(bool Start);
    }
}
