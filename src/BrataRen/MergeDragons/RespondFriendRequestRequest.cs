/*
 * Builds the answer to a pending friend request, naming it by key and giving a numeric response
 * type. The callback receives the key back.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class RespondFriendRequestRequest : BaseMDGBSRequest
    {
        /// <summary>
        /// Matches the RequestKey carried by an ActiveFriendRequestRO entry.
        /// </summary>
        [JsonProperty(PropertyName = "requestKey")]
        public string RequestKey;
        [JsonProperty(PropertyName = "responseType")]
        public int ResponseType;

        [JsonIgnore]
        public Action<RespondFriendRequestResponse> SuccessCallback;

        private RespondFriendRequestRequest() : base(null) { }

        public RespondFriendRequestRequest(string i_requestKey, int i_responseType,
            Action<RespondFriendRequestResponse> i_successCallback, Action<GameBackendServiceException> i_errorCallback)
            : base(i_errorCallback)
        {
            RequestKey = i_requestKey;
            ResponseType = i_responseType;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // A null or empty key fails. ResponseType 0 or any positive value passes, while -1
            // fails.
            return base.Validate() && !string.IsNullOrEmpty(RequestKey) && ResponseType >= 0;
        }
    }

    /// <summary>
    /// The key of the answered request.
    /// </summary>
    public class RespondFriendRequestResponse
    {
        [JsonProperty(PropertyName = "requestKey")]
        public string RequestKey;
    }
}
