// GameSparksServer stands in for the game's backend server (a game's server can't be had).
// It is a plain in-memory model: no process, no network. Requests and responses are JSON text,
// and callbacks are called synchronously before Authenticate/Send return.
//
// Conventions:
//   friend entry status   0 active, 1 hidden, 2 blocked (nothing here hides a friend; the status exists for the list)
//   friend request status 0 pending, 1 accepted, 2 declined
//   gift status           0 pending, 1 accepted, 2 declined
//   gift type             0 sent, 1 received (as seen by the player asking for the gift lists)
//   responseType          0 accepts, 1 declines; any other value is an error
//   Every request carries "ggClientID" (the requester) and "requestTimestamp". An unknown requester,
//   call name, target player, tag, request key, gift key or persisted key is an error (onError(message)).
//   New players: client ID is a Guid "N" string, name "Player N", tag "P" + 5 digits, camp name and picture
//   URL null, profile type 0, meta profile of zeros (bestLevelID null), social module off, no friends.
//   GetPlayerCampData answers from the persisted values under HomeSaveKey and MonstersSaveKey (set by
//   SetPersistedValue) and is an error when the player has no home save.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameSparks
{
    public class GameSparksServer
    {
        public static readonly GameSparksServer Instance = new GameSparksServer();

        public const string HomeSaveKey = "campHomeSave";
        public const string MonstersSaveKey = "campMonstersSave";

        private sealed class Player
        {
            public string ClientID, Name, Tag, CampName, PictureURL;
            public JObject Meta;
            public bool SocialEnabled;
            // Other player's client ID -> this player's entry for them.
            public readonly Dictionary<string, (int Status, string Source)> Friends = new Dictionary<string, (int, string)>();
            public readonly Dictionary<string, string> Persisted = new Dictionary<string, string>();
        }

        private sealed class ServerError : Exception
        {
            public ServerError(string message) : base(message) { }
        }

        private readonly object gate = new object();
        private readonly Random random = new Random();
        private readonly Dictionary<string, string> clientIDByDevice = new Dictionary<string, string>();
        private readonly Dictionary<string, Player> players = new Dictionary<string, Player>();
        private readonly Dictionary<string, JObject> friendRequests = new Dictionary<string, JObject>(); // by requestKey
        private readonly Dictionary<string, JObject> gifts = new Dictionary<string, JObject>();          // by giftKey
        private readonly Dictionary<string, Func<Player, JObject, JObject>> calls;

        public GameSparksServer()
        {
            calls = new Dictionary<string, Func<Player, JObject, JObject>>
            {
                ["EnableSocialModuleForPlayer"] = (me, req) => { me.SocialEnabled = true; return ProfileResponse(me); },
                ["GetPlayerProfileByID"] = (me, req) => ProfileResponse(RequirePlayer((string)req["ggClientIDToGet"])),
                ["GetPlayerProfileByTag"] = (me, req) => ProfileResponse(
                    players.Values.FirstOrDefault(p => p.Tag == (string)req["playerTag"]) ?? throw new ServerError("Unknown player tag: " + req["playerTag"])),
                ["UpdatePlayerProfileCampName"] = (me, req) => { me.CampName = (string)req["campName"]; return new JObject(); },
                ["UpdatePlayerProfilePictureURL"] = (me, req) => { me.PictureURL = (string)req["profilePictureURL"]; return new JObject(); },
                ["UpdatePlayerProfileCampData"] = (me, req) =>
                {
                    me.CampName = (string)req["campName"];
                    me.PictureURL = (string)req["profilePictureURL"];
                    return ProfileResponse(me);
                },
                ["UpdatePlayerMetaProfile"] = UpdateMetaProfile,
                ["GetPlayerCampData"] = GetCampData,
                ["AddPlayerAsFriend"] = (me, req) =>
                {
                    Player other = RequireOther(me, (string)req["ggClientIDToAddAsFriend"]);
                    MakeFriends(me, other, (string)req["friendSource"]);
                    return new JObject();
                },
                ["SendFriendRequest"] = SendFriendRequest,
                ["RespondFriendRequest"] = RespondFriendRequest,
                ["BlockPlayer"] = BlockPlayer,
                ["UnblockPlayer"] = (me, req) =>
                {
                    Player other = RequirePlayer((string)req["ggClientIDToUnblock"]);
                    if (!me.Friends.TryGetValue(other.ClientID, out var entry) || entry.Status != 2)
                        throw new ServerError("Player is not blocked: " + other.ClientID);
                    me.Friends.Remove(other.ClientID);
                    return new JObject();
                },
                ["RemoveFriend"] = (me, req) =>
                {
                    Player other = RequirePlayer((string)req["ggClientIDToRemove"]);
                    if (!RemoveFriendship(me, other)) throw new ServerError("Players are not friends: " + other.ClientID);
                    return new JObject();
                },
                ["SendGift"] = SendGift,
                ["RespondGiftRequest"] = RespondGift,
                ["GetFriendLists"] = GetFriendLists,
                ["GetGiftLists"] = GetGiftLists,
                ["GetFriendRequests"] = (me, req) => new JObject
                {
                    ["activeFriendRequestsList"] = new JArray(friendRequests.Values
                        .Where(r => (string)r["playerID_2"] == me.ClientID && (int)r["status"] == 0)
                        .Select(r => new JObject
                        {
                            ["requesterPlayerProfile"] = ProfileOf(RequirePlayer((string)r["playerID_1"])),
                            ["requestStatus"] = r["status"],
                            ["friendSource"] = r["source"],
                            ["requestKey"] = r["requestKey"],
                        })),
                },
                ["GetRandomFriendSuggestions"] = Suggestions,
                ["SetPersistedValue"] = (me, req) =>
                {
                    string key = (string)req["key"];
                    if (string.IsNullOrEmpty(key)) throw new ServerError("A persisted value needs a key");
                    me.Persisted[key] = (string)req["value"];
                    return new JObject();
                },
            };
        }

        public void Authenticate(string deviceID, Action<string, long> onAuthenticated, Action<string> onError)
        {
            if (string.IsNullOrEmpty(deviceID)) { onError?.Invoke("An empty device ID can't authenticate"); return; }
            string clientID;
            lock (gate)
            {
                if (!clientIDByDevice.TryGetValue(deviceID, out clientID))
                {
                    int number = players.Count + 1;
                    var player = new Player
                    {
                        ClientID = Guid.NewGuid().ToString("N"),
                        Name = "Player " + number,
                        Tag = "P" + number.ToString("D5"),
                        Meta = new JObject { ["starCount"] = 0, ["dragonPower"] = 0, ["score"] = 0, ["dragonsDiscovered"] = 0, ["bestLevelID"] = null },
                    };
                    players[player.ClientID] = player;
                    clientIDByDevice[deviceID] = clientID = player.ClientID;
                }
            }
            onAuthenticated?.Invoke(clientID, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        }

        public void Send(string callName, string requestJson, Action<string> onResponse, Action<string> onError)
        {
            string response = null, error = null;
            try
            {
                lock (gate)
                {
                    if (callName == null || !calls.TryGetValue(callName, out var call)) throw new ServerError("Unknown call: " + callName);
                    JObject request = JObject.Parse(requestJson ?? "");
                    Player requester = players.TryGetValue((string)request["ggClientID"] ?? "", out var p) ? p
                        : throw new ServerError("Unknown requester: " + request["ggClientID"]);
                    response = call(requester, request).ToString(Formatting.None);
                }
            }
            catch (Exception e) when (e is ServerError || e is JsonException || e is ArgumentException || e is InvalidCastException || e is FormatException)
            {
                error = e.Message;
            }
            if (error != null) onError?.Invoke(error);
            else onResponse?.Invoke(response);
        }

        public string GetPersistedValue(string clientID, string key)
        {
            lock (gate)
            {
                return clientID != null && key != null && players.TryGetValue(clientID, out var p) && p.Persisted.TryGetValue(key, out var value) ? value : null;
            }
        }

        private Player RequirePlayer(string clientID)
        {
            return clientID != null && players.TryGetValue(clientID, out var p) ? p : throw new ServerError("Unknown player: " + clientID);
        }

        private Player RequireOther(Player me, string clientID)
        {
            Player other = RequirePlayer(clientID);
            if (other == me) throw new ServerError("A player can't do this with themselves");
            return other;
        }

        private static JObject ProfileOf(Player p) => new JObject
        {
            ["ggProfileID"] = p.ClientID,
            ["playerTag"] = p.Tag,
            ["profilePictureURL"] = p.PictureURL,
            ["playerName"] = p.Name,
            ["campName"] = p.CampName,
            ["profileType"] = 0, // every player here has the default profile type
            ["metaProfile"] = p.Meta.DeepClone(),
        };

        private static JObject ProfileResponse(Player p) => new JObject { ["playerProfile"] = ProfileOf(p) };

        private static int ResponseStatus(JObject req)
        {
            int type = (int?)req["responseType"] ?? -1;
            if (type != 0 && type != 1) throw new ServerError("Unknown responseType: " + req["responseType"]);
            return type == 0 ? 1 : 2;
        }

        private static void MakeFriends(Player a, Player b, string source)
        {
            a.Friends[b.ClientID] = (0, source);
            b.Friends[a.ClientID] = (0, source);
        }

        // Removes an active or hidden friendship on both sides (a block on the other side stays); false when none.
        private static bool RemoveFriendship(Player me, Player other)
        {
            if (!me.Friends.TryGetValue(other.ClientID, out var mine) || mine.Status == 2) return false;
            me.Friends.Remove(other.ClientID);
            if (other.Friends.TryGetValue(me.ClientID, out var theirs) && theirs.Status != 2) other.Friends.Remove(me.ClientID);
            return true;
        }

        private JObject UpdateMetaProfile(Player me, JObject req)
        {
            if (!(req["metaProfile"] is JObject meta)) throw new ServerError("UpdatePlayerMetaProfile needs a metaProfile object");
            foreach (string name in new[] { "starCount", "dragonPower", "score", "dragonsDiscovered", "bestLevelID" })
                if (meta[name] != null) me.Meta[name] = meta[name].DeepClone();
            return ProfileResponse(me);
        }

        private JObject GetCampData(Player me, JObject req)
        {
            Player p = RequirePlayer((string)req["ggClientIDToGet"]);
            if (!p.Persisted.TryGetValue(HomeSaveKey, out string home) || home == null)
                throw new ServerError("Player has no camp save: " + p.ClientID);
            p.Persisted.TryGetValue(MonstersSaveKey, out string monsters);
            return new JObject { ["playerHomeSaveData"] = home, ["playerMonstersSaveData"] = monsters };
        }

        private JObject SendFriendRequest(Player me, JObject req)
        {
            Player other = RequireOther(me, (string)req["ggClientIDToSendRequest"]);
            var request = new JObject
            {
                ["playerID_1"] = me.ClientID,
                ["playerID_2"] = other.ClientID,
                ["status"] = 0,
                ["source"] = req["friendSource"]?.DeepClone(),
                ["requestKey"] = Guid.NewGuid().ToString("N"),
            };
            friendRequests[(string)request["requestKey"]] = request;
            return new JObject { ["sendFriendRequest"] = request.DeepClone() };
        }

        private JObject RespondFriendRequest(Player me, JObject req)
        {
            string key = (string)req["requestKey"];
            if (key == null || !friendRequests.TryGetValue(key, out JObject request)) throw new ServerError("Unknown friend request: " + key);
            if ((string)request["playerID_2"] != me.ClientID) throw new ServerError("Only the recipient may answer friend request " + key);
            if ((int)request["status"] != 0) throw new ServerError("Friend request is no longer pending: " + key);
            int status = ResponseStatus(req);
            request["status"] = status;
            if (status == 1) MakeFriends(RequirePlayer((string)request["playerID_1"]), me, (string)request["source"]);
            return new JObject { ["requestKey"] = key };
        }

        private JObject BlockPlayer(Player me, JObject req)
        {
            Player other = RequireOther(me, (string)req["ggClientIDToBlock"]);
            string source = me.Friends.TryGetValue(other.ClientID, out var old) ? old.Source : "block";
            RemoveFriendship(me, other);
            me.Friends[other.ClientID] = (2, source);
            return new JObject();
        }

        private JObject SendGift(Player me, JObject req)
        {
            Player other = RequireOther(me, (string)req["ggClientIDToSendGift"]);
            string key = Guid.NewGuid().ToString("N");
            gifts[key] = new JObject { ["from"] = me.ClientID, ["to"] = other.ClientID, ["giftID"] = req["giftID"]?.DeepClone(), ["status"] = 0 };
            return new JObject();
        }

        private JObject RespondGift(Player me, JObject req)
        {
            string key = (string)req["giftKey"];
            if (key == null || !gifts.TryGetValue(key, out JObject gift)) throw new ServerError("Unknown gift: " + key);
            if ((string)gift["to"] != me.ClientID) throw new ServerError("Only the recipient may answer gift " + key);
            if ((int)gift["status"] != 0) throw new ServerError("Gift is no longer pending: " + key);
            gift["status"] = ResponseStatus(req);
            return new JObject { ["giftKey"] = key, ["responseType"] = req["responseType"] };
        }

        private JObject GetFriendLists(Player me, JObject req)
        {
            var response = new JObject();
            void AddList(string flag, string name, int status)
            {
                if ((bool?)req[flag] != true) return;
                response[name] = new JArray(me.Friends.Where(f => f.Value.Status == status).Select(f => new JObject
                {
                    ["profileData"] = ProfileOf(RequirePlayer(f.Key)),
                    ["source"] = f.Value.Source,
                    ["status"] = f.Value.Status,
                }));
            }
            AddList("fetchActiveFriendsListFlag", "activeFriendsList", 0);
            AddList("fetchHiddenFriendsListFlag", "hiddenFriendsList", 1);
            AddList("fetchBlockedPlayerListFlag", "blockedPlayersList", 2);
            return response;
        }

        private JObject GetGiftLists(Player me, JObject req)
        {
            var response = new JObject();
            void AddList(string flag, string name, string mySide, string otherSide, int type)
            {
                if ((bool?)req[flag] != true) return;
                response[name] = new JArray(gifts.Where(g => (string)g.Value[mySide] == me.ClientID).Select(g => new JObject
                {
                    ["participantPlayerProfile"] = ProfileOf(RequirePlayer((string)g.Value[otherSide])),
                    ["giftID"] = g.Value["giftID"],
                    ["status"] = g.Value["status"],
                    ["type"] = type,
                    ["requestKey"] = g.Key,
                }));
            }
            AddList("fetchSentGiftsListFlag", "sentGiftsList", "from", "to", 0);
            AddList("fetchReceivedGiftsListFlag", "receivedGiftsList", "to", "from", 1);
            return response;
        }

        private JObject Suggestions(Player me, JObject req)
        {
            int count = (int?)req["count"] ?? 0;
            if (count <= 0) throw new ServerError("GetRandomFriendSuggestions needs a count > 0");
            var candidates = players.Values
                .Where(p => p != me && p.SocialEnabled && !me.Friends.ContainsKey(p.ClientID) && !p.Friends.ContainsKey(me.ClientID))
                .OrderBy(p => random.Next())
                .Take(count);
            return new JObject { ["randomFriendSuggestions"] = new JArray(candidates.Select(ProfileOf)) };
        }
    }
}
