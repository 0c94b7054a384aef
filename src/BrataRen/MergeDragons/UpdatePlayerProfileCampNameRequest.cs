using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// Sets the requester's camp name.
    /// </summary>
    public class UpdatePlayerProfileCampNameRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "campName")]
        public string CampName;

        [JsonIgnore]
        public Action<UpdatePlayerProfileCampNameResponse> SuccessCallback;

        /// <summary>
        /// A parameterless constructor with no callbacks.
        /// </summary>
        private UpdatePlayerProfileCampNameRequest() : base(null) { }

        public UpdatePlayerProfileCampNameRequest(string i_campName, Action<UpdatePlayerProfileCampNameResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            CampName = i_campName;
            SuccessCallback = i_successCallback;
        }

        /// <summary>
        /// Needs what the request carries and a success callback, plus the base checks.
        /// </summary>
        public override bool Validate()
        {
            return base.Validate() && !string.IsNullOrEmpty(CampName) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The backend's answer; it carries nothing that the game reads.
    /// </summary>
    public class UpdatePlayerProfileCampNameResponse
    {
    }
}
