/*
 * Holds one gift entry in its JSON form: the other player's profile, the gift ID, numeric status
 * and type, and the key that identifies it.
 */
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class GiftRequestRO
    {
        [JsonProperty(PropertyName = "participantPlayerProfile")]
        public PlayerProfileRO ParticipantPlayerProfile;
        [JsonProperty(PropertyName = "giftID")]
        public string GiftID;
        [JsonProperty(PropertyName = "status")]
        public int Status;
        [JsonProperty(PropertyName = "type")]
        public int Type;
        [JsonProperty(PropertyName = "requestKey")]
        public string RequestKey;

        /// <summary>
        /// Copies each argument into its field as given, with no range check on status or type.
        /// </summary>
        public GiftRequestRO(PlayerProfileRO i_participantPlayerProfile, string i_giftID, int i_status, int i_type, string i_requestKey)
        {
            ParticipantPlayerProfile = i_participantPlayerProfile;
            GiftID = i_giftID;
            Status = i_status;
            Type = i_type;
            RequestKey = i_requestKey;
        }
    }
}
