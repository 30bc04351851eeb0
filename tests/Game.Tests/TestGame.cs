/*
 * Gives each test its own game: a new temporary folder named by a GUID, handed to the host through
 * the GAME_DATA variable, an engine reset, and a random generator seeded with 1 so runs repeat.
 * Environment variables and the engine are shared by the whole process, so the assembly attribute
 * turns off parallel test runs. Every host command writes into one StringWriter. Dispose resets
 * the engine again and deletes the folder.
 */
using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>A run of the game on a fresh data folder, driven through the host's commands.</summary>
    public sealed class TestGame : IDisposable
    {
        public readonly StringWriter Out = new StringWriter();
        public readonly GameHost Host;
        public readonly string Data;

        public TestGame(string scene = null, string language = null)
        {
            Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Data);
            Environment.SetEnvironmentVariable("GAME_DATA", Data);
            // A null language clears GAME_LANGUAGE, so a value set by an earlier test does not
            // carry over.
            Environment.SetEnvironmentVariable("GAME_LANGUAGE", language);
            Engine.Reset();
            UnityEngine.Random.InitState(1);
            Host = new GameHost(Out);
            // With no scene, the host is created but idle, and the test sets up state and calls
            // Start itself.
            if (scene != null) Host.Start(scene);
        }

        /// <summary>Runs the commands and returns what they printed.</summary>
        public string Run(params string[] lines)
        {
            // Output builds up across calls, so the length before running marks where this batch's
            // text begins.
            int start = Out.ToString().Length;
            foreach (var line in lines) Host.Execute(line);
            return Out.ToString().Substring(start);
        }

        public static T Component<T>(string obj) where T : Component
        {
            return GameHost.Find(obj).GetComponent<T>();
        }

        public static string Text(string obj) { return Component<UnityEngine.UI.Text>(obj).text; }

        public static bool Shown(string obj) { return GameHost.Find(obj).activeInHierarchy; }

        public void Dispose()
        {
            Engine.Reset();
            Environment.SetEnvironmentVariable("GAME_LANGUAGE", null);
            // An IOException while deleting is ignored, so a failed delete does not fail the test.
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }
}
