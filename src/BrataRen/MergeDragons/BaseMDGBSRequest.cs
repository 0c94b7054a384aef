/*
 * Shared base of the social requests: the requester ID, the error callback and a creation
 * timestamp, plus the check that each override extends.
 */
using System;
using BrataRen.Framework.Core;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public abstract class BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "ggClientID")]
        public string RequesterGGClientID;
        [JsonIgnore]
        public Action<GameBackendServiceException> ErrorCallback;
        [JsonProperty(PropertyName = "requestTimestamp")]
        public readonly long RequestTimestamp = TimeUtils.GetEpochTimestamp();

        private BaseMDGBSRequest() { }

        protected BaseMDGBSRequest(Action<GameBackendServiceException> i_errorCallback)
        {
            ErrorCallback = i_errorCallback;
        }

        public virtual bool Validate()
        {
            // No constructor sets RequesterGGClientID, so a caller must assign it after
            // construction or this returns false.
            return !string.IsNullOrEmpty(RequesterGGClientID) && RequestTimestamp > 0;
        }
    }
}
