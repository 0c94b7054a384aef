using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BrataRen.MergeDragons;
using GameSparks;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// Starts the game as the engine would: a GameObject with Game.
/// </summary>
static class GameStart
{
    /// <summary>
    /// With no folder, the local store gets a new one: a new device, so a new player on the backend. The
    /// same folder again is a restart on the same device.
    /// </summary>
    public static Game Start(string dataPath = null)
    {
        Application.persistentDataPath = dataPath ?? NewDataPath();
        // A restart begins a new process, without what the last one cached.
        typeof(ChaliceTestManager).GetField("chaliceDataCached", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        return new GameObject("Game").AddComponent<Game>();
    }

    public static string NewDataPath()
    {
        return Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    }

    /// <summary>
    /// What the code logs while it runs.
    /// </summary>
    public static string Log(Action action)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }
}

/// <summary>
/// Another player, acting through the backend stand-in from a device of its own.
/// </summary>
class OtherPlayer
{
    public string ClientID;
    public readonly JObject Profile;

    public OtherPlayer()
    {
        GameSparksServer.Instance.Authenticate(Guid.NewGuid().ToString("N"), (id, time) => ClientID = id, error => throw new Exception(error));
        Profile = (JObject)Call("EnableSocialModuleForPlayer", new JObject())["playerProfile"];
    }

    public GGUserModel AsUser()
    {
        return new GGUserModel(ClientID, (string)Profile["playerTag"], (string)Profile["playerName"], null, null, 0, 0, 0, 0, new List<GGUserModel>(), null);
    }

    public JObject Call(string call, JObject request)
    {
        request["ggClientID"] = ClientID;
        JObject response = null;
        GameSparksServer.Instance.Send(call, request.ToString(), json => response = JObject.Parse(json), error => throw new Exception(error));
        return response;
    }
}
