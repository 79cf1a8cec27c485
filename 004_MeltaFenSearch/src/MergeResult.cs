/*
 * Holds one step of a two-way sorted merge. Result is negative when the item came only from the
 * first list, positive when it came only from the second, and zero when both lists had an equal
 * item. ItemA and ItemB throw InvalidOperationException when asked for a side the item did not
 * come from. The single-item constructor stores the item in both fields.
 */
using System;

namespace MeltaFen.Search
{
	internal struct MergeResult<T>
	{
		private readonly T itemA;
		private readonly T itemB;
		private readonly int result;

		public MergeResult(T item, int result)
		{
			this.itemB = this.itemA = item;
			this.result = result;
		}

		public MergeResult(T itemA, T itemB)
		{
			this.itemB = itemB;
			this.itemA = itemA;
			this.result = 0;
		}

		public T ItemA{
			get {
				if(this.result <= 0){
					return this.itemA;
				}else{
					throw new InvalidOperationException();
				}
			}
		}

		public T ItemB{
			get {
				if(this.result >= 0){
					return this.itemB;
				}else{
					throw new InvalidOperationException();
				}
			}
		}

		public int Result{
			get { return this.result; }
		}
	}
}
