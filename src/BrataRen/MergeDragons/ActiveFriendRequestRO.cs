/*
 * Holds one pending friend request in its JSON form: the requester's profile, a numeric status,
 * the source string and the key that identifies the request.
 */
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class ActiveFriendRequestRO
    {
        [JsonProperty(PropertyName = "requesterPlayerProfile")]
        public PlayerProfileRO RequesterPlayerProfile;
        [JsonProperty(PropertyName = "requestStatus")]
        public int RequestStatus;
        [JsonProperty(PropertyName = "friendSource")]
        public string FriendSource;
        [JsonProperty(PropertyName = "requestKey")]
        public string RequestKey;

        /// <summary>
        /// Copies each argument into its field as given, with no checks, so a null profile or key
        /// is stored unchanged.
        /// </summary>
        public ActiveFriendRequestRO(PlayerProfileRO i_requesterPlayerProfile, int i_requestStatus, string i_friendSource, string i_requestKey)
        {
            RequesterPlayerProfile = i_requesterPlayerProfile;
            RequestStatus = i_requestStatus;
            FriendSource = i_friendSource;
            RequestKey = i_requestKey;
        }
    }
}
