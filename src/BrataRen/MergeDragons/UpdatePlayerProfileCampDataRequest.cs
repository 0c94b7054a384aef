using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// Sets the requester's camp name and profile picture URL together.
    /// </summary>
    public class UpdatePlayerProfileCampDataRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "campName")]
        public string CampName;
        [JsonProperty(PropertyName = "profilePictureURL")]
        public string ProfilePictureURL;

        [JsonIgnore]
        public Action<UpdatePlayerProfileCampDataResponse> SuccessCallback;

        /// <summary>
        /// A parameterless constructor with no callbacks.
        /// </summary>
        private UpdatePlayerProfileCampDataRequest() : base(null) { }

        public UpdatePlayerProfileCampDataRequest(string i_campName, string i_profilePictureURL, Action<UpdatePlayerProfileCampDataResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            CampName = i_campName;
            ProfilePictureURL = i_profilePictureURL;
            SuccessCallback = i_successCallback;
        }

        /// <summary>
        /// Needs what the request carries and a success callback, plus the base checks.
        /// </summary>
        public override bool Validate()
        {
            return base.Validate() && !string.IsNullOrEmpty(CampName) && !string.IsNullOrEmpty(ProfilePictureURL) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The requester's profile after the update.
    /// </summary>
    public class UpdatePlayerProfileCampDataResponse
    {
        [JsonProperty(PropertyName = "playerProfile")]
        public PlayerProfileRO PlayerProfile;
    }
}
