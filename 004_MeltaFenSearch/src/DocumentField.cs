/*
 * Base for document fields, which carry a string ID (empty by default) and sort by it through
 * String.Compare.
 */
using System;

namespace MeltaFen.Search {
    public class DocumentField<T> : IComparable<T> where T : DocumentField<T>{
        private string id = string.Empty;

        public string ID {
            get { return id; }
            set { id = value; }
        }

        public int CompareTo(T other) {
            return String.Compare(id, other.id);
        }
    }
}
