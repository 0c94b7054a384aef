namespace BrataRen.Framework.Services.GameBackend.Leaderboard
{
    /// <summary>
    /// A backend module that the game enables and does not call here.
    /// </summary>
    public class LeaderboardGBSModule
    {
    }
}
