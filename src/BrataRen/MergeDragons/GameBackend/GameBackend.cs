namespace BrataRen.MergeDragons.GameBackend
{
    /// <summary>
    /// The game backend's modules, as the social service reaches them.
    /// </summary>
    public static class GameBackend
    {
        public static MDSocialGBSModule MDSocialModule
        {
            get { return GGServices.GetGameBackendService().GetModule<MDSocialGBSModule>(); }
        }
    }
}
