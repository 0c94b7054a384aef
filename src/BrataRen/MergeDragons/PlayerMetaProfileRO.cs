/*
 * Holds a player's game progress in its JSON form: star count, dragon power, score, dragons
 * discovered and the ID of the best level.
 */
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class PlayerMetaProfileRO
    {
        [JsonProperty(PropertyName = "starCount")]
        public int StarCount;
        [JsonProperty(PropertyName = "dragonPower")]
        public int DragonPower;
        [JsonProperty(PropertyName = "score")]
        public int Score;
        [JsonProperty(PropertyName = "dragonsDiscovered")]
        public int DragonsDiscovered;
        /// <summary>
        /// Serialized as "bestLevelID" although the field is spelled BestLevelId.
        /// </summary>
        [JsonProperty(PropertyName = "bestLevelID")]
        public string BestLevelId;
        
        /// <summary>
        /// Leaves every number at 0 and BestLevelId null until the fields are assigned.
        /// </summary>
        public PlayerMetaProfileRO() { }
        
        /// <summary>
        /// Copies each argument as given; no value is range-checked, so negatives are kept.
        /// </summary>
        public PlayerMetaProfileRO(int i_starCount, int i_dragonPower, int i_score, int i_dragonsDiscovered,
            string i_bestLevelId)
        {
            StarCount = i_starCount;
            DragonPower = i_dragonPower;
            Score = i_score;
            DragonsDiscovered = i_dragonsDiscovered;
            BestLevelId = i_bestLevelId;
        }
    }
}
