using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// Sets the requester's profile picture URL.
    /// </summary>
    public class UpdatePlayerProfilePictureURLRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "profilePictureURL")]
        public string ProfilePictureURL;

        [JsonIgnore]
        public Action<UpdatePlayerProfilePictureURLResponse> SuccessCallback;

        /// <summary>
        /// A parameterless constructor with no callbacks.
        /// </summary>
        private UpdatePlayerProfilePictureURLRequest() : base(null) { }

        public UpdatePlayerProfilePictureURLRequest(string i_profilePictureURL, Action<UpdatePlayerProfilePictureURLResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            ProfilePictureURL = i_profilePictureURL;
            SuccessCallback = i_successCallback;
        }

        /// <summary>
        /// Needs what the request carries and a success callback, plus the base checks.
        /// </summary>
        public override bool Validate()
        {
            return base.Validate() && !string.IsNullOrEmpty(ProfilePictureURL) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The backend's answer; it carries nothing that the game reads.
    /// </summary>
    public class UpdatePlayerProfilePictureURLResponse
    {
    }
}
