// Stands in for the MSHTML interop assembly (mshtml): the HTML document of the browser control,
// as the program reads and edits it. There is no MSHTML engine here, so these are plain
// interfaces that no browser object implements; the program reaches them through casts of the
// browser's document, which come out null without the engine. Only the members the program calls
// are here.
namespace mshtml
{
    /// <summary>
    /// The document as the editor and the conversation view use it: its body, its editing mode,
    /// the state of a formatting command and the current selection.
    /// </summary>
    public interface IHTMLDocument2
    {
        IHTMLElement body { get; }

        /// <summary>
        /// "On" makes the whole document editable, "Off" ends that.
        /// </summary>
        string designMode { get; set; }

        IHTMLSelectionObject selection { get; }

        /// <summary>
        /// The current value of a formatting command at the selection, e.g. "Bold" or "FontSize".
        /// </summary>
        object queryCommandValue(string cmdID);
    }

    /// <summary>
    /// The document's dispatch view: the window that holds it and its event handler slots, each
    /// taking an object whose default member is called when the event fires.
    /// </summary>
    public interface DispHTMLDocument
    {
        IHTMLWindow2 parentWindow { get; }

        object onselectionchange { get; set; }

        object onkeydown { get; set; }

        object onkeyup { get; set; }
    }

    /// <summary>
    /// The document object itself, as the advertising window reads its title.
    /// </summary>
    public class HTMLDocumentClass
    {
        public virtual string title { get; set; }
    }

    /// <summary>
    /// The window that holds a document; <c>event</c> is the event being handled.
    /// </summary>
    public interface IHTMLWindow2
    {
        IHTMLEventObj @event { get; }
    }

    public interface IHTMLElement
    {
        string innerHTML { get; set; }
    }
}
