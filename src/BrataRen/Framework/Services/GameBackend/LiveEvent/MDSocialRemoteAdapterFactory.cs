/*
 * Chooses the adapter that serves the Merge Dragons social calls, and builds a new instance on
 * every call.
 */
using BrataRen.MergeDragons;

namespace BrataRen.Framework.Services.GameBackend.LiveEvent
{
    public static class MDSocialRemoteAdapterFactory
    {
        public static IMDSocialRemoteAdapter GetMDSocialRemoteAdapter(string type = null)
        {
            // The comparison is ordinal and case-sensitive, so only "Gamesparks" matches;
            // "GameSparks", "gamesparks" and the default null all fall through to the mock.
            if ("Gamesparks" == type)
            {
                return new GameSparksMDSocialRemoteAdapter();
            }
            else
            {
                GameBackendService.LogMock("[MDSocialRemoteAdapterFactory] Using the mock adapter for the Merge Dragons Social Module.");
                return new MockMDSocialRemoteAdapter();
            }
        }
    }
}
