/*
 * Pairs a property tag with its value, held as object.
 */
namespace MeltaFen.InteropServices.MAPI
{
	public struct MAPIProperty
	{
		public int Tag { get; set; }
		public object Value { get; set; }
	}
}
