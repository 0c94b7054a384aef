/*
 * Builds the request for a player's profile looked up by player tag instead of by ID. The answer
 * arrives through the success callback.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class GetPlayerProfileByTagGBSRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "playerTag")]
        public string PlayerTag;

        [JsonIgnore]
        public Action<GetPlayerProfileByTagGBSResponse> SuccessCallback;

        private GetPlayerProfileByTagGBSRequest() : base(null) { }

        /// <summary>
        /// Stores the tag as given; no trimming or format check happens here.
        /// </summary>
        public GetPlayerProfileByTagGBSRequest(string i_playerTag,
            Action<GetPlayerProfileByTagGBSResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback)
            : base(i_errorCallback)
        {
            PlayerTag = i_playerTag;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // Only emptiness is checked, so any non-empty tag, even one of spaces, passes.
            return base.Validate() && !string.IsNullOrEmpty(PlayerTag) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The profile that was asked for.
    /// </summary>
    public class GetPlayerProfileByTagGBSResponse
    {
        [JsonProperty(PropertyName = "playerProfile")]
        public PlayerProfileRO PlayerProfile;
    }
}
