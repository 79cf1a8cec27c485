using System;

namespace kudu
{
	/// <summary>
	/// IFavoriteItems
	/// </summary>
	public interface IFavoriteItem
	{
		/// <summary>
		/// Type
		/// </summary>
		public enum TypeEnum
		{
			/// <summary>
			/// Address
			/// </summary>
			Address = 1,
			
			/// <summary>
			/// Contact
			/// </summary>
			Contact = 0
		}

		/// <summary>
		/// Type
		/// </summary>
		TypeEnum Type { get; }
	}

}
