/*
 * Drives the social friends service end to end, with GameStart.Start run in the constructor, which
 * xUnit calls for each test. OtherPlayer instances play other accounts: they call backend
 * operations by name with JObject arguments and read JObject replies, while the service acts as
 * the local player. Each callback is checked right after the call that receives it, so the tests
 * rely on callbacks running before those calls return. Some tests go below the service to the
 * MDSocialGBSModule, and one replaces its adapter by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BrataRen.Framework.Services.GameBackend;
using BrataRen.Framework.Services.GameBackend.LiveEvent;
using BrataRen.MergeDragons;
using GameSparks;
using Newtonsoft.Json.Linq;
using Xunit;
using Module = BrataRen.MergeDragons.GameBackend.GameBackend;

/// <summary>
/// The social jobs, through the service that the start created, its module, the live adapter and the
/// backend stand-in.
/// </summary>
public class SocialTests
{
    readonly GGSocialFriendsService social;

    public SocialTests()
    {
        GameStart.Start();
        social = GGServices.GetSocialFriendsService();
    }

    /// <summary>
    /// Passed as the error callback wherever a failure is not expected, so any error throws and
    /// fails the test.
    /// </summary>
    static Action Fail = () => throw new Exception("error callback");

    /// <summary>
    /// Fetches the three friend lists in the order active, hidden and blocked. An entry is null
    /// when the backend has none of that kind.
    /// </summary>
    List<GGUserModel>[] FriendLists()
    {
        List<GGUserModel>[] lists = null;
        social.GetFriendLists((active, hidden, blocked) => lists = new[] { active, hidden, blocked }, Fail);
        return lists;
    }

    [Fact]
    public void MyUserModelIsMyOwnProfile()
    {
        GGUserModel me = social.GetMyUserModel();
        Assert.True(me.IsOwnProfile);
        // The own user model carries the backend's client id as its player id.
        Assert.Equal(GGServices.GetGameBackendService().ClientID, me.PlayerID);
        Assert.False(string.IsNullOrEmpty(me.PlayerTag));
    }

    [Fact]
    public void ProfileInfoAndStatsReachTheBackend()
    {
        // On a fresh start no camp profile has been set yet.
        Assert.False(social.HasCampProfileBeenSet());
        bool done = false;
        social.SetProfileInfo("Sunny Camp", "Profile_picture_3", () => done = true, Fail);
        Assert.True(done);
        Assert.True(social.HasCampProfileBeenSet());
        Assert.Equal("Profile_picture_3", social.GetMyUserModel().ProfilePicUrl);

        // The arguments land on DragonPower, StarCount, Score, DragonsDiscovered and BestLevelId
        // in that order, and the camp name set above is kept alongside them.
        social.SetUserStats(120, 9, 4500, 14, "Level_Grasslands_2", () => { }, Fail);
        GGUserModel me = social.GetMyUserModel();
        Assert.Equal(new object[] { 120, 9, 4500, 14, "Level_Grasslands_2", "Sunny Camp" },
            new object[] { me.DragonPower, me.StarCount, me.Score, me.DragonsDiscovered, me.BestLevelId, me.CampName });
    }

    [Fact]
    public void FriendListsHoldActiveAndBlockedPlayers()
    {
        var friend = new OtherPlayer();
        var stranger = new OtherPlayer();
        // The friend adds me directly, with no request to answer, and appears on my active list
        // with the source it gave.
        friend.Call("AddPlayerAsFriend", new JObject { ["ggClientIDToAddAsFriend"] = social.GetMyUserModel().PlayerID, ["friendSource"] = "tag" });
        social.BlockPlayer(stranger.AsUser(), () => { }, Fail);

        List<GGUserModel>[] lists = FriendLists();
        Assert.Equal(friend.ClientID, Assert.Single(lists[0]).PlayerID);
        Assert.Equal("tag", lists[0][0].FriendSource);
        // An empty list comes back as null rather than as an empty list, here the hidden one.
        Assert.Null(lists[1]);
        Assert.Equal(stranger.ClientID, Assert.Single(lists[2]).PlayerID);
        // A blocked entry carries status 2.
        Assert.Equal(2, lists[2][0].Status);

        social.UnblockPlayer(stranger.AsUser(), () => { }, Fail);
        Assert.Null(FriendLists()[2]);
        bool failed = false;
        // Unblocking someone who is no longer blocked goes to the error callback.
        social.UnblockPlayer(stranger.AsUser(), () => { }, () => failed = true);
        Assert.True(failed);
    }

    [Fact]
    public void AnAcceptedInviteMakesBothFriends()
    {
        var invited = new OtherPlayer();
        GGFriendRequestModel sent = null;
        social.InviteFriend(invited.AsUser(), "find_friends", request => sent = request, Fail);
        // A newly sent request has status 0.
        Assert.Equal(0, sent.FriendRequestStatus);

        var pending = (JObject)Assert.Single((JArray)invited.Call("GetFriendRequests", new JObject())["activeFriendRequestsList"]);
        Assert.Equal(sent.RequestKey, (string)pending["requestKey"]);
        // Response type 0 accepts, as the active list that follows shows.
        invited.Call("RespondFriendRequest", new JObject { ["requestKey"] = sent.RequestKey, ["responseType"] = 0 });
        Assert.Equal(invited.ClientID, Assert.Single(FriendLists()[0]).PlayerID);

        // The other way: a request to me, answered through the service.
        var inviter = new OtherPlayer();
        inviter.Call("SendFriendRequest", new JObject { ["ggClientIDToSendRequest"] = social.GetMyUserModel().PlayerID, ["friendSource"] = "tag" });
        List<GGFriendRequestModel> requests = null;
        social.GetFriendsRequestsList(list => requests = list, Fail);
        GGFriendRequestModel request = Assert.Single(requests);
        Assert.Equal(inviter.ClientID, request.From.PlayerID);
        string answeredKey = null;
        // Answering through the service passes the request's key to the success callback.
        social.RespondFriendRequest(request, 0, key => answeredKey = key, Fail);
        Assert.Equal(request.RequestKey, answeredKey);

        var theirFriends = (JArray)inviter.Call("GetFriendLists", new JObject { ["fetchActiveFriendsListFlag"] = true })["activeFriendsList"];
        Assert.Equal(social.GetMyUserModel().PlayerID, (string)theirFriends.Single()["profileData"]["ggProfileID"]);
        social.GetFriendsRequestsList(list => requests = list, Fail);
        // With its only request answered, the request list comes back null.
        Assert.Null(requests);
    }

    [Fact]
    public void SuggestionsAndTagLookUpOtherPlayers()
    {
        var friend = new OtherPlayer();
        var other = new OtherPlayer();
        // The friend accepts inside the success callback, so the two are friends before the
        // suggestions are fetched.
        social.InviteFriend(friend.AsUser(), "find_friends", r => friend.Call("RespondFriendRequest", new JObject { ["requestKey"] = r.RequestKey, ["responseType"] = 0 }), Fail);

        List<GGUserModel> suggestions = null;
        // Suggestions leave out current friends and the player themself, and a count of 1 returns
        // exactly one user.
        social.GetFindFriendsList(1000, users => suggestions = users, Fail);
        Assert.Contains(suggestions, user => user.PlayerID == other.ClientID);
        Assert.DoesNotContain(suggestions, user => user.PlayerID == friend.ClientID || user.PlayerID == social.GetMyUserModel().PlayerID);
        social.GetFindFriendsList(1, users => suggestions = users, Fail);
        Assert.Single(suggestions);

        GGUserModel found = null;
        social.GetUserByTag((string)other.Profile["playerTag"], user => found = user, Fail);
        Assert.Equal(other.ClientID, found.PlayerID);
        bool failed = false;
        // An unknown tag goes to the error callback.
        social.GetUserByTag("no such tag", user => { }, () => failed = true);
        Assert.True(failed);

        // A reply without a profile, as the mock adapter gives, is a failure too.
        typeof(MDSocialGBSModule).GetField("adapter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Module.MDSocialModule, new MockMDSocialRemoteAdapter());
        failed = false;
        social.GetUserByTag((string)other.Profile["playerTag"], user => { }, () => failed = true);
        Assert.True(failed);
    }

    [Fact]
    public void GiftsGoUpToTheDailyAllowanceThenCoolDown()
    {
        var friend = new OtherPlayer();
        GGUserModel user = friend.AsUser();
        int sent = 0;
        // The daily allowance here is five gifts. Each send lowers the count left by one, from 4
        // down to 0, and cooldown starts only after the fifth send.
        for (int i = 0; i < 5; i++)
        {
            Assert.False(social.IsGiftingInCooldown());
            social.SendGiftToUser(user, new GGGiftModel(friend.ClientID, "Fruit_Pear", null), () => sent++, Fail);
            Assert.Equal(4 - i, social.GetNumberOfGiftsLeftToSend());
        }
        Assert.True(social.IsGiftingInCooldown());
        // The recipient of a gift is remembered until the cooldown ends, and a player never sent a
        // gift is not.
        Assert.True(social.HasUserBeenSentGift(user));
        Assert.False(social.HasUserBeenSentGift(new OtherPlayer().AsUser()));
        // Past the allowance nothing is sent, and the error callback tells so.
        bool refused = false;
        // A sixth send neither reaches the success callback nor raises sent above 5.
        social.SendGiftToUser(user, new GGGiftModel(friend.ClientID, "Fruit_Pear", null), () => sent++, () => refused = true);
        Assert.Equal(5, sent);
        Assert.True(refused);

        List<GGGiftRequestModel> received = null, sentGifts = null;
        social.GetGiftRequestLists((r, s) => { received = r; sentGifts = s; }, Fail);
        // No gift was received, so that list comes back null.
        Assert.Null(received);
        Assert.Equal(5, sentGifts.Count);
        // Each sent entry's From holds the friend's id.
        Assert.All(sentGifts, gift => Assert.Equal(friend.ClientID, gift.From.PlayerID));
        var theirs = (JArray)friend.Call("GetGiftLists", new JObject { ["fetchReceivedGiftsListFlag"] = true })["receivedGiftsList"];
        // The friend's received list holds all five gifts.
        Assert.Equal(5, theirs.Count);

        // When the cooldown has passed, the allowance and the recipients start again.
        Game.Instance.player.giftResetTime = DateTime.UtcNow.AddMinutes(-1).Ticks;
        // The reset time is assigned as UTC ticks. Set one minute in the past, it restores the
        // allowance of 5 and clears who has been sent a gift.
        Assert.Equal(5, social.GetNumberOfGiftsLeftToSend());
        Assert.False(social.HasUserBeenSentGift(user));
    }

    [Fact]
    public void AReceivedGiftIsAnsweredOnce()
    {
        var friend = new OtherPlayer();
        // The friend sends a gift straight through the backend, so it appears on my received list.
        friend.Call("SendGift", new JObject { ["ggClientIDToSendGift"] = social.GetMyUserModel().PlayerID, ["giftID"] = "Magic_Coin_2_Root" });
        List<GGGiftRequestModel> received = null;
        social.GetGiftRequestLists((r, s) => received = r, Fail, true, false);
        GGGiftRequestModel gift = Assert.Single(received);
        Assert.Equal("Magic_Coin_2_Root", gift.GiftID);

        string answeredKey = null;
        int answer = -1;
        // The success callback gets back the request's key and answer 0.
        social.RespondGiftRequest(new GGGiftModel(friend.ClientID, gift.GiftID, gift.RequestKey), 0, (key, type) => { answeredKey = key; answer = type; }, Fail);
        Assert.Equal(gift.RequestKey, answeredKey);
        Assert.Equal(0, answer);
        var theirs = (JArray)friend.Call("GetGiftLists", new JObject { ["fetchSentGiftsListFlag"] = true })["sentGiftsList"];
        // On the sender's side the answered gift now has status 1.
        Assert.Equal(1, (int)theirs.Single()["status"]);

        bool failed = false;
        // A second answer to the same gift goes to the error callback.
        social.RespondGiftRequest(new GGGiftModel(friend.ClientID, gift.GiftID, gift.RequestKey), 1, (key, type) => { }, () => failed = true);
        Assert.True(failed);
    }

    [Fact]
    public void VisitingAFriendsCampShowsIt()
    {
        var friend = new OtherPlayer();
        // The friend's camp is stored on the backend as base64 of BinaryWriter output under the
        // home save key. It holds a level id, the numbers 1, 2 and 1, then an item that the test
        // later finds at index (2, 1).
        friend.Call("SetPersistedValue", new JObject { ["key"] = GameSparksServer.HomeSaveKey, ["value"] = Convert.ToBase64String(Bytes(w =>
        {
            w.Write("Level_Home"); w.Write(1); w.Write(2); w.Write(1); w.Write("Tree_Stump_1");
        })) });
        // The dragon save holds a leading 1 and then one dragon's prefab, name, level, power,
        // summoned flag and level id, matched field by field below.
        friend.Call("SetPersistedValue", new JObject { ["key"] = GameSparksServer.MonstersSaveKey, ["value"] = Convert.ToBase64String(Bytes(w =>
        {
            w.Write(1); w.Write("Dragon_Fire_3"); w.Write("Ember"); w.Write(3); w.Write(240); w.Write(true); w.Write("Level_Home");
        })) });

        bool shown = false;
        GGUserModel user = friend.AsUser();
        // A successful visit stores the visited user and the parsed camp on Game.Instance before
        // calling back.
        social.VisitCamp(user, () => shown = true, Fail);

        Assert.True(shown);
        Assert.Same(user, Game.Instance.friendCampUser);
        GGFriendCamp camp = Game.Instance.friendCamp;
        Assert.Equal("Tree_Stump_1", camp.level.items[new GGIndex(2, 1)]);
        GGDragonInfo dragon = Assert.Single(camp.monsters.dragons);
        Assert.Equal(new object[] { "Dragon_Fire_3", "Ember", 3, 240, true, "Level_Home" },
            new object[] { dragon.prefabName, dragon.firstName, dragon.level, dragon.power, dragon.isSummoned, dragon.levelId });
        // The home land, with the premium land 2 overlay laid over its locked column.
        Assert.Equal("Land", camp.map.cells.Get(new GGIndex(0, 0)));
        Assert.Equal("PremiumLand2", camp.map.cells.Get(new GGIndex(3, 2)));

        bool failed = false;
        // A player with no saved camp makes the visit fail.
        social.VisitCamp(new OtherPlayer().AsUser(), () => { }, () => failed = true);
        Assert.True(failed);
    }

    /// <summary>
    /// Writes through a BinaryWriter into memory and returns a copy of all bytes written.
    /// </summary>
    static byte[] Bytes(Action<BinaryWriter> write)
    {
        var stream = new MemoryStream();
        write(new BinaryWriter(stream));
        return stream.ToArray();
    }

    [Fact]
    public void TheModulesOtherCallsReachTheBackend()
    {
        MDSocialGBSModule module = Module.MDSocialModule;
        var other = new OtherPlayer();
        // The module calls take request objects that carry their own success and error callbacks,
        // and here the error callbacks rethrow the backend exception.
        module.UpdatePlayerProfileCampName(new UpdatePlayerProfileCampNameRequest("Moss Camp", r => { }, e => throw e));
        module.UpdatePlayerProfilePictureURL(new UpdatePlayerProfilePictureURLRequest("Profile_picture_7", r => { }, e => throw e));
        PlayerProfileRO me = null;
        // Reading my profile back by id shows both updates.
        module.GetPlayerProfileByID(new GetPlayerProfileByIDGBSRequest(social.GetMyUserModel().PlayerID, r => me = r.PlayerProfile, e => throw e));
        Assert.Equal("Moss Camp", me.CampName);
        Assert.Equal("Profile_picture_7", me.ProfilePictureURL);

        // The friend source given here comes back on the friend entry.
        module.AddPlayerAsFriend(new AddPlayerAsFriendRequest(other.ClientID, "facebook", r => { }, e => throw e));
        Assert.Equal("facebook", Assert.Single(FriendLists()[0]).FriendSource);
        module.RemoveFriend(new RemoveFriendRequest(other.ClientID, r => { }, e => throw e));
        Assert.Null(FriendLists()[0]);
        GameBackendServiceException error = null;
        // Removing someone who is not a friend reports an error whose message contains "not
        // friends".
        module.RemoveFriend(new RemoveFriendRequest(other.ClientID, r => { }, e => error = e));
        Assert.Contains("not friends", error.Message);
    }

    [Fact]
    public void AnInvalidRequestGoesToItsErrorCallbackAndNotTheBackend()
    {
        MDSocialGBSModule module = Module.MDSocialModule;
        var errors = new List<string>();
        // Both success callbacks throw, so the test fails if either request reaches the backend.
        // The error callbacks collect messages naming each request type.
        module.GetPlayerCampData(new GetPlayerCampDataRequest("", r => throw new Exception("sent"), e => errors.Add(e.Message)));
        module.GetRandomFriendSuggestions(new GetRandomFriendSuggestionsRequest(0, r => throw new Exception("sent"), e => errors.Add(e.Message)));
        Assert.Equal(new[] { "Invalid request: GetPlayerCampDataRequest", "Invalid request: GetRandomFriendSuggestionsRequest" }, errors);
    }

    [Fact]
    public void TheFactoryGivesTheLiveAdapterOnlyForGamesparks()
    {
        // The name match is case-sensitive: only "Gamesparks" gives the live adapter, while the
        // lowercase spelling yields the mock one and a log line.
        Assert.IsType<GameSparksMDSocialRemoteAdapter>(MDSocialRemoteAdapterFactory.GetMDSocialRemoteAdapter("Gamesparks"));
        IMDSocialRemoteAdapter mock = null;
        string log = GameStart.Log(() => mock = MDSocialRemoteAdapterFactory.GetMDSocialRemoteAdapter("gamesparks"));
        Assert.IsType<MockMDSocialRemoteAdapter>(mock);
        Assert.Contains("Using the mock adapter", log);
    }
}
