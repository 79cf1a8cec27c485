/*
 * Read-only IList view that presents each element of another list passed through a converter.
 * Nothing is copied: the indexer, enumeration and Count go straight to the underlying list, so
 * changes to it show through and the converter runs again on every access. Every mutating member
 * throws InvalidOperationException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MeltaFen.Search;

namespace MeltaFen.Search
{
	internal class ProjectionList<S, T> : IList<T>
	{
		private readonly IList<S> domain;
		private readonly Converter<S, T> function;

		public ProjectionList(IList<S> domain, Converter<S, T> function)
		{
			this.domain = domain;
			this.function = function;
		}

		public int IndexOf(T item)
		{
			// Linear scan that converts each element and compares it with Equals, returning -1
			// when none matches.
			for(int pos = 0; pos < Count; ++pos){
				if(this[pos].Equals(item)){
					return pos;
				}
			}
			return -1;
		}

		public void Insert(int index, T item)
		{
			throw new InvalidOperationException();
		}

		public void RemoveAt(int index)
		{
			throw new InvalidOperationException();
		}

		public T this[int index]{
			get { return this.function(this.domain[index]); }
			set { throw new InvalidOperationException(); }
		}

		public void Add(T y)
		{
			throw new InvalidOperationException();
		}

		public void Clear()
		{
			throw new InvalidOperationException();
		}

		public bool Contains(T y)
		{
			return this.IndexOf(y) >= 0;
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			// Copies in enumeration order starting at arrayIndex, so the array needs room for
			// Count items from that position.
			foreach(T item in this){
				array[arrayIndex++] = item;
			}
		}

		public int Count{
			get { return this.domain.Count; }
		}

		public bool IsReadOnly{
			get { return true; }
		}

		public bool Remove(T y)
		{
			throw new InvalidOperationException();
		}

		public IEnumerator<T> GetEnumerator()
		{
			foreach(S item in this.domain){
				yield return this.function(item);
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
