/*
 * A static holder for the game's five services: CreateServices builds them in one fixed order, and
 * the getters return the stored instances, which are null until then. The order matters because
 * CRMService and GameBackendService read their contexts while they are built.
 */
using BrataRen.Framework.Services.CRMService;
using BrataRen.Framework.Services.GameBackend;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// The game's services, created by the start.
	/// </summary>
	public static class GGServices
	{
		private static GGLocalDB db;
		private static GGTimerService timerService;
		private static GGSocialFriendsService socialFriendsService;
		private static CRMService crmService;
		private static GameBackendService gameBackendService;

		/// <summary>
		/// Creates the services; the contexts must be initialized first.
		/// </summary>
		public static void CreateServices()
		{
			db = new GGLocalDB();
			timerService = new GGTimerService();
			socialFriendsService = new GGSocialFriendsService();
			crmService = new CRMService();
			// Built last, because its Start relies on the DB and the timer service made above.
			gameBackendService = new GameBackendService();
		}

		public static GGLocalDB GetDB()
		{
			return db;
		}

		public static GGTimerService GetTimerService()
		{
			return timerService;
		}

		public static GGSocialFriendsService GetSocialFriendsService()
		{
			return socialFriendsService;
		}

		public static CRMService GetCRMService()
		{
			return crmService;
		}

		public static GameBackendService GetGameBackendService()
		{
			return gameBackendService;
		}
	}
}
