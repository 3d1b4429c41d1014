using BepInEx.Logging;
using System;
using System.Collections.Generic;
using System.Reflection;
using SpaceCraft;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Utilities;

namespace CalviRio.PlanetCrafterSpawn
{
    // Keeps the game out of the way while one of our windows is open. The game's
    // open-window field is set to a marker state, the game's player input is switched
    // off, and the cursor is freed. When the hold ends, the marker is taken down again
    // if it is still ours, only the actions this hold switched off are switched back on,
    // and the cursor is locked again if it was locked before and no game window is open.
    // The field is found by name and its type is checked before use; a build without it
    // leaves the game alone.
    internal sealed class InputHold
    {
        // The field the game fills with the currently open window. Missing or retyped
        // in a future build, the hold reports itself unavailable and the windows keep
        // the game's behaviour.
        private static readonly FieldInfo OpenedUi =
            typeof(WindowsHandler).GetField("_openedUi", BindingFlags.Instance | BindingFlags.NonPublic);

        // The open-window state our windows put up while they hold the game.
        private const DataConfig.UiType Marker = (DataConfig.UiType)12;

        private readonly ManualLogSource log;
        /// <summary>
        /// Holds only actions this hold switched off, each once, so End switches on nothing the
        /// game had off itself.
        /// </summary>
        private readonly List<InputAction> disabled = new List<InputAction>();
        private WindowsHandler windows;
        private PlayerMainController player;
        /// <summary>
        /// True only while the open-window field holds the marker by our doing; End takes the
        /// marker down only then.
        /// </summary>
        private bool markerSet;
        /// <summary>
        /// Read before the cursor is freed; read afterwards it would always say unlocked, and End
        /// would never lock it again.
        /// </summary>
        private bool cursorWasLocked;

        public InputHold(ManualLogSource log)
        {
            this.log = log;
        }

        public bool Active { get; private set; }

        // The player the hold was taken for.
        public PlayerMainController Player { get { return player; } }

        // Whether the game's open-window state is visible at all in this build.
        public static bool Available { get { return OpenedUi != null && OpenedUi.FieldType == typeof(DataConfig.UiType); } }

        // false when the hold could not be taken (the field is missing in this build,
        // or setting it failed).
        public bool Begin(PlayerMainController who)
        {
            // Already taken: nothing more to do.
            if (Active)
            {
                // Returns before cursorWasLocked is read again, since the cursor is already free
                // and that value would be wrong.
                return true;
            }
            WindowsHandler w = SafeManager<WindowsHandler>();
            if (w == null || who == null || !Available)
            {
                if (!Available)
                {
                    log.LogWarning("Input hold unavailable: WindowsHandler._openedUi not found in this build.");
                }
                return false;
            }
            windows = w;
            player = who;
            try
            {
                cursorWasLocked = Cursor.lockState == CursorLockMode.Locked;
                OpenedUi.SetValue(windows, Marker);
                // Set only after the field took the marker, so a SetValue that throws never leads
                // End to write None over the game's own state.
                markerSet = true;
                // Set before Keep so that a failure from here on still reaches End in the catch
                // and gets undone.
                Active = true;
                Keep();
                // Let go of the crosshair so the window is operable.
                SetCursorLocked(false);
            }
            catch (Exception e)
            {
                // Whatever of the hold was got up is taken down again.
                log.LogWarning("Input hold could not start (" + e.GetType().Name + "); undone.");
                // Not active means SetValue failed, and nothing was changed that needs undoing.
                if (Active) End("the hold could not start");
                windows = null;
                player = null;
                return false;
            }
            log.LogInfo("Input held: " + disabled.Count + " game actions off.");
            return true;
        }

        // Called while the hold is up to keep the game's input asleep: any game action
        // switched back on is switched off again. Returns the reason the hold has to end
        // if the world has changed underneath it or a game window has opened, else null.
        public string Check()
        {
            if (!Active)
            {
                return null;
            }
            WindowsHandler w = SafeManager<WindowsHandler>();
            // A different handler than the one the hold was taken on means a new world; the marker
            // was set on the old one.
            if (w == null || w != windows || player == null || !player)
            {
                return "the world changed";
            }
            DataConfig.UiType opened;
            try
            {
                opened = w.GetOpenedUi();
            }
            catch (Exception)
            {
                return "the window handler went away";
            }
            if (opened != Marker)
            {
                // The game has replaced our marker with its own window, so there is
                // no marker of ours left to take down.
                markerSet = false;
                return "a game window opened (" + opened + ")";
            }
            // The game can switch its actions back on while the hold is up, so they are switched
            // off again on every check.
            Keep();
            return null;
        }

        private void Keep()
        {
            foreach (InputActionAsset asset in GameInputAssets())
            {
                foreach (InputActionMap map in asset.actionMaps)
                {
                    foreach (InputAction a in map.actions)
                    {
                        // Actions already off are left unlisted, so End does not switch on what
                        // the game had off.
                        if (!a.enabled)
                        {
                            continue;
                        }
                        a.Disable();
                        // Keep runs on every check, and an action the game switched back on is met
                        // again; it stays listed once.
                        if (!disabled.Contains(a))
                        {
                            disabled.Add(a);
                        }
                    }
                }
            }
        }

