using System;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

namespace CalviRio.PlanetCrafterSpawn
{
    /// One rebindable key: a small input action rebuilt whenever its path changes, plus a
    /// keyboard fallback read at Update time that catches a press the action missed.
    internal sealed class HotKey : IDisposable
    {
        private readonly ConfigEntry<string> path;
        private readonly ManualLogSource log;
        private readonly string name;
        private readonly EventHandler rebind;
        private UnityEngine.InputSystem.InputAction action;
        private bool logged;

        public HotKey(string name, ConfigEntry<string> path, ManualLogSource log)
        {
            this.name = name;
            this.path = path;
            this.log = log;
            // Every config change rebinds at once, until Dispose lets go of the entry.
            rebind = (_, _) => Bind();
            path.SettingChanged += rebind;
            Bind();
        }

        public string Path => path.Value;
        public string Label => KeyCheck.Label(path?.Value, false);
        private bool Unset => KeyCheck.Empty(path?.Value);

        private void Bind()
        {
            // The old action is shut down before a new one is built, so two never listen together.
            action?.Disable();
            action?.Dispose();
            action = null;
            // Cleared so the new binding is reported once by Tick.
            logged = false;
            // An empty path leaves no action, and Pressed then always returns false.
            if (Unset) return;
            try
            {
                action = new UnityEngine.InputSystem.InputAction("CalviRio" + name,
                    UnityEngine.InputSystem.InputActionType.Button, path.Value);
                action.Enable();
            }
            catch (Exception ex)
            {
                // A rejected path leaves the action null. Pressed still tries the path directly.
                log.LogWarning(name + " key binding was rejected: " + ex.GetType().Name);
            }
        }

        /// Keeps the action enabled across scene loads, logs the first match only.
        public void Tick()
        {
            // Turns the action back on if anything disabled it.
            if (action is { enabled: false }) action.Enable();
            if (action is { enabled: true } && !logged)
            {
                logged = true;
                log.LogInfo(name + " key " + path.Value + " is on, matched to " + action.controls.Count + " control(s).");
            }
        }

        /// The bound action, or else any button on the key's path pressed this frame.
        public bool Pressed(out string via)
        {
            via = null;
            if (Unset) return false;
            if (action != null && action.WasPressedThisFrame()) { via = "action"; return true; }
            var keyboard = UnityEngine.InputSystem.Keyboard.current;
            // The fallback runs only on frames with a keyboard press. Without a keyboard, a press
            // counts only through the action.
            if (keyboard == null || !keyboard.anyKey.wasPressedThisFrame) return false;
            try
            {
                // FindControls returns a disposable list, which is released here.
                using var list = UnityEngine.InputSystem.InputSystem.FindControls(path.Value);
                for (var i = 0; i < list.Count; i++)
                {
                    // Only button controls count, and the first pressed one wins.
                    if (list[i] is not ButtonControl button || !button.wasPressedThisFrame) continue;
                    via = "device " + list[i].device.displayName;
                    log.LogInfo("The " + name + " action missed a press that " + via + " saw; using it.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.LogWarning(name + " key lookup failed: " + ex.GetType().Name);
            }
            return false;
        }

        public void Dispose()
        {
            path.SettingChanged -= rebind;
            action?.Disable();
            action?.Dispose();
            action = null;
        }
    }
}
