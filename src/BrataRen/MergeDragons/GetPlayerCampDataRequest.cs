/*
 * Builds the request for another player's camp data by ID. Its callback receives that player's
 * home and dragon save strings.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class GetPlayerCampDataRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "ggClientIDToGet")]
        public string GGClientIDToGet;

        [JsonIgnore]
        public Action<GetPlayerCampDataResponse> SuccessCallback;

        private GetPlayerCampDataRequest() : base(null) { }

        public GetPlayerCampDataRequest(string i_ggClientIDToGet, Action<GetPlayerCampDataResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback)
            : base(i_errorCallback)
        {
            GGClientIDToGet = i_ggClientIDToGet;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // Fails when the target ID is null or "" or the callback is missing, even when the
            // base check passes.
            return base.Validate() && !string.IsNullOrEmpty(GGClientIDToGet) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The player's camp save: the home level and the dragons, each in Base64.
    /// </summary>
    public class GetPlayerCampDataResponse
    {
        /// <summary>
        /// Both fields are kept as strings, and nothing in this class decodes them.
        /// </summary>
        [JsonProperty(PropertyName = "playerHomeSaveData")]
        public string PlayerHomeSaveData;
        [JsonProperty(PropertyName = "playerMonstersSaveData")]
        public string PlayerMonstersSaveData;
    }
}
