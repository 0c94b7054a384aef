/*
 * A friend request record. It adds a source string and an integer status to the base sender,
 * recipient and key, and passes those three up to the base constructor.
 */
namespace BrataRen.MergeDragons
{
    public class GGFriendRequestModel : GGBaseRequestModel
    {
        public string FriendSource;
        public int FriendRequestStatus;
        public GGFriendRequestModel(GGUserModel i_from, GGUserModel i_to, string i_requestKey, string i_friendSource, int i_friendRequestStatus) : base(i_from, i_to, i_requestKey)
        {
            FriendSource = i_friendSource;
            FriendRequestStatus = i_friendRequestStatus;
        }
    }
}
