using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// Keeps the player's save data as JSON in the local store.
	/// </summary>
	public static class GGSaveLoad
	{
		private const string PLAYER_DATA_KEY = "save/playerdata";

		public static void SavePlayerData(SaveData_PlayerData i_data)
		{
			GGServices.GetDB().SetString(PLAYER_DATA_KEY, JsonConvert.SerializeObject(i_data), updateRemote: false);
		}

		/// <summary>
		/// The stored save data, or null when there is none.
		/// </summary>
		public static SaveData_PlayerData LoadPlayerData()
		{
			string json = GGServices.GetDB().GetString(PLAYER_DATA_KEY, null);
			return json == null ? null : JsonConvert.DeserializeObject<SaveData_PlayerData>(json);
		}
	}
}
