using UnityEngine;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// The start of the game, created by the engine. On Awake it initializes the contexts, creates the
	/// services, loads the player's save and starts the services; it saves the player's data when the
	/// application quits.
	/// </summary>
	public class Game : MonoBehaviour
	{
		public static Game Instance;

		/// <summary>
		/// The friend whose camp the game shows, and that camp; null while no friend's camp is shown.
		/// </summary>
		public GGUserModel friendCampUser;
		public GGFriendCamp friendCamp;

		public GGPlayer player
		{
			get { return SaveData_PlayerData.GetSaveDataObject().player; }
		}

		private void Awake()
		{
			Instance = this;
			ContextInitializer.Initialize();
			Debug.Log("[Game] Contexts initialized");

			GGServices.CreateServices();
			SaveData_PlayerData.Load();

			// The social service listens for the authentication before the backend starts it.
			GGServices.GetSocialFriendsService().Awake();
			GGServices.GetSocialFriendsService().Start();
			GGServices.GetGameBackendService().Start();
		}

		private void OnApplicationQuit()
		{
			GGSaveLoad.SavePlayerData(SaveData_PlayerData.GetSaveDataObject());
		}

		public void LoadFriendCamp(GGUserModel i_user, GGFriendCamp i_camp)
		{
			friendCampUser = i_user;
			friendCamp = i_camp;
			Debug.Log("[Game] Showing the camp of " + i_user.PlayerName);
		}
	}
}
