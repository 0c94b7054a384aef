/*
 * Builds the request for the pending friend requests sent to the requester. It carries only the
 * base fields and a callback that receives them as ActiveFriendRequestRO entries.
 */
using System;
using System.Collections.Generic;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class GetFriendRequestsRequest : BaseMDGBSRequest
    {
        [JsonIgnore]
        public Action<GetFriendRequestsResponse> SuccessCallback;

        private GetFriendRequestsRequest() : base(null) { }

        public GetFriendRequestsRequest(Action<GetFriendRequestsResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback)
            : base(i_errorCallback)
        {
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // Adds only the callback to the base check, since the request has no data of its own.
            return base.Validate() && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The pending friend requests sent to the requester.
    /// </summary>
    public class GetFriendRequestsResponse
    {
        /// <summary>
        /// Read from "activeFriendRequestsList"; each entry carries the key needed to answer that
        /// request.
        /// </summary>
        [JsonProperty(PropertyName = "activeFriendRequestsList")]
        public List<ActiveFriendRequestRO> ActiveFriendRequestsList;
    }
}
