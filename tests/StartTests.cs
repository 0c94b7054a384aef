/*
 * Runs GameStart.Start with its log captured and checks that contexts were initialized, the device
 * authenticated and the social module enabled. The social service's own player id must equal the
 * backend client id.
 */
using BrataRen.MergeDragons;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheStartAuthenticatesAndEnablesTheSocialModule()
    {
        string log = GameStart.Log(() => GameStart.Start());

        Assert.Contains("Contexts initialized", log);
        Assert.Contains("Device authenticated", log);
        Assert.Contains("Social module is enabled for current user!", log);
        Assert.True(GGServices.GetSocialFriendsService().IsSocialModuleEnabled());
        Assert.Equal(GGServices.GetGameBackendService().ClientID, GGServices.GetSocialFriendsService().GetMyUserModel().PlayerID);
    }
}
