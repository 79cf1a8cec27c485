/*
 * Builds a key index over documents. A populator supplies each document's fields and each field's
 * keys, and every key becomes an entry that points back to its document and field both by object
 * and by ID. Entries that arrive with only IDs are resolved against the document list and the
 * document's Fields before they are stored.
 */
using System;
using System.Collections.Generic;

namespace MeltaFen.Search {
    public class DocumentIndex<TDocument, TField, TIndexEntry> : Index<TIndexEntry>
        where TDocument : Document<TDocument>, IDocumentFieldContainer<TField>
        where TField : DocumentField<TField>
        where TIndexEntry : DocumentIndexEntry<TDocument, TField, TIndexEntry>, new() {
        readonly DocumentList<TDocument> documents;
        readonly DocumentIndexPopulator<TDocument, TField> populator;

        internal DocumentList<TDocument> Documents { get { return documents; } }
        internal DocumentIndexPopulator<TDocument, TField> Populator { get { return populator; } }

        public DocumentIndex(DocumentList<TDocument> documents, DocumentIndexPopulator<TDocument, TField> populator) {
            this.documents = documents;
            this.populator = populator;
        }

        /// <summary>
        /// Adds one entry per field and key: two fields yielding three keys and one key give four
        /// entries. A document with no fields adds nothing.
        /// </summary>
        public void Add(TDocument document) {
            foreach (TField field in populator.GetFields(document)) {
                foreach (string key in populator.GetKeys(field)) {
                    var entry = new TIndexEntry();
                    entry.Key = key;
                    entry.Document = document;
                    entry.DocumentID = document.ID;
                    entry.Field = field;
                    entry.FieldID = field.ID;
                    base.Add(entry);
                }
            }
        }

        /// <summary>
        /// The document must be resolved before the field, because the field is searched among that
        /// document's fields. If either lookup fails, InvalidOperationException is thrown before
        /// the entry is stored.
        /// </summary>
        public void Add(TIndexEntry entry) {
            if (entry.Document == null) {
                entry.Document = documents.Search(entry.DocumentID);
                if (entry.Document == null)
                    throw new InvalidOperationException();
            }
            if (entry.Field == null) {
                entry.Field = FindField(entry.Document, entry.FieldID);
                if (entry.Field == null)
                    throw new InvalidOperationException();
            }
            base.Add(entry);
        }

        /// <summary>
        /// Linear scan with ordinal string equality; returns the first match in Fields order, or
        /// null.
        /// </summary>
        static TField FindField(TDocument document, string id) {
            foreach (TField field in document.Fields)
                if (field.ID == id)
                    return field;
            return null;
        }

        IEnumerable<TIndexEntry> GetNonDeleted() {
            foreach (var entry in this)
                if (!entry.Document.Deleted)
                    yield return entry;
        }

        /// <summary>
        /// Passes to Merging.Union only the entries of either index whose document is not marked
        /// Deleted.
        /// </summary>
        public static IEnumerable<TIndexEntry> Union(DocumentIndex<TDocument, TField, TIndexEntry> a, DocumentIndex<TDocument, TField, TIndexEntry> b) {
            return Merging.Union(a.GetNonDeleted(), b.GetNonDeleted());
        }
    }
}
