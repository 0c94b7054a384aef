using System.Collections.Generic;

namespace BrataRen.MergeDragons
{
	public static class Globals
	{
		/// <summary>
		/// The base storage of each currency that has one; a credit past it is not kept.
		/// </summary>
		public static readonly Dictionary<CurrencyID, int> CurrencyBaseStorageAmounts = new Dictionary<CurrencyID, int>
		{
			{ CurrencyID.Energy, 100 }
		};
	}
}
