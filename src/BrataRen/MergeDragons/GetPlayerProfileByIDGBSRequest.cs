/*
 * Builds the request for a player's profile looked up by ID, with the ID serialized as
 * "ggClientIDToGet" and the callbacks kept out of the payload.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class GetPlayerProfileByIDGBSRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "ggClientIDToGet")]
        public string GGClientIDToGet;

        [JsonIgnore]
        public Action<GetPlayerProfileByIDGBSResponse> SuccessCallback;

        private GetPlayerProfileByIDGBSRequest() : base(null) { }

        /// <summary>
        /// Stores the target ID and success callback; the error callback goes to the base class.
        /// </summary>
        public GetPlayerProfileByIDGBSRequest(string i_ggClientIDToGet,
            Action<GetPlayerProfileByIDGBSResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback)
            : base(i_errorCallback)
        {
            GGClientIDToGet = i_ggClientIDToGet;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // The base check runs first; an empty or null target ID, or a missing callback, then
            // fails the request.
            return base.Validate() && !string.IsNullOrEmpty(GGClientIDToGet) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The profile that was asked for.
    /// </summary>
    public class GetPlayerProfileByIDGBSResponse
    {
        [JsonProperty(PropertyName = "playerProfile")]
        public PlayerProfileRO PlayerProfile;
    }
}
