/*
 * Holds one friend request between two players in its JSON form: both player IDs, a numeric
 * status, the source string and the request key.
 */
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class SendFriendRequestRO
    {
        /// <summary>
        /// Serialized as "playerID_1" and "playerID_2", with underscores that the field names drop.
        /// </summary>
        [JsonProperty(PropertyName = "playerID_1")]
        public string PlayerID1;
        [JsonProperty(PropertyName = "playerID_2")]
        public string PlayerID2;
        [JsonProperty(PropertyName = "status")]
        public int Status;
        [JsonProperty(PropertyName = "source")]
        public string Source;
        [JsonProperty(PropertyName = "requestKey")]
        public string RequestKey;

        /// <summary>
        /// Copies each argument as given, with no check on the IDs, status or key.
        /// </summary>
        public SendFriendRequestRO(string i_playerID1, string i_playerID2, int i_status, string i_source, string i_requestKey)
        {
            PlayerID1 = i_playerID1;
            PlayerID2 = i_playerID2;
            Status = i_status;
            Source = i_source;
            RequestKey = i_requestKey;
        }
    }
}
