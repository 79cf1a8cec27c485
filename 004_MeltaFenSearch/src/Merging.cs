/*
 * Implements set operations over sequences already sorted by IComparable, walking both inputs once
 * with two enumerators. Each routine compares the current heads, emits or skips according to its
 * rule, and advances one side or both. Where the operation keeps them, leftover items are drained
 * afterwards. The family overloads fold the two-list versions over a sequence of lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MeltaFen.Search
{
	/// <summary>
	/// Contains functions for merging multiple sorted lists into a single value or sorted list.
	/// </summary>
	/// <remarks>
	/// <strong>Noteworthy:</strong>
	/// <ul>
	/// <li>This class is static.</li>
	/// <li>Inputs must be sorted.</li>
	/// <li>Duplicates are allowed.</li>
	/// </ul>
	/// </remarks>
	internal class Merging
	{
		private Merging()
		{
		}

		public static IEnumerable<MergeResult<T>> Merge<T>(IEnumerable<T> a, IEnumerable<T> b)
			where T : IComparable<T>
		{
			var aec = a.GetEnumerator();
			var bec = b.GetEnumerator();
			bool aece = aec.MoveNext();
			bool bece = bec.MoveNext();
			while(aece && bece){
				// Math.Sign reduces CompareTo's result to -1, 0 or 1, so the switch covers every
				// case. Merging [1,3] with [3,4] yields 1 (A only), 3 (both) and 4 (B only).
				var result = Math.Sign(aec.Current.CompareTo(bec.Current));
				switch(result){
				case -1:
					yield return new MergeResult<T>(aec.Current, -1);
					aece = aec.MoveNext();
					break;
				case 0:
					yield return new MergeResult<T>(aec.Current, bec.Current);
					aece = aec.MoveNext();
					bece = bec.MoveNext();
					break;
				case 1:
					yield return new MergeResult<T>(bec.Current, 1);
					bece = bec.MoveNext();
					break;
				}
			}
			// Once one side runs out, the rest of the other is emitted as one-sided results.
			while(aece){
				yield return new MergeResult<T>(aec.Current, -1);
				aece = aec.MoveNext();
			}
			while(bece){
				yield return new MergeResult<T>(bec.Current, 1);
				bece = bec.MoveNext();
			}
		}

		/// <summary>Returns the difference of sorted lists A and B</summary>
		[Untestable]
		public static IEnumerable<T> Minus<T>(IEnumerable<T> a, IEnumerable<T> b)
			where T : IComparable<T>
		{
			var aec = a.GetEnumerator();
			var bec = b.GetEnumerator();
			var aece = aec.MoveNext();
			var bece = bec.MoveNext();
			while(aece && bece){
				int result = Math.Sign(aec.Current.CompareTo(bec.Current));
				// An equal item is dropped and only A advances, so every copy in A equal to an
				// item in B is removed: [1,2,2,3] minus [2] gives [1,3].
				if(result < 0){
					yield return aec.Current;
				}
				if(result <= 0){
					aece = aec.MoveNext();
				}else{
					bece = bec.MoveNext();
				}
			}
			while(aece){
				yield return aec.Current;
				aece = aec.MoveNext();
			}
		}
		
		/// <summary>
		/// Returns the intersection of sorted list A and B.
		/// </summary>
		[Untestable]
		public static IEnumerable<T> Intersect<T>(IEnumerable<T> a, IEnumerable<T> b)
			where T : IComparable<T>
		{
			var aec = a.GetEnumerator();
			var bec = b.GetEnumerator();
			var aece = aec.MoveNext();
			var bece = bec.MoveNext();
			while(aece && bece){
				int result = Math.Sign(aec.Current.CompareTo(bec.Current));
				// Equal heads are emitted once and both sides advance. The loop ends when either
				// side is exhausted, since nothing after that can match: [1,2,2] with [2,3] gives
				// [2].
				if(result == 0){
					yield return aec.Current;
				}
				if(result <= 0){
					aece = aec.MoveNext();
				}
				if(result >= 0){
					bece = bec.MoveNext();
				}
			}
		}

		/// <summary>Returns the union of two sorted lists</summary>
		public static IEnumerable<T> Union<T>(IEnumerable<T> a, IEnumerable<T> b)
			where T : IComparable<T>
		{
			var aec = a.GetEnumerator();
			var bec = b.GetEnumerator();
			var aece = aec.MoveNext();
			var bece = bec.MoveNext();
			while(aece && bece){
				var result = Math.Sign(aec.Current.CompareTo(bec.Current));
				// Equal heads are emitted once from A and both sides advance, so an item present
				// in both lists appears once: [1,3] and [3,4] give [1,3,4].
				if(result <= 0){
					yield return aec.Current;
					aece = aec.MoveNext();
				}else{
					yield return bec.Current;
				}
				if(result >= 0){
					bece = bec.MoveNext();
				}
			}
			while(aece){
				yield return aec.Current;
				aece = aec.MoveNext();
			}
			while(bece){
				yield return bec.Current;
				bece = bec.MoveNext();
			}
		}

		/// <summary>Removes duplicates from the given sorted list</summary>
		[Untestable]
		public static IEnumerable<T> Compress<T>(IEnumerable<T> items)
			where T : IComparable<T>
		{
			var item = default(T);
			bool isFirst = true;
			foreach(T i in items){
				// Remembers the last emitted item and skips any following item that compares equal
				// to it, so [1,1,2,2,2,3] becomes [1,2,3]. isFirst makes the first item emit
				// regardless of default(T).
				if(isFirst || i.CompareTo(item) != 0){
					yield return item = i;
					isFirst = false;
				}
			}
		}

		/// <summary>Returns the intersection of many sorted lists</summary>
		[Untestable]
		public static IEnumerable<T> Intersect<T>(IEnumerable<IEnumerable<T>> family)
			where T : IComparable<T>
		{
			// Folds the two-list Intersect from left to right into a chain of lazy iterators, so
			// the member lists are read only when the result is enumerated. An empty family gives
			// an empty array.
			IEnumerator<IEnumerable<T>> iter = family.GetEnumerator();
			if(iter.MoveNext()){
				IEnumerable<T> result = iter.Current;
				while(iter.MoveNext()){
					result = Merging.Intersect(result, iter.Current);
				}
				return result;
			}else{
				return new T[]{};
			}
		}

		/// <summary>Returns the union of many sorted lists</summary>
		[Untestable]
		public static IEnumerable<T> Union<S, T>(IEnumerable<IEnumerable<T>> family)
			where T : IComparable<T>
		{
			// Folds the two-list Union from left to right in the same lazy way. An empty family
			// gives an empty array.
			IEnumerator<IEnumerable<T>> iter = family.GetEnumerator();
			if(iter.MoveNext()){
				IEnumerable<T> result = iter.Current;
				while(iter.MoveNext()){
					result = Merging.Union(result, iter.Current);
				}
				return result;
			}else{
				return new T[]{};
			}
		}
	}
}
