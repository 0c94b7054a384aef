using System.Collections.Generic;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// The player's save data: the currency balances and the GGPlayer.
	/// </summary>
	public class SaveData_PlayerData
	{
		public Dictionary<CurrencyID, int> balances = new Dictionary<CurrencyID, int>();
		public GGPlayer player = new GGPlayer();

		private static SaveData_PlayerData current;

		public static SaveData_PlayerData GetSaveDataObject()
		{
			return current;
		}

		/// <summary>
		/// Loads the stored save, or begins a new one when there is none.
		/// </summary>
		public static void Load()
		{
			current = GGSaveLoad.LoadPlayerData() ?? new SaveData_PlayerData();
		}
	}
}
