using System;
using System.Collections.Generic;
using System.Globalization;
using SpaceCraft;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

namespace CalviRio.PlanetCrafterSpawn.Example
{
    /// <summary>Does what the game and BepInEx do for the plug-in: runs Unity's frames on the stand-ins, with a
    /// keyboard, a gamepad and a mouse, loads the plug-in as BepInEx does, and plays it from typed commands.</summary>
    public sealed class Host
    {
        public Plugin Plugin { get; }
        public World World { get; private set; }
        public Keyboard Keyboard { get; } = InputSystem.AddDevice<Keyboard>();
        public Gamepad Gamepad { get; } = InputSystem.AddDevice<Gamepad>();
        public Mouse Mouse { get; } = InputSystem.AddDevice<Mouse>();

        // Where the last click or scroll happened, in IMGUI's top-left coordinates.
        private Vector2 pointer = new Vector2(Screen.width / 2f, Screen.height / 2f);

        public Host()
        {
            // BepInEx puts every plug-in on one game object it keeps for the whole run; Awake binds the settings.
            Plugin = new GameObject("BepInEx_Manager").AddComponent<Plugin>();
            EngineLoop.Frame();
        }

        public void Frames(int n)
        {
            for (int i = 0; i < Math.Max(1, n); i++) EngineLoop.Frame();
        }

        /// <summary>Runs one command; each that acts runs at least one frame.</summary>
        public void Run(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            string rest = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "load":
                    World?.Leave();
                    World = World.Load(rest == "client");
                    Frames(1);
                    break;
                case "leave":
                    World?.Leave();
                    World = null;
                    Frames(1);
                    break;
                case "frames":
                    if (int.TryParse(rest, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n)) Frames(n);
                    else Console.WriteLine("Not a number of frames: " + rest + ".");
                    break;
                case "key": Key(rest); break;
                case "pad": Pad(rest.Split('+')); break;
                case "stick": Stick(rest); break;
                case "gamepad":
                    Gamepad.layout = rest;
                    Frames(1);
                    break;
                case "type":
                    foreach (char c in rest)
                    {
                        Event.Queue(new Event { type = EventType.KeyDown, character = c });
                        Frames(1);
                    }
                    break;
                case "click": Click(rest, 1); break;
                case "dclick": Click(rest, 2); break;
                case "scroll":
                    if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float turn))
                    {
                        Console.WriteLine("Not a wheel turn: " + rest + ".");
                        break;
                    }
                    Event.Queue(new Event { type = EventType.ScrollWheel, mousePosition = pointer, delta = new Vector2(0f, turn) });
                    Frames(1);
                    break;
                case "lang":
                    Localization.SetLanguage(rest);
                    Frames(1);
                    break;
                case "window":
                    if (World == null) Console.WriteLine("No world loaded.");
                    else if (rest == "none") World.Windows.CloseUi();
                    else if (Enum.TryParse(rest, true, out DataConfig.UiType ui)) World.Windows.OpenUi(ui);
                    else
                    {
                        Console.WriteLine("No window " + rest + ".");
                        break;
                    }
                    Frames(1);
                    break;
                case "set": Set(rest); break;
                case "backpack":
                    Frames(1);
                    PrintBackpack();
                    break;
                case "screen":
                    Frames(1);
                    foreach (DrawnControl c in GUI.Drawn)
                        Console.WriteLine(c.Kind + " \"" + c.Text.Replace("\n", " / ") + "\" " + c.Rect + (c.Focused ? " [focus]" : ""));
                    break;
                default:
                    Console.WriteLine("Unknown command: " + words[0]);
                    Frames(1);
                    break;
            }
        }

        // A key by its Input System name, and the same key as IMGUI sees it; the text field reads only Backspace.
        private void Key(string name)
        {
            if (!(Keyboard.TryGetChildControl(name) is ButtonControl key))
            {
                Console.WriteLine("No key " + name + ".");
                return;
            }
            char character = name == "space" ? ' ' : name.Length == 1 ? name[0] : '\0';
            Event.Queue(new Event { type = EventType.KeyDown, keyCode = name == "backspace" ? KeyCode.Backspace : KeyCode.None,
                character = character });
            Press(key);
        }

        // Gamepad controls pressed together.
        private void Pad(string[] names)
        {
            List<ButtonControl> buttons = new List<ButtonControl>();
            foreach (string name in names)
            {
                if (Gamepad.TryGetChildControl(name.Trim()) is ButtonControl b) buttons.Add(b);
                else Console.WriteLine("No controller button " + name.Trim() + ".");
            }
            Press(buttons.ToArray());
        }

        // As a real press: down for one frame, then up for one, so two presses in a row count twice.
        private void Press(params ButtonControl[] buttons)
        {
            InputSystem.Tap(buttons);
            Frames(2);
        }

        // The left stick held at X, Y (each -1 to 1) until the next stick command; 0 0 lets go.
        private void Stick(string xy)
        {
            string[] parts = xy.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2 || !float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
            {
                Console.WriteLine("The stick takes X Y, each -1 to 1.");
                return;
            }
            Gamepad.leftStick.Set(new Vector2(x, y));
            Frames(1);
        }

        // A click on the first control of the last frame whose text holds the words, or on a point.
        private void Click(string what, int clicks)
        {
            string[] xy = what.Split(' ');
            if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
            {
                pointer = new Vector2(x, y);
            }
            else
            {
                DrawnControl hit = GUI.Drawn.Find(c => c.Text.Contains(what));
                if (hit == null)
                {
                    Console.WriteLine("Nothing on screen reads \"" + what + "\".");
                    return;
                }
                pointer = hit.Rect.center;
            }
            // The Input System counts from the bottom of the screen, IMGUI from the top.
            Mouse.position.Set(new Vector2(pointer.x, Screen.height - pointer.y));
            Event.Queue(new Event { type = EventType.MouseDown, mousePosition = pointer, button = 0, clickCount = clicks });
            Event.Queue(new Event { type = EventType.MouseUp, mousePosition = pointer, button = 0, clickCount = clicks });
            Press(Mouse.leftButton);
        }

        // A setting changed while the game runs, as a settings window would.
        private void Set(string rest)
        {
            string[] parts = rest.Split(new[] { ' ' }, 3);
            BepInEx.Configuration.ConfigEntryBase entry = parts.Length == 3 ? Plugin.Config[parts[0], parts[1]] : null;
            if (entry == null) Console.WriteLine("No setting " + rest + ".");
            else entry.SetSerializedValue(parts[2]);
            Frames(1);
        }

        private void PrintBackpack()
        {
            if (World == null)
            {
                Console.WriteLine("No world loaded.");
                return;
            }
            List<string> ids = new List<string>();
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (WorldObject wo in World.Backpack.GetInsideWorldObjects())
            {
                string id = wo.GetGroup().GetId();
                if (!counts.ContainsKey(id)) { ids.Add(id); counts[id] = 0; }
                counts[id]++;
            }
            Console.WriteLine("Backpack " + World.Backpack.GetInsideWorldObjects().Count + "/" + World.Backpack.GetSize()
                + (ids.Count == 0 ? ": empty" : ": " + string.Join(", ", ids.ConvertAll(id => id + " x" + counts[id]))));
        }
    }
}
