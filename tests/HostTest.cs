using System;
using System.Collections.Generic;
using System.IO;
using CalviRio.PlanetCrafterSpawn.Example;
using SpaceCraft;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

// The engine, the game and the plug-in keep static state, as they do in the game: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalviRio.PlanetCrafterSpawn.Tests
{
    /// <summary>A fresh plug-in on the example host, as BepInEx loads it, in a working folder of its own
    /// (its cfg file goes there) and with its log captured.</summary>
    public abstract class HostTest : IDisposable
    {
        protected readonly Host Host;
        private readonly StringWriter log = new StringWriter();
        private readonly TextWriter console = Console.Out;
        private readonly string folder, wasFolder = Environment.CurrentDirectory;

        protected HostTest()
        {
            folder = Directory.CreateTempSubdirectory("spawn-test").FullName;
            Environment.CurrentDirectory = folder;
            Console.SetOut(log);
            Localization.SetLanguage("english");
            Host = new Host();
        }

        protected string Log => log.ToString();

        protected string CfgFile => Path.Combine(folder, "BepInEx", "config", Plugin.Guid + ".cfg");

        protected void Run(params string[] commands)
        {
            foreach (string c in commands) Host.Run(c);
        }

        /// <summary>The first control of the last frame whose text holds the words, or null.</summary>
        protected static DrawnControl Drawn(string text)
        {
            return GUI.Drawn.Find(c => c.Text.Contains(text));
        }

        protected List<string> Backpack()
        {
            return Host.World.Backpack.GetInsideWorldObjects().ConvertAll(wo => wo.GetGroup().GetId());
        }

        public void Dispose()
        {
            Host.World?.Leave();
            UnityEngine.Object.Destroy(Host.Plugin.gameObject);
            EngineLoop.Frame();
            InputSystem.RemoveDevice(Host.Keyboard);
            InputSystem.RemoveDevice(Host.Gamepad);
            InputSystem.RemoveDevice(Host.Mouse);
            // The next test starts from English and a focused game.
            Localization.SetLanguage("english");
            Application.isFocused = true;
            Console.SetOut(console);
            Environment.CurrentDirectory = wasFolder;
            Directory.Delete(folder, true);
            NoEngineErrors();
        }

        /// <summary>What the engine caught from a frame's Update, OnGUI or coroutines fails the test.</summary>
        internal static void NoEngineErrors()
        {
            Exception[] thrown = EngineLoop.Errors.ToArray();
            EngineLoop.Errors.Clear();
            Assert.Empty(thrown);
        }
    }
}
