/*
 * Builds the request that turns the social module on for the requester. It sends only the base
 * fields, and the response returns the requester's profile.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class EnableSocialModuleForPlayerRequest : BaseMDGBSRequest
    {
        [JsonIgnore]
        public Action<EnableSocialModuleForPlayerResponse> SuccessCallback;

        private EnableSocialModuleForPlayerRequest() : base(null) { }

        /// <summary>
        /// Takes no data of its own; the requester ID must still be assigned on the base field.
        /// </summary>
        public EnableSocialModuleForPlayerRequest(Action<EnableSocialModuleForPlayerResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // Only the callback is added to the base check, so any request with an ID, a positive
            // timestamp and a callback passes.
            return base.Validate() && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The requester's profile.
    /// </summary>
    public class EnableSocialModuleForPlayerResponse
    {
        /// <summary>
        /// Read from the "playerProfile" JSON key.
        /// </summary>
        [JsonProperty(PropertyName = "playerProfile")]
        public PlayerProfileRO PlayerProfile;
    }
}
