/*
 * Pairs a friend's profile with the friendship's source string and numeric status, in the shape
 * used by each friend list.
 */
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class FriendPlayerProfileRO
    {
        [JsonProperty(PropertyName = "profileData")]
        public PlayerProfileRO ProfileData;
        [JsonProperty(PropertyName = "source")]
        public string Source;
        [JsonProperty(PropertyName = "status")]
        public int Status;
    }
}
