/*
 * Wraps a native container: the base binds item methods first, then this binds the contents-table,
 * hierarchy-table and open-entry methods.
 */
namespace MeltaFen.InteropServices.MAPI
{
	using System;

	internal class MAPIContainerObject : MAPIItemObject, IMAPIContainer
	{
		public MAPIContainerObject(MAPIModule module, int type, IntPtr ptr)
			: base(module, type, ptr)
		{
			this.InitializeContainer();
		}

		public override Type InterfaceType
		{
			get { return typeof(IMAPIContainer); }
		}
	}
}
