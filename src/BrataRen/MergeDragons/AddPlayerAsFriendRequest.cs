/*
 * Builds the request to add another player as a friend by ID and friend source. It also carries
 * the callbacks that return the answer.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class AddPlayerAsFriendRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "ggClientIDToAddAsFriend")]
        public string GGClientIDToAddAsFriend;
        [JsonProperty(PropertyName = "friendSource")]
        public string FriendSource;

        /// <summary>
        /// Kept out of JSON, so only the data fields are serialized; the error callback sits on the
        /// base class.
        /// </summary>
        [JsonIgnore]
        public Action<AddPlayerAsFriendResponse> SuccessCallback;

        /// <summary>
        /// Private and passing a null error callback, so outside code can only build this type
        /// through the public constructor.
        /// </summary>
        private AddPlayerAsFriendRequest() : base(null) { }

        public AddPlayerAsFriendRequest(string i_ggClientIDToAddAsFriend, string i_friendSource,
            Action<AddPlayerAsFriendResponse> i_successCallback, Action<GameBackendServiceException> i_errorCallback)
            : base(i_errorCallback)
        {
            GGClientIDToAddAsFriend = i_ggClientIDToAddAsFriend;
            FriendSource = i_friendSource;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // The base check runs first and short-circuits. Both strings must then be non-empty,
            // so a FriendSource of "" fails, and a success callback must be set.
            return base.Validate() && !string.IsNullOrEmpty(GGClientIDToAddAsFriend) &&
                   !string.IsNullOrEmpty(FriendSource) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The backend's answer; it carries nothing that the game reads.
    /// </summary>
    public class AddPlayerAsFriendResponse
    {
    }
}
