/*
 * Holds a player's public profile in its JSON form: ID, tag, picture URL, name, camp name, a
 * numeric profile type and the nested progress stats.
 */
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class PlayerProfileRO
    {
        /// <summary>
        /// Serialized as "ggProfileID" although the field is named GGClientID and request classes
        /// send their ID as "ggClientID".
        /// </summary>
        [JsonProperty(PropertyName = "ggProfileID")]
        public string GGClientID;
        [JsonProperty(PropertyName = "playerTag")]
        public string PlayerTag;
        [JsonProperty(PropertyName = "profilePictureURL")]
        public string ProfilePictureURL;
        [JsonProperty(PropertyName = "playerName")]
        public string PlayerName;
        [JsonProperty(PropertyName = "campName")]
        public string CampName;
        [JsonProperty(PropertyName = "profileType")]
        public int ProfileType;
        [JsonProperty(PropertyName = "metaProfile")]
        public PlayerMetaProfileRO MetaProfile;

        /// <summary>
        /// Leaves every field at its default: strings and MetaProfile null, ProfileType 0.
        /// </summary>
        public PlayerProfileRO() { }

        /// <summary>
        /// Takes no name argument, so PlayerName stays null after this constructor.
        /// </summary>
        public PlayerProfileRO(string i_ggClientID, string i_playerTag, string i_profilePictureURL,
            string i_campName, int i_profileType, PlayerMetaProfileRO i_metaProfile)
        {
            GGClientID = i_ggClientID;
            PlayerTag = i_playerTag;
            ProfilePictureURL = i_profilePictureURL;
            CampName = i_campName;
            ProfileType = i_profileType;
            MetaProfile = i_metaProfile;
        }
    }
}
