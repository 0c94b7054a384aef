using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// Updates the requester's meta profile, the progress stats shown on the profile.
    /// </summary>
    public class UpdatePlayerMetaProfileRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "metaProfile")]
        public PlayerMetaProfileRO MetaProfile;

        [JsonIgnore]
        public Action<UpdatePlayerMetaProfileResponse> SuccessCallback;

        /// <summary>
        /// A parameterless constructor with no callbacks.
        /// </summary>
        private UpdatePlayerMetaProfileRequest() : base(null) { }

        public UpdatePlayerMetaProfileRequest(PlayerMetaProfileRO i_metaProfile, Action<UpdatePlayerMetaProfileResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            MetaProfile = i_metaProfile;
            SuccessCallback = i_successCallback;
        }

        /// <summary>
        /// Needs what the request carries and a success callback, plus the base checks.
        /// </summary>
        public override bool Validate()
        {
            return base.Validate() && null != MetaProfile && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The requester's profile after the update.
    /// </summary>
    public class UpdatePlayerMetaProfileResponse
    {
        [JsonProperty(PropertyName = "playerProfile")]
        public PlayerProfileRO PlayerProfile;
    }
}
