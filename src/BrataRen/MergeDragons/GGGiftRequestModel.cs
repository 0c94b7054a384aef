/*
 * A gift request record that adds a gift ID to the base sender, recipient and key.
 */
namespace BrataRen.MergeDragons
{
    public class GGGiftRequestModel : GGBaseRequestModel
    {
        public string GiftID;
        public GGGiftRequestModel(GGUserModel i_from, GGUserModel i_to, string i_requestKey, string i_giftID) : base(i_from, i_to, i_requestKey)
        {
            GiftID = i_giftID;
        }
    }
}
