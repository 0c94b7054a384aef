/*
 * Each of the twenty public methods runs Prepare and hands the request to the adapter method of
 * the same name only when Prepare returns true. Prepare stamps the request with
 * GameBackendService.ClientID, which is null until authentication succeeds, and then calls the
 * request's Validate. On failure it sends a GameBackendServiceException to the request's
 * ErrorCallback instead of sending anything. The adapter is chosen once, when the module is
 * constructed.
 */
using BrataRen.Framework.Context;
using BrataRen.Framework.Services.GameBackend;
using BrataRen.Framework.Services.GameBackend.LiveEvent;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// The social module of the game backend. Each request is sent as the authenticated player, and only
    /// when it is valid, through the adapter that ctx/gamebackend names.
    /// </summary>
    public class MDSocialGBSModule
    {
        /// <summary>
        /// A field initializer runs during construction, so ctx/gamebackend must hold
        /// gameBackendAdapter before the module is created. Changing that context value later does
        /// not replace this instance's adapter.
        /// </summary>
        private readonly IMDSocialRemoteAdapter adapter = MDSocialRemoteAdapterFactory.GetMDSocialRemoteAdapter(
            (string)Context.GetInstance().GetData("ctx/gamebackend", "gameBackendAdapter"));

        /// <summary>
        /// A rejected request has already been answered through its ErrorCallback, so callers see
        /// both kinds of failure through that one callback.
        /// </summary>
        public void EnableSocialModuleForPlayer(EnableSocialModuleForPlayerRequest i_request)
        {
            if (Prepare(i_request))
                adapter.EnableSocialModuleForPlayer(i_request);
        }

        public void GetPlayerProfileByID(GetPlayerProfileByIDGBSRequest i_request)
        {
            if (Prepare(i_request))
                adapter.GetPlayerProfileByID(i_request);
        }

        public void GetPlayerProfileByTag(GetPlayerProfileByTagGBSRequest i_request)
        {
            if (Prepare(i_request))
                adapter.GetPlayerProfileByTag(i_request);
        }

        public void UpdatePlayerProfileCampName(UpdatePlayerProfileCampNameRequest i_request)
        {
            if (Prepare(i_request))
                adapter.UpdatePlayerProfileCampName(i_request);
        }

        public void UpdatePlayerProfilePictureURL(UpdatePlayerProfilePictureURLRequest i_request)
        {
            if (Prepare(i_request))
                adapter.UpdatePlayerProfilePictureURL(i_request);
        }

        public void UpdatePlayerProfileCampData(UpdatePlayerProfileCampDataRequest i_request)
        {
            if (Prepare(i_request))
                adapter.UpdatePlayerProfileCampData(i_request);
        }

        public void UpdatePlayerMetaProfile(UpdatePlayerMetaProfileRequest i_request)
        {
            if (Prepare(i_request))
                adapter.UpdatePlayerMetaProfile(i_request);
        }

        public void GetPlayerCampData(GetPlayerCampDataRequest i_request)
        {
            if (Prepare(i_request))
                adapter.GetPlayerCampData(i_request);
        }

        public void AddPlayerAsFriend(AddPlayerAsFriendRequest i_request)
        {
            if (Prepare(i_request))
                adapter.AddPlayerAsFriend(i_request);
        }

        public void SendFriendRequest(SendFriendRequestRequest i_request)
        {
            if (Prepare(i_request))
                adapter.SendFriendRequest(i_request);
        }

        public void RespondFriendRequest(RespondFriendRequestRequest i_request)
        {
            if (Prepare(i_request))
                adapter.RespondFriendRequest(i_request);
        }

        public void BlockPlayer(BlockPlayerRequest i_request)
        {
            if (Prepare(i_request))
                adapter.BlockPlayer(i_request);
        }

        public void UnblockPlayer(UnblockPlayerRequest i_request)
        {
            if (Prepare(i_request))
                adapter.UnblockPlayer(i_request);
        }

        public void RemoveFriend(RemoveFriendRequest i_request)
        {
            if (Prepare(i_request))
                adapter.RemoveFriend(i_request);
        }

        public void SendGift(SendGiftRequest i_request)
        {
            if (Prepare(i_request))
                adapter.SendGift(i_request);
        }

        public void GetFriendLists(GetFriendListsRequest i_request)
        {
            if (Prepare(i_request))
                adapter.GetFriendLists(i_request);
        }

        public void GetGiftLists(GetGiftListsRequest i_request)
        {
            if (Prepare(i_request))
                adapter.GetGiftLists(i_request);
        }

        public void RespondGiftRequest(RespondGiftRequestRequest i_request)
        {
            if (Prepare(i_request))
                adapter.RespondGiftRequest(i_request);
        }

        public void GetFriendRequests(GetFriendRequestsRequest i_request)
        {
            if (Prepare(i_request))
                adapter.GetFriendRequests(i_request);
        }

        public void GetRandomFriendSuggestions(GetRandomFriendSuggestionsRequest i_request)
        {
            if (Prepare(i_request))
                adapter.GetRandomFriendSuggestions(i_request);
        }

        /// <summary>
        /// Sets the requester and validates the request; an invalid one goes to its error callback.
        /// </summary>
        private static bool Prepare(BaseMDGBSRequest i_request)
        {
            // This overwrites any requester ID the caller set. Before authentication it stores
            // null, and the request's Validate decides whether that passes.
            i_request.RequesterGGClientID = GGServices.GetGameBackendService().ClientID;
            // Validate runs after the ID is stamped, so it checks the current requester. Swapping
            // these two steps would validate the caller's value instead.
            if (i_request.Validate())
                return true;

            // The message names the runtime type; for example, a rejected BlockPlayerRequest
            // yields "Invalid request: BlockPlayerRequest".
            i_request.ErrorCallback(new GameBackendServiceException("Invalid request: " + i_request.GetType().Name));
            // Returning false stops the public method from calling the adapter, so nothing reaches
            // the server.
            return false;
        }
    }
}
