/*
 * Builds the request for a number of random friend suggestions. The callback receives them as a
 * list of player profiles.
 */
using System;
using System.Collections.Generic;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class GetRandomFriendSuggestionsRequest : BaseMDGBSRequest
    {
        /// <summary>
        /// Serialized as "count"; nothing here limits how large it may be.
        /// </summary>
        [JsonProperty(PropertyName = "count")]
        public int Count;

        [JsonIgnore]
        public Action<GetRandomFriendSuggestionsResponse> SuccessCallback;

        private GetRandomFriendSuggestionsRequest() : base(null) { }

        public GetRandomFriendSuggestionsRequest(int i_count, Action<GetRandomFriendSuggestionsResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            Count = i_count;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // Count must be positive: 0 or -3 fails, while 5 passes when the base fields and
            // callback are set.
            return base.Validate() && Count > 0 && null != SuccessCallback;
        }
    }

    /// <summary>
    /// Players the requester may befriend.
    /// </summary>
    public class GetRandomFriendSuggestionsResponse
    {
        [JsonProperty(PropertyName = "randomFriendSuggestions")]
        public List<PlayerProfileRO> RandomFriendSuggestions;
    }
}
