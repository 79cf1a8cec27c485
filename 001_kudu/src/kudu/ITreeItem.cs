/*
 * Defines the selection, expansion and group flags a tree entry exposes; every bool is marshaled
 * as a one-byte value.
 */
using System.Runtime.InteropServices;

namespace kudu
{
	/// <summary>
	/// ITreeItems
	/// </summary>
	public interface ITreeItem
	{
		bool IsSelected
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		bool IsExpanded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		bool IsEmptyGroup
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// IsGroup has only a getter, unlike the other three flags.
		/// </summary>
		bool IsGroup
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
	}

}
