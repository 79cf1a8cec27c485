using System.Reflection;

namespace kudu
{
	/// <summary>
	/// AssLoaderManagedDelegates
	/// </summary>
	public delegate Assembly AssLoaderManagedDelegate(string assname);
}
