using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// Asks the backend to unblock a player.
    /// </summary>
    public class UnblockPlayerRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "ggClientIDToUnblock")]
        public string GGClientIDToUnblock;

        [JsonIgnore]
        public Action<UnblockPlayerResponse> SuccessCallback;

        /// <summary>
        /// A parameterless constructor with no callbacks.
        /// </summary>
        private UnblockPlayerRequest() : base(null) { }

        public UnblockPlayerRequest(string i_ggClientID, Action<UnblockPlayerResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            GGClientIDToUnblock = i_ggClientID;
            SuccessCallback = i_successCallback;
        }

        /// <summary>
        /// Needs what the request carries and a success callback, plus the base checks.
        /// </summary>
        public override bool Validate()
        {
            return base.Validate() && !string.IsNullOrEmpty(GGClientIDToUnblock) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The backend's answer; it carries nothing that the game reads.
    /// </summary>
    public class UnblockPlayerResponse
    {
    }
}
