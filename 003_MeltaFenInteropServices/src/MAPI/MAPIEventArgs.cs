/*
 * Holds the fields of one advise notification. Only internal code sets most of them, but
 * OldEntryID and OldParentEntryID have public setters.
 */
using System;

namespace MeltaFen.InteropServices.MAPI
{
	public class MAPIEventArgs : EventArgs
	{
		internal MAPIEventArgs()
		{
		}

		public int EventType { get; internal set; }
		public int ObjectType { get; internal set; }

		public byte[] EntryID { get; internal set; }
		public byte[] ParentEntryID { get; internal set; }

		public byte[] OldEntryID { get; set; }
		public byte[] OldParentEntryID { get; set; }

		public int[] Tags { get; internal set; }
	}
}
