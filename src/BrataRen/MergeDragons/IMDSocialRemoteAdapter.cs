/*
 * The twenty social operations that a backend adapter carries. MDSocialGBSModule holds the adapter
 * that MDSocialRemoteAdapterFactory returns for the ctx/gamebackend name, and
 * GameSparksMDSocialRemoteAdapter implements each operation by sending it to the server.
 */
namespace BrataRen.MergeDragons
{
    /// <summary>
    /// Carries the social module's requests to a backend: the live one or the mock.
    /// </summary>
    public interface IMDSocialRemoteAdapter
    {
        /// <summary>
        /// Each method returns void, so an implementation reports back only through the request's
        /// own callbacks, as the GameSparks adapter does.
        /// </summary>
        void EnableSocialModuleForPlayer(EnableSocialModuleForPlayerRequest i_request);
        void GetPlayerProfileByID(GetPlayerProfileByIDGBSRequest i_request);
        void GetPlayerProfileByTag(GetPlayerProfileByTagGBSRequest i_request);
        void UpdatePlayerProfileCampName(UpdatePlayerProfileCampNameRequest i_request);
        void UpdatePlayerProfilePictureURL(UpdatePlayerProfilePictureURLRequest i_request);
        void UpdatePlayerProfileCampData(UpdatePlayerProfileCampDataRequest i_request);
        void UpdatePlayerMetaProfile(UpdatePlayerMetaProfileRequest i_request);
        void GetPlayerCampData(GetPlayerCampDataRequest i_request);
        void AddPlayerAsFriend(AddPlayerAsFriendRequest i_request);
        void SendFriendRequest(SendFriendRequestRequest i_request);
        void RespondFriendRequest(RespondFriendRequestRequest i_request);
        void BlockPlayer(BlockPlayerRequest i_request);
        void UnblockPlayer(UnblockPlayerRequest i_request);
        void RemoveFriend(RemoveFriendRequest i_request);
        void SendGift(SendGiftRequest i_request);
        void GetFriendLists(GetFriendListsRequest i_request);
        void GetGiftLists(GetGiftListsRequest i_request);
        void RespondGiftRequest(RespondGiftRequestRequest i_request);
        void GetFriendRequests(GetFriendRequestsRequest i_request);
        /// <summary>
        /// A new operation needs a method in every implementation, and a matching forwarding method
        /// in MDSocialGBSModule if it is to be reached through the module.
        /// </summary>
        void GetRandomFriendSuggestions(GetRandomFriendSuggestionsRequest i_request);
    }
}
