using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh engine over a temporary Assets folder, and the errors logged meanwhile.</summary>
public class GameWorld : IDisposable
{
    public readonly string Assets;
    public readonly List<string> Errors = new List<string>();

    public GameWorld()
    {
        EngineLoop.Reset();
        Assets = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Assets);
        Application.dataPath = Assets;
        Application.persistentDataPath = Path.Combine(Assets, "persistent");
        Application.logMessageReceived += OnLog;
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception) Errors.Add(condition);
    }

    /// <summary>Writes a file under the temporary Assets folder.</summary>
    public string Write(string relativePath, string text)
    {
        string path = Path.Combine(Assets, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        EngineLoop.Reset();
        try { Directory.Delete(Assets, true); } catch (IOException) { }
    }
}
