/*
 * Builds the request to remove a friend by ID, with the ID serialized as "ggClientIDToRemove" and
 * the callbacks kept out of the payload.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class RemoveFriendRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "ggClientIDToRemove")]
        public string GGClientIDToRemove;

        [JsonIgnore]
        public Action<RemoveFriendResponse> SuccessCallback;

        private RemoveFriendRequest() : base(null) { }

        /// <summary>
        /// Stores the target ID and success callback; the error callback goes to the base class.
        /// </summary>
        public RemoveFriendRequest(string i_ggClientIDToRemove, Action<RemoveFriendResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            GGClientIDToRemove = i_ggClientIDToRemove;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // Fails when the ID is null or "" or the callback is missing, even after the base
            // check passes.
            return base.Validate() && !string.IsNullOrEmpty(GGClientIDToRemove) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The backend's answer; it carries nothing that the game reads.
    /// </summary>
    public class RemoveFriendResponse
    {
    }
}
