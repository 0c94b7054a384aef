/*
 * Tests that drive the game-side jobs through the running game. The constructor starts the game on
 * a new data folder. Calling GameStart.Start again with that folder acts as a restart on the same
 * device, so a test can check what was saved to disk. Application.Quit sends OnApplicationQuit
 * first, which is how quit-time saves get written. GameStart.Log captures console output so a test
 * can check log lines, and OtherPlayer supplies a second backend player to send gifts to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrataRen.Framework.Services.CRMService;
using BrataRen.Framework.GGAnalytics.SDK;
using BrataRen.MergeDragons;
using GameSparks;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// The game-side jobs, through the game as the start joins it.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own empty folder and
    /// starts as a new device with a new player.
    /// </summary>
    readonly string dataPath = GameStart.NewDataPath();

    public GameTests()
    {
        GameStart.Start(dataPath);
    }

    [Fact]
    public void ChaliceDataIsReadBackAfterARestart()
    {
        ChaliceTestManager.SetChaliceData(JObject.Parse(
            "{ chaliceCap: 30, startingChaliceCount: 12, chaliceRefreshDurationSeconds: 900, chaliceCostByLevelId: { Level_Start_2: 4 } }"));
        // The restart clears the cached chalice data in GameStart.Start, so the asserts below read
        // the values back from storage, not from memory.
        GameStart.Start(dataPath);

        Assert.Equal(30, ChaliceTestManager.GetChaliceCap());
        Assert.Equal(12, ChaliceTestManager.GetChaliceStartingCount());
        Assert.Equal(900, ChaliceTestManager.GetChaliceRefreshDurationInSeconds(600));
        Assert.Equal(4, ChaliceTestManager.GetChaliceCostForLevel("Level_Start_2", 1));
        // A level with no entry in chaliceCostByLevelId gets the default passed in, here 1.
        Assert.Equal(1, ChaliceTestManager.GetChaliceCostForLevel("Level_Start_3", 1));
        // Stored with updateRemote, so the backend holds it too.
        Assert.Contains("\"chaliceCap\":30", GameSparksServer.Instance.GetPersistedValue(GGServices.GetGameBackendService().ClientID, "sttg/chalicedata"));
    }

    [Fact]
    public void WithoutChaliceDataTheEnergyDefaultsHold()
    {
        // The JSON has a cap but no starting count, duration or costs, so it is rejected as a
        // whole and the cap of 30 is not kept either.
        string log = GameStart.Log(() => ChaliceTestManager.SetChaliceData("{ chaliceCap: 30 }"));

        Assert.Contains("[CHALICE] Invalid chalice data", log);
        Assert.Equal(Globals.CurrencyBaseStorageAmounts[CurrencyID.Energy], ChaliceTestManager.GetChaliceCap());
        // Without data, each getter falls back: the cap is the Energy base storage, the starting
        // count is that storage plus 8, and the duration and level cost are the defaults passed in
        // (600 and 2).
        Assert.Equal(Globals.CurrencyBaseStorageAmounts[CurrencyID.Energy] + 8, ChaliceTestManager.GetChaliceStartingCount());
        Assert.Equal(600, ChaliceTestManager.GetChaliceRefreshDurationInSeconds(600));
        Assert.Equal(2, ChaliceTestManager.GetChaliceCostForLevel("Level_Start_2", 2));
    }

    [Fact]
    public void AGemCodeCreditsSavesAndReports()
    {
        string log = GameStart.Log(() =>
            Assert.True(GGServices.GetCRMService().CompleteRedeem(new RedeemedCodeData("GEMS50", MDGemCodeICRMServiceRedeemImpl.ProductType, 50))));

        Assert.Contains("CRM_CODE_REDEEM: 50 Premium for code GEMS50", log);
        // A restart on the same folder shows the 50 gems were written to the save, not only
        // credited in memory.
        GameStart.Start(dataPath);
        Assert.Equal(50, SaveData_PlayerData.GetSaveDataObject().balances[CurrencyID.Premium]);

        // Only the gem code's product type is handled; an unknown product type returns false and
        // leaves no Energy entry in the balances.
        Assert.False(GGServices.GetCRMService().CompleteRedeem(new RedeemedCodeData("ENERGY", "energy_pack", 20)));
        Assert.False(SaveData_PlayerData.GetSaveDataObject().balances.ContainsKey(CurrencyID.Energy));
    }

    [Fact]
    public void ACreditPastTheBaseStorageIsNotKept()
    {
        int storage = Globals.CurrencyBaseStorageAmounts[CurrencyID.Energy];
        // Credit returns the part that does not fit. Filling to storage minus 10 returns 0. Adding
        // 25 more keeps 10 and returns the other 15, so the balance ends exactly at storage.
        Assert.Equal(0, Currencies.Credit(CurrencyID.Energy, storage - 10, EnumEconEarnType.CRM_CODE_REDEEM, null, null, null));
        Assert.Equal(15, Currencies.Credit(CurrencyID.Energy, 25, EnumEconEarnType.CRM_CODE_REDEEM, null, null, null));
        Assert.Equal(storage, SaveData_PlayerData.GetSaveDataObject().balances[CurrencyID.Energy]);
    }

    [Fact]
    public void InvitesCountOncePerCooldownAndEarnTheSocialDragon()
    {
        GGSocialFriendsService social = GGServices.GetSocialFriendsService();
        Assert.False(social.IsSocialInviteInCooldown());
        social.SocialInviteSent();
        // The second send falls inside the cooldown started by the first, so the count stays at 1.
        social.SocialInviteSent();

        Assert.Equal(1, social.GetSocialInvitesSent());
        Assert.True(social.IsSocialInviteInCooldown());
        // A cooldown just started reads as 22h 59m, because the seconds left fall just short of 23
        // whole hours and partial minutes are dropped.
        Assert.Equal("Your friend dragon comes back in 22h 59m", social.GetFormattedInviteCooldown());
        // A single invite is not enough to claim the social dragon.
        Assert.False(social.TryClaimSocialDragon());

        for (int i = 0; i < 3; i++)
        {
            // Setting the reset time a second in the past ends the cooldown, so each of these
            // three sends counts, which brings the total to 4.
            Game.Instance.player.inviteResetTime = DateTime.UtcNow.AddSeconds(-1).Ticks;
            social.SocialInviteSent();
        }
        // Quitting sends OnApplicationQuit, which saves the invite count, so the restart on the
        // same folder reads back 4.
        UnityEngine.Application.Quit();
        GameStart.Start(dataPath);

        social = GGServices.GetSocialFriendsService();
        Assert.True(social.IsSocialInviteInCooldown());
        Assert.Equal(4, social.GetSocialInvitesSent());
        Assert.True(social.TryClaimSocialDragon());
        // A successful claim uses up the invites and sets the count back to 0.
        Assert.Equal(0, social.GetSocialInvitesSent());
    }

    [Fact]
    public void TheGiftAllowanceIsSavedOnQuitting()
    {
        GGSocialFriendsService social = GGServices.GetSocialFriendsService();
        var friend = new OtherPlayer();
        for (int i = 0; i < 5; i++)
            social.SendGiftToUser(friend.AsUser(), new GGGiftModel(friend.ClientID, "Fruit_Pear", null), () => { }, () => throw new Exception("error callback"));
        UnityEngine.Application.Quit();
        GameStart.Start(dataPath);

        social = GGServices.GetSocialFriendsService();
        // Only OnApplicationQuit saves the allowance, so after the restart it still reads 0 gifts
        // left, with the cooldown running.
        Assert.Equal(0, social.GetNumberOfGiftsLeftToSend());
        Assert.True(social.IsGiftingInCooldown());
    }

    [Fact]
    public void CooldownTextsReadTheTimeLeft()
    {
        GGSocialFriendsService social = GGServices.GetSocialFriendsService();
        // A new player's find-friends cooldown is just under 24 hours, so it reads 23h 59m.
        Assert.Equal("23h 59m", social.GetFormattedFindFriendsCooldown());

        Game.Instance.player.giftResetTime = DateTime.UtcNow.AddHours(2).AddMinutes(30).AddSeconds(30).Ticks;
        // The gift cooldown text is the localized "Starts in {0}" with a line break before the
        // time. The 30 seconds are dropped, so 2h 30m 30s shows as 2h 30m.
        Assert.Equal("Starts in \n2h 30m", social.GetFormattedGiftCooldown());
    }

    [Theory]
    [InlineData(100000, "1d 3h")]
    [InlineData(3725, "1h 2m")]
    [InlineData(125, "2m 5s")]
    [InlineData(59, "59s")]
    [InlineData(-30, "0s")]
    public void TimeSpansShowTheirTwoLargestUnits(int seconds, string text)
    {
        // Only the two largest non-zero units are kept. For example, 100000 s is 1d 3h 46m 40s and
        // shows as "1d 3h", and 3725 s is 1h 2m 5s and shows as "1h 2m". A negative span shows as
        // "0s".
        Assert.Equal(text, GGEventDefinition.FormatTimeSpan(TimeSpan.FromSeconds(seconds)));
    }

    [Fact]
    public void GiftCooldownSecondsRoundAsAsked()
    {
        // With rounding up, 59.2 s becomes 60 s and shows as "1m 0s". Without it, the seconds are
        // cut to 59.
        Assert.Equal("1m 0s", Timer.GetDisplayString(59.2f, true));
        Assert.Equal("59s", Timer.GetDisplayString(59.2f, false));
    }

    [Fact]
    public void AFailedAuthenticationLogsAndLeavesTheSocialModuleOff()
    {
        // A device whose stored ID is empty can't authenticate.
        File.WriteAllText(Path.Combine(dataPath, "localdb.json"), "{ \"gbs/deviceid\": \"\" }");
        string log = GameStart.Log(() => GameStart.Start(dataPath));

        Assert.Contains("Authentication failed", log);
        // The failure is kept on the backend service as AuthenticationError, not thrown, and the
        // social module stays disabled.
        Assert.NotNull(GGServices.GetGameBackendService().AuthenticationError);
        Assert.False(GGServices.GetSocialFriendsService().IsSocialModuleEnabled());
    }
}
