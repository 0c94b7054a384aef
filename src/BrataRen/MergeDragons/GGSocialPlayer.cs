/*
 * Plain data holders for one player's social profile and for a list of such profiles. Each field
 * is public and set from a constructor argument.
 */
using System.Collections.Generic;
using BrataRen.Framework.Common;

namespace BrataRen.MergeDragons
{
    public class GGSocialPlayer
    {
        public string PlayerID;
        public string PlayerTag;
        public string PlayerName;
        public string CampName;
        public string ProfilePictureURL;
        public int DragonPower;
        public int DragonsDiscovered;
        public int Score;
        public int StarCount;
        public string BestLevelID;
        public readonly bool IsOwnProfile;


        /// <summary>
        /// Private, so code outside the class must go through the full constructor.
        /// </summary>
        private GGSocialPlayer()
        {
            
        }
        
        /// <summary>
        /// IsOwnProfile is readonly, so it is fixed here and defaults to false when omitted. Every
        /// other field stays writable after construction.
        /// </summary>
        public GGSocialPlayer(string i_playerID, string i_playerTag, string i_playerName, string i_campName, string i_profilePictureURL, int i_dragonPower, int i_dragonsDiscovered, int i_score, int i_starCount, string i_bestLevelID, bool i_isOwnProfile = false)
        {
            PlayerID = i_playerID;
            PlayerTag = i_playerTag;
            PlayerName = i_playerName;
            CampName = i_campName;
            ProfilePictureURL = i_profilePictureURL;
            DragonPower = i_dragonPower;
            DragonsDiscovered = i_dragonsDiscovered;
            Score = i_score;
            StarCount = i_starCount;
            BestLevelID = i_bestLevelID;
            IsOwnProfile = i_isOwnProfile;
        }
    }
    
    public class GGSocialPlayerList
    {
        public List<GGSocialPlayer> PlayerList;
        
        /// <summary>
        /// Stores the caller's list reference itself, so later changes to that list show through
        /// PlayerList.
        /// </summary>
        public GGSocialPlayerList(List<GGSocialPlayer> i_playerList)
        {
            PlayerList = i_playerList;
        }
    }
}
