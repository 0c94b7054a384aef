using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// Sends a friend request to a player by client ID.
    /// </summary>
    public class SendFriendRequestRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "ggClientIDToSendRequest")]
        public string GGClientIDToSendRequest;
        [JsonProperty(PropertyName = "friendSource")]
        public string FriendSource;

        [JsonIgnore]
        public Action<SendFriendRequestResponse> SuccessCallback;

        /// <summary>
        /// A parameterless constructor with no callbacks.
        /// </summary>
        private SendFriendRequestRequest() : base(null) { }

        public SendFriendRequestRequest(string i_ggClientID, string i_friendSource, Action<SendFriendRequestResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            GGClientIDToSendRequest = i_ggClientID;
            FriendSource = i_friendSource;
            SuccessCallback = i_successCallback;
        }

        /// <summary>
        /// Needs what the request carries and a success callback, plus the base checks.
        /// </summary>
        public override bool Validate()
        {
            return base.Validate() && !string.IsNullOrEmpty(GGClientIDToSendRequest) && !string.IsNullOrEmpty(FriendSource) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The friend request as the backend recorded it.
    /// </summary>
    public class SendFriendRequestResponse
    {
        [JsonProperty(PropertyName = "sendFriendRequest")]
        public SendFriendRequestRO SendFriendRequest;
    }
}
