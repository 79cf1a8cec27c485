using System;

namespace MeltaFen.Search {
    /// <summary>
    /// An entry of an <see cref="Index{T}"/>. Entries are ordered by key with the culture-sensitive
    /// comparison, the same one the index's range searches use on its keys.
    /// </summary>
    public class IndexEntry<T> : IComparable<T> where T : IndexEntry<T> {
        string key = string.Empty;
        public string Key { get { return key; } set { key = value; } }

        public virtual int CompareTo(T other) {
            return String.Compare(key, other.key);
        }

        public static string KeyOf(T item) {
            return item.Key;
        }
    }
}
