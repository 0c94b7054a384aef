/*
 * Each public method passes a call name, the request and the request's typed success callback to
 * Send. Send serializes the whole request with Json.NET, reads the reply string back as the type
 * that callback takes, and wraps an error string in a GameBackendServiceException for the
 * request's ErrorCallback. The methods return nothing, so results reach the caller only through
 * those two callbacks.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using GameSparks;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// The live adapter: sends each request as JSON to the game's backend under the call's name and reads
    /// the answer into the call's response.
    /// </summary>
    public class GameSparksMDSocialRemoteAdapter : IMDSocialRemoteAdapter
    {
        /// <summary>
        /// The string is the name the server receives; every method here passes its own method
        /// name. Renaming a C# method leaves the call unchanged, but editing the string changes
        /// which server call runs.
        /// </summary>
        public void EnableSocialModuleForPlayer(EnableSocialModuleForPlayerRequest i_request)
        {
            Send("EnableSocialModuleForPlayer", i_request, i_request.SuccessCallback);
        }

        public void GetPlayerProfileByID(GetPlayerProfileByIDGBSRequest i_request)
        {
            Send("GetPlayerProfileByID", i_request, i_request.SuccessCallback);
        }

        public void GetPlayerProfileByTag(GetPlayerProfileByTagGBSRequest i_request)
        {
            Send("GetPlayerProfileByTag", i_request, i_request.SuccessCallback);
        }

        public void UpdatePlayerProfileCampName(UpdatePlayerProfileCampNameRequest i_request)
        {
            Send("UpdatePlayerProfileCampName", i_request, i_request.SuccessCallback);
        }

        public void UpdatePlayerProfilePictureURL(UpdatePlayerProfilePictureURLRequest i_request)
        {
            Send("UpdatePlayerProfilePictureURL", i_request, i_request.SuccessCallback);
        }

        public void UpdatePlayerProfileCampData(UpdatePlayerProfileCampDataRequest i_request)
        {
            Send("UpdatePlayerProfileCampData", i_request, i_request.SuccessCallback);
        }

        public void UpdatePlayerMetaProfile(UpdatePlayerMetaProfileRequest i_request)
        {
            Send("UpdatePlayerMetaProfile", i_request, i_request.SuccessCallback);
        }

        public void GetPlayerCampData(GetPlayerCampDataRequest i_request)
        {
            Send("GetPlayerCampData", i_request, i_request.SuccessCallback);
        }

        public void AddPlayerAsFriend(AddPlayerAsFriendRequest i_request)
        {
            Send("AddPlayerAsFriend", i_request, i_request.SuccessCallback);
        }

        public void SendFriendRequest(SendFriendRequestRequest i_request)
        {
            Send("SendFriendRequest", i_request, i_request.SuccessCallback);
        }

        public void RespondFriendRequest(RespondFriendRequestRequest i_request)
        {
            Send("RespondFriendRequest", i_request, i_request.SuccessCallback);
        }

        public void BlockPlayer(BlockPlayerRequest i_request)
        {
            Send("BlockPlayer", i_request, i_request.SuccessCallback);
        }

        public void UnblockPlayer(UnblockPlayerRequest i_request)
        {
            Send("UnblockPlayer", i_request, i_request.SuccessCallback);
        }

        public void RemoveFriend(RemoveFriendRequest i_request)
        {
            Send("RemoveFriend", i_request, i_request.SuccessCallback);
        }

        public void SendGift(SendGiftRequest i_request)
        {
            Send("SendGift", i_request, i_request.SuccessCallback);
        }

        public void GetFriendLists(GetFriendListsRequest i_request)
        {
            Send("GetFriendLists", i_request, i_request.SuccessCallback);
        }

        public void GetGiftLists(GetGiftListsRequest i_request)
        {
            Send("GetGiftLists", i_request, i_request.SuccessCallback);
        }

        public void RespondGiftRequest(RespondGiftRequestRequest i_request)
        {
            Send("RespondGiftRequest", i_request, i_request.SuccessCallback);
        }

        public void GetFriendRequests(GetFriendRequestsRequest i_request)
        {
            Send("GetFriendRequests", i_request, i_request.SuccessCallback);
        }

        public void GetRandomFriendSuggestions(GetRandomFriendSuggestionsRequest i_request)
        {
            // Like the others, it only forwards. The requester ID and validation come from
            // MDSocialGBSModule.Prepare when the call goes through that module.
            Send("GetRandomFriendSuggestions", i_request, i_request.SuccessCallback);
        }

        /// <summary>
        /// TResponse is inferred from the type of the request's SuccessCallback, so that callback's
        /// parameter type decides how the reply is read. If DeserializeObject throws on a malformed
        /// reply, the exception is raised inside the success lambda and does not go to
        /// ErrorCallback.
        /// </summary>
        private static void Send<TResponse>(string i_callName, BaseMDGBSRequest i_request, Action<TResponse> i_successCallback)
        {
            // Wrapping the error string gives ErrorCallback the same exception type that Prepare
            // uses for invalid requests, so callers handle one kind of failure.
            GameSparksServer.Instance.Send(i_callName, JsonConvert.SerializeObject(i_request),
                i_response => i_successCallback(JsonConvert.DeserializeObject<TResponse>(i_response)),
                i_error => i_request.ErrorCallback(new GameBackendServiceException(i_error)));
        }
    }
}
