using System;

namespace MeltaFen.Search {
    /// <summary>
    /// A found document with its score.
    /// </summary>
    public class DocumentMatch {
        public double Score { get; set; }
    }

    /// <summary>
    /// Matches are ordered by their document, so the results of several queries can be merged by
    /// document.
    /// </summary>
    public class DocumentMatch<TDocument, TMatch> : DocumentMatch, IComparable<TMatch>
        where TDocument : Document<TDocument>
        where TMatch : DocumentMatch<TDocument, TMatch> {
        public TDocument Document { get; set; }

        public int CompareTo(TMatch other) {
            return Document.CompareTo(other.Document);
        }
    }

    public class ContactDocumentMatch : DocumentMatch<ContactDocument, ContactDocumentMatch> {
        /// <summary>
        /// The value of the contact's first name field, which for an Outlook contact is its display
        /// name; empty when it has no name.
        /// </summary>
        public string Name {
            get {
                if (Document.Names.Count > 0)
                    return Document.Names[0].OriginalValue;
                return string.Empty;
            }
        }
    }
}