        // The player's input dispatcher map and the gamepad handler's map, each once.
        private IEnumerable<InputActionAsset> GameInputAssets()
        {
            List<InputActionAsset> assets = new List<InputActionAsset>();
            try
            {
                PlayerInputDispatcher dispatcher = player != null ? player.GetComponent<PlayerInputDispatcher>() : null;
                if (dispatcher != null && dispatcher.inputMap != null)
                {
                    assets.Add(dispatcher.inputMap);
                }
                WindowsGamepadHandler gamepad = SafeManager<WindowsGamepadHandler>();
                // Both may hand out the same asset; it is walked once.
                if (gamepad != null && gamepad.InputMap != null && !assets.Contains(gamepad.InputMap))
                {
                    assets.Add(gamepad.InputMap);
                }
            }
            catch (Exception e)
            {
                log.LogWarning("Game input lookup failed: " + e.GetType().Name);
            }
            return assets;
        }

        public void End(string why)
        {
            if (!Active)
            {
                return;
            }
            // Cleared before the undo steps, so a later End or Check returns at once even if a
            // step below fails.
            Active = false;
            // Actions that a game window now open needs stay off; the game's own
            // window handling gives them back.
            HashSet<InputAction> keep = GameWindowActions();
            try
            {
                // Only our own marker is taken down; a game window that opened since
                // keeps its state.
                if (markerSet && windows != null && windows && windows.GetOpenedUi() == Marker)
                {
                    OpenedUi.SetValue(windows, DataConfig.UiType.None);
                }
            }
            catch (Exception e)
            {
                log.LogWarning("Input hold marker cleanup: " + e.GetType().Name);
            }
            // Cleared in every case, also when the field held something else or reading it failed.
            markerSet = false;
            int restored = 0;
            int kept = 0;
            foreach (InputAction a in disabled)
            {
                if (keep.Contains(a))
                {
                    kept++;
                    continue;
                }
                try
                {
                    a.Enable();
                    restored++;
                }
                catch (Exception e)
                {
                    log.LogWarning("Could not switch a game key back on: " + e.GetType().Name);
                }
            }
            if (kept > 0)
            {
                log.LogInfo("Input: " + kept + " game actions left to the game's open window.");
            }
            // Emptied so the next Begin starts from a fresh list.
            disabled.Clear();
            // The cursor is locked again only if it was locked when the hold was taken
            // and no game window is open now.
            try
            {
                bool gameUp = windows != null && windows && windows.GetHasUiOpen();
                if (cursorWasLocked && !gameUp)
                {
                    SetCursorLocked(true);
                }
            }
            catch (Exception e)
            {
                log.LogWarning("Input hold cursor restore: " + e.GetType().Name);
            }
            // Dropped so a later Begin does not reuse a handler or player from a world that may be
            // gone.
            windows = null;
            player = null;
            // Drops the keyboard focus a text field of our windows may still hold.
            GUIUtility.keyboardControl = 0;
            log.LogInfo("Input released (" + why + "); " + restored + " game actions back on.");
        }

        // The actions of the first two maps of the gamepad handler's input when a game
        // window other than ours is open; empty otherwise.
        private HashSet<InputAction> GameWindowActions()
        {
            HashSet<InputAction> kept = new HashSet<InputAction>();
            try
            {
                if (windows == null || !windows)
                {
                    return kept;
                }
                DataConfig.UiType open = windows.GetOpenedUi();
                if (open == DataConfig.UiType.None || open == Marker)
                {
                    return kept;
                }
                WindowsGamepadHandler w = SafeManager<WindowsGamepadHandler>();
                if (w == null || w.InputMap == null)
                {
                    return kept;
                }
                ReadOnlyArray<InputActionMap> maps = w.InputMap.actionMaps;
                // Fewer than two maps are fine; maps after the second are never kept back.
                for (int m = 0; m < maps.Count && m < 2; m++)
                {
                    foreach (InputAction a in maps[m].actions)
                    {
                        kept.Add(a);
                    }
                }
            }
            catch (Exception e)
            {
                log.LogWarning("Game window input lookup failed: " + e.GetType().Name);
            }
            return kept;
        }

        // The game's own cursor handling where it works; Unity's calls otherwise.
        private static void SetCursorLocked(bool locked)
        {
            try
            {
                CursorStateManager.SetLockCursorStatus(locked);
            }
            catch (Exception)
            {
                Cursor.lockState = locked ? CursorLockMode.Locked : CursorLockMode.None;
                Cursor.visible = !locked;
            }
        }

        public static T SafeManager<T>() where T : MonoBehaviour
        {
            try
            {
                T manager = Managers.GetManager<T>();
                // A destroyed manager and a lookup that throws both come out as null.
                return manager != null && manager ? manager : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
