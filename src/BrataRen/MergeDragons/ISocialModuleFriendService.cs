namespace BrataRen.MergeDragons
{
    /// <summary>
    /// The social module's friend service, as GGSocialFriendsService provides it.
    /// </summary>
    public interface ISocialModuleFriendService
    {
    }
}
