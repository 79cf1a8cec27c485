/*
 * Defers sorting a sequence until it is first enumerated, then reuses the sorted copy.
 */
using System.Collections;
using System.Collections.Generic;

namespace MeltaFen.Search {
    class SortingWrapper<T> : IEnumerable<T> {
        private readonly IEnumerable<T> items;
        private List<T> sortedItems;

        public SortingWrapper(IEnumerable<T> items) {
            this.items = items;
        }

        #region IEnumerable<T> Members

        /// <summary>
        /// The copy is made only once, so later changes to the source are not seen; items must be
        /// comparable by the default comparer.
        /// </summary>
        public IEnumerator<T> GetEnumerator() {
            if (sortedItems == null) {
                sortedItems = new List<T>(items);
                sortedItems.Sort();
            }

            return sortedItems.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        #endregion
    }
}
