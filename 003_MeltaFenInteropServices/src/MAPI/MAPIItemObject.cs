/*
 * Wraps a native item, binding its error, property and name-to-ID methods after the base
 * constructor adds the object to the module's arena.
 */
namespace MeltaFen.InteropServices.MAPI
{
	using System;

	internal class MAPIItemObject : MAPIObject, IMAPIItem
    {
		public MAPIItemObject(MAPIModule module, int type, IntPtr ptr)
			: base(module, type, ptr)
		{
			this.InitializeItem();
		}

		public override Type InterfaceType
		{
			get { return typeof(IMAPIItem); }
		}
    }
}
