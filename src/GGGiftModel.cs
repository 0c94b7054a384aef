/*
 * Records one gift: the player ID, the gift ID and the key of the related gift request.
 */
using BrataRen.MergeDragons;

public class GGGiftModel
{
    public string PlayerId;
    public string GiftId;
    public string GiftRequestKey;
    public GGGiftModel(string i_playerId, string i_giftId, string i_giftRequestKey)
    {
        PlayerId = i_playerId;
        GiftId = i_giftId;
        GiftRequestKey = i_giftRequestKey;
    }
}
