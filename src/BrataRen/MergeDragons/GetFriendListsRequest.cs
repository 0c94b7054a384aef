/*
 * Builds the request for the friend lists, with one boolean per list and a callback that receives
 * the lists.
 */
using System;
using System.Collections.Generic;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class GetFriendListsRequest : BaseMDGBSRequest
    {
        /// <summary>
        /// Each flag is serialized under its own key and nothing in this class reads it; the
        /// backend receives it as data.
        /// </summary>
        [JsonProperty(PropertyName = "fetchActiveFriendsListFlag")]
        public bool FetchActiveFriendsListFlag;
        [JsonProperty(PropertyName = "fetchHiddenFriendsListFlag")]
        public bool FetchHiddenFriendsListFlag;
        [JsonProperty(PropertyName = "fetchBlockedPlayerListFlag")]
        public bool FetchBlockedPlayerListFlag;

        [JsonIgnore]
        public Action<GetFriendListsResponse> SuccessCallback;

        private GetFriendListsRequest() : base(null) { }

        /// <summary>
        /// Stores the three flags as given, so a request may ask for any mix of the lists.
        /// </summary>
        public GetFriendListsRequest(bool i_fetchActiveFriendsListFlag, bool i_fetchHiddenFriendsListFlag,
            bool i_fetchBlockedPlayerListFlag, Action<GetFriendListsResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            FetchActiveFriendsListFlag = i_fetchActiveFriendsListFlag;
            FetchHiddenFriendsListFlag = i_fetchHiddenFriendsListFlag;
            FetchBlockedPlayerListFlag = i_fetchBlockedPlayerListFlag;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // The flags are not checked, so a request with all three set to false still passes.
            return base.Validate() && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The lists that were asked for; the others stay null.
    /// </summary>
    public class GetFriendListsResponse
    {
        /// <summary>
        /// Each list holds FriendPlayerProfileRO entries, so every friend carries its profile
        /// together with its source and status.
        /// </summary>
        [JsonProperty(PropertyName = "activeFriendsList")]
        public List<FriendPlayerProfileRO> ActiveFriendsList;
        [JsonProperty(PropertyName = "hiddenFriendsList")]
        public List<FriendPlayerProfileRO> HiddenFriendsList;
        [JsonProperty(PropertyName = "blockedPlayersList")]
        public List<FriendPlayerProfileRO> BlockedPlayersList;
    }
}
