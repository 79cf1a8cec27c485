using System;
using System.Xml.Serialization;

namespace MeltaFen.Search {
    /// <summary>
    /// One key of one field of one document. Only the IDs are written to XML; a loaded entry gets
    /// its Document and Field back when it is added to its <see cref="DocumentIndex{TDocument, TField, TIndexEntry}"/>.
    /// </summary>
    public class DocumentIndexEntry<TDocument, TField, TIndexEntry> : IndexEntry<TIndexEntry>
        where TDocument : Document<TDocument>
        where TField : DocumentField<TField>
        where TIndexEntry : DocumentIndexEntry<TDocument, TField, TIndexEntry> {
        [XmlIgnore]
        public TDocument Document { get; set; }
        string documentID = string.Empty;
        public string DocumentID { get { return documentID; } set { documentID = value; } }
        [XmlIgnore]
        public TField Field { get; set; }
        string fieldID = string.Empty;
        public string FieldID { get { return fieldID; } set { fieldID = value; } }

        /// <summary>
        /// Orders by key, then by document ID, then by field ID. Entries of different documents
        /// that share a key must not compare equal, or a union of two indexes keeps only one of
        /// them.
        /// </summary>
        public override int CompareTo(TIndexEntry other) {
            int result = base.CompareTo(other);
            if (result == 0)
                result = String.Compare(documentID, other.documentID);
            if (result == 0)
                result = String.Compare(fieldID, other.fieldID);
            return result;
        }
    }

    public class ContactDocumentIndexEntry : DocumentIndexEntry<ContactDocument, ContactDocumentField, ContactDocumentIndexEntry> {
    }
}
