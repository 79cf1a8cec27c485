/*
 * A list of index entries with a Keys view projected through IndexEntry<T>.KeyOf. Its range
 * queries yield the positions between Searching's lower and upper index for a key or a prefix.
 */
using System;
using System.Collections.Generic;

namespace MeltaFen.Search {
    public class Index<T> : List<T> where T : IndexEntry<T> {
        readonly ProjectionList<T, string> keys;
        public IList<string> Keys { get { return keys; } }

        public Index() {
            keys = new ProjectionList<T, string>(this, IndexEntry<T>.KeyOf);
        }

        /// <summary>
        /// Yields entries from start up to, but not including, end.
        /// </summary>
        public IEnumerable<T> GetKeyRange(string key) {
            int start = Searching.GetLowerIndex(keys, key);
            int end = Searching.GetUpperIndex(keys, key);
            while (start < end)
                yield return this[start++];
        }
        static string Truncate(string str, int maxLength) {
            if (str.Length > maxLength)
                return str.Substring(0, maxLength);
            return str;
        }
        /// <summary>
        /// Keys are cut to the prefix length before the same search: for prefix "jo", the key
        /// "john" compares as "jo" and the key "j" stays "j".
        /// </summary>
        public IEnumerable<T> GetPrefixRange(string prefix) {
            string Truncate(T item) => Index<T>.Truncate(item.Key, prefix.Length);
            var keys = new ProjectionList<T, string>(this, Truncate);

            int start = Searching.GetLowerIndex(keys, prefix);
            int end = Searching.GetUpperIndex(keys, prefix);
            while (start < end)
                yield return this[start++];
        }
    }
}
