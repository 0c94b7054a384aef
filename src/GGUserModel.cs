/*
 * A public data holder for a player's social profile, extended with gift recipients, a friend
 * source, a status and a profile type. The constructor copies its arguments into the fields.
 */
using System.Collections.Generic;
using BrataRen.Framework.Common;
using BrataRen.MergeDragons;

public class GGUserModel
{
    public string PlayerID;
    public string PlayerTag;
    public string PlayerName;
    public string CampName;
    public string ProfilePicUrl;
    public int DragonPower;
    public int DragonsDiscovered;
    public int Score;
    public int StarCount;
    public string BestLevelId;
    /// <summary>
    /// A nested list of the same type. The constructor stores the caller's reference, not a copy.
    /// </summary>
    public List<GGUserModel> GiftRecipients;
    public bool IsOwnProfile;

    /// <summary>
    /// The constructor does not set these, so they start as null and 0 until assigned.
    /// </summary>
    public string FriendSource;
    public int Status;
    public int ProfileType;
    /// <summary>
    /// ProfileType defaults to 0 and IsOwnProfile to false when omitted. i_bestLevelId comes after
    /// the recipients list in the argument order, unlike in GGSocialPlayer.
    /// </summary>
    public GGUserModel(string i_playerID, string i_playerTag, string i_playerName, string i_campName, string i_profilePicUrl, int i_dragonPower, int i_dragonsDiscovered, int i_score, int i_starCount, List<GGUserModel> i_giftRecipients, string i_bestLevelId, int i_profileType = 0,bool i_isOwnProfile = false)
    {
        PlayerID = i_playerID;
        PlayerTag = i_playerTag;
        PlayerName = i_playerName;
        CampName = i_campName;
        ProfilePicUrl = i_profilePicUrl;
        DragonPower = i_dragonPower;
        DragonsDiscovered = i_dragonsDiscovered;
        Score = i_score;
        StarCount = i_starCount;
        BestLevelId = i_bestLevelId;
        GiftRecipients = i_giftRecipients;
        ProfileType = i_profileType;
        IsOwnProfile = i_isOwnProfile;
    }
}
