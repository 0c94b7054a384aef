/*
 * Stands in for the backend. Each method answers at once by invoking the request's success
 * callback with a new response whose fields keep their defaults, so strings, lists and profiles
 * come back null and numbers zero. The callback runs synchronously, before the method returns. No
 * method reads request fields other than the callback, calls Validate or invokes the error
 * callback.
 */
namespace BrataRen.MergeDragons
{
    /// <summary>
    /// Implements every member of IMDSocialRemoteAdapter with the same pattern, one method per
    /// request type.
    /// </summary>
    public class MockMDSocialRemoteAdapter : IMDSocialRemoteAdapter
    {
        public void EnableSocialModuleForPlayer(EnableSocialModuleForPlayerRequest i_request)
        {
            // PlayerProfile stays null, so a caller that reads the profile here gets null.
            i_request.SuccessCallback(new EnableSocialModuleForPlayerResponse());
        }

        public void GetPlayerProfileByID(GetPlayerProfileByIDGBSRequest i_request)
        {
            // The profile stays null whatever ID the request names.
            i_request.SuccessCallback(new GetPlayerProfileByIDGBSResponse());
        }

        public void GetPlayerProfileByTag(GetPlayerProfileByTagGBSRequest i_request)
        {
            // The profile stays null whatever tag the request names.
            i_request.SuccessCallback(new GetPlayerProfileByTagGBSResponse());
        }

        public void UpdatePlayerProfileCampName(UpdatePlayerProfileCampNameRequest i_request)
        {
            i_request.SuccessCallback(new UpdatePlayerProfileCampNameResponse());
        }

        public void UpdatePlayerProfilePictureURL(UpdatePlayerProfilePictureURLRequest i_request)
        {
            i_request.SuccessCallback(new UpdatePlayerProfilePictureURLResponse());
        }

        public void UpdatePlayerProfileCampData(UpdatePlayerProfileCampDataRequest i_request)
        {
            i_request.SuccessCallback(new UpdatePlayerProfileCampDataResponse());
        }

        public void UpdatePlayerMetaProfile(UpdatePlayerMetaProfileRequest i_request)
        {
            i_request.SuccessCallback(new UpdatePlayerMetaProfileResponse());
        }

        public void GetPlayerCampData(GetPlayerCampDataRequest i_request)
        {
            // Both save strings come back null, so callers get no data to decode.
            i_request.SuccessCallback(new GetPlayerCampDataResponse());
        }

        public void AddPlayerAsFriend(AddPlayerAsFriendRequest i_request)
        {
            i_request.SuccessCallback(new AddPlayerAsFriendResponse());
        }

        public void SendFriendRequest(SendFriendRequestRequest i_request)
        {
            i_request.SuccessCallback(new SendFriendRequestResponse());
        }

        public void RespondFriendRequest(RespondFriendRequestRequest i_request)
        {
            // RequestKey in the response stays null instead of echoing the request's key.
            i_request.SuccessCallback(new RespondFriendRequestResponse());
        }

        public void BlockPlayer(BlockPlayerRequest i_request)
        {
            i_request.SuccessCallback(new BlockPlayerResponse());
        }

        public void UnblockPlayer(UnblockPlayerRequest i_request)
        {
            i_request.SuccessCallback(new UnblockPlayerResponse());
        }

        public void RemoveFriend(RemoveFriendRequest i_request)
        {
            i_request.SuccessCallback(new RemoveFriendResponse());
        }

        public void SendGift(SendGiftRequest i_request)
        {
            i_request.SuccessCallback(new SendGiftResponse());
        }

        public void GetFriendLists(GetFriendListsRequest i_request)
        {
            // All three lists come back null whatever flags the request set, even for the lists it
            // asked for.
            i_request.SuccessCallback(new GetFriendListsResponse());
        }

        public void GetGiftLists(GetGiftListsRequest i_request)
        {
            // Both lists come back null regardless of the two flags.
            i_request.SuccessCallback(new GetGiftListsResponse());
        }

        public void RespondGiftRequest(RespondGiftRequestRequest i_request)
        {
            // GiftKey comes back null and ResponseType 0, whatever the request sent.
            i_request.SuccessCallback(new RespondGiftRequestResponse());
        }

        public void GetFriendRequests(GetFriendRequestsRequest i_request)
        {
            // ActiveFriendRequestsList stays null, not an empty list.
            i_request.SuccessCallback(new GetFriendRequestsResponse());
        }

        public void GetRandomFriendSuggestions(GetRandomFriendSuggestionsRequest i_request)
        {
            // Count is ignored, and RandomFriendSuggestions stays null.
            i_request.SuccessCallback(new GetRandomFriendSuggestionsResponse());
        }
    }
}
