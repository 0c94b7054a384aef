using System;
using System.IO;
using System.Reflection;
using BrataRen.MergeDragons;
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
