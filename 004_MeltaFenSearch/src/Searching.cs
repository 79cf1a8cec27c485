/*
 * Binary searches over a list sorted in ascending order, returning the bounds of the range of
 * items equal to a key.
 */
using System;
using System.Collections.Generic;

namespace MeltaFen.Search {
    class Searching {
        private Searching() {
        }

        /// <summary>
        /// Returns the first index whose item is not less than key. For example, [1,3,3,5] with key
        /// 3 gives 1, and an empty list gives 0.
        /// </summary>
        public static int GetLowerIndex<T>(IList<T> items, T key) 
            where T : IComparable<T> {
            int first = 0;
            int last = items.Count;

            while (first < last) {
                int mid = (first + last) / 2;
                int sign = Math.Sign(items[mid].CompareTo(key));
                if (sign < 0) {
                    first = mid + 1;
                }
                else {
                    last = mid;
                }
            }

            return first;
        }

        /// <summary>
        /// Returns the first index whose item is greater than key; [1,3,3,5] with key 3 gives 3, so
        /// upper minus lower counts the matches.
        /// </summary>
        public static int GetUpperIndex<T>(IList<T> items, T key) 
            where T : IComparable<T> {
            int first = 0;
            int last = items.Count;

            while (first < last) {
                int mid = (first + last) / 2;
                int sign = Math.Sign(items[mid].CompareTo(key));
                if (sign <= 0) {
                    first = mid + 1;
                }
                else {
                    last = mid;
                }
            }

            return first;
        }        
    }
}
