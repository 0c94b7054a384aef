using BrataRen.MergeDragons;
using UnityEngine;

/// <summary>
/// The engine's part for the start: creates the game's object with Game and runs frames until the
/// start is done, the social module enabled or the backend failed, then quits.
/// </summary>
public static class Program
{
    public static int Main()
    {
        new GameObject("Game").AddComponent<Game>();

        GGSocialFriendsService social = GGServices.GetSocialFriendsService();
        for (int frame = 0; frame < 600 && !social.IsSocialModuleEnabled() && GGServices.GetGameBackendService().AuthenticationError == null; frame++)
        {
            Engine.RunFrame(1f / 60f);
        }
        bool enabled = social.IsSocialModuleEnabled();
        Application.Quit();
        return enabled ? 0 : 1;
    }
}
