using System;
using System.Collections.Generic;

namespace MeltaFen.Search {
    /// <summary>
    /// Documents sorted by ID. Search, Settle and Union rely on that order, so Sort the list after
    /// adding to it.
    /// </summary>
    public class DocumentList<T> : List<T> where T : Document<T> {
        /// <summary>
        /// Returns the document with that ID, or null.
        /// </summary>
        public T Search(string id) {
            int index = Searching.GetLowerIndex(new ProjectionList<T, string>(this, Document<T>.KeyOf), id);
            if (index < Count && this[index].ID == id)
                return this[index];
            return null;
        }

        /// <summary>
        /// Compares this newer list with an older one and marks the copies that are no longer
        /// needed as deleted: a document whose signature is unchanged keeps its older copy, so the
        /// newer one is deleted; a changed document keeps its newer copy, so the older one is
        /// deleted; a document missing from this list is deleted from the older one.
        /// </summary>
        public void Settle(DocumentList<T> older) {
            foreach (MergeResult<T> mr in Merging.Merge<T>(this, older)) {
                switch (mr.Result) {
                    case 0:
                        if (mr.ItemA.Signature == mr.ItemB.Signature)
                            mr.ItemA.Deleted = true;
                        else
                            mr.ItemB.Deleted = true;
                        break;
                    case 1:
                        mr.ItemB.Deleted = true;
                        break;
                }
            }
        }

        IEnumerable<T> GetNonDeleted() {
            foreach (T document in this)
                if (!document.Deleted)
                    yield return document;
        }

        /// <summary>
        /// Merges the documents of both lists that are not deleted, in ID order.
        /// </summary>
        public static IEnumerable<T> Union(DocumentList<T> a, DocumentList<T> b) {
            return Merging.Union(a.GetNonDeleted(), b.GetNonDeleted());
        }
    }

    public class ContactDocumentList : DocumentList<ContactDocument> {
    }
}
