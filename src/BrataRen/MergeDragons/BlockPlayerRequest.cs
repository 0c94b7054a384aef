/*
 * Builds the request to block a player by ID, with the ID serialized as "ggClientIDToBlock" and
 * the callbacks kept out of the payload.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class BlockPlayerRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "ggClientIDToBlock")]
        public string GGClientIDToBlock;

        /// <summary>
        /// Receives an empty response and is required by Validate, so a request without it fails
        /// the check.
        /// </summary>
        [JsonIgnore]
        public Action<BlockPlayerResponse> SuccessCallback;

        private BlockPlayerRequest() : base(null) { }

        public BlockPlayerRequest(string i_ggClientIDToBlock, Action<BlockPlayerResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            GGClientIDToBlock = i_ggClientIDToBlock;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // Fails when the ID is null or "" or the callback is missing, even if the base check
            // passes.
            return base.Validate() && !string.IsNullOrEmpty(GGClientIDToBlock) &&
                   null != SuccessCallback;
        }
    }

    /// <summary>
    /// The backend's answer; it carries nothing that the game reads.
    /// </summary>
    public class BlockPlayerResponse
    {
    }
}
