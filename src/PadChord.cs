/*
 * Reports a gamepad chord as pressed only on the call where all its parts become held after a call
 * where they were not. Each call resolves every part to a button on the current gamepad. wasDown
 * is updated on every Pressed call, so a second call in the same frame returns false.
 */
using System;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

namespace CalviRio.PlanetCrafterSpawn;

/// <summary>Reads a button chord with edge detection, so the shortcut fires once when the whole
/// combination goes down, not while it is held.</summary>
internal sealed class PadChord
{
    /// <summary>
    /// The getter is read on each call, so a rebound chord applies without a new instance.
    /// </summary>
    private readonly Func<string> path;
    private bool wasDown;

    public PadChord(Func<string> path) { this.path = path; }

    public string Value { get { return path() ?? ""; } }

    public bool Pressed()
    {
        var pad = Gamepad.current;
        // Clearing wasDown here lets a chord that is still held fire again when a pad returns.
        if (pad == null) { wasDown = false; return false; }
        var parts = Chord.Parts(Value);
        if (parts.Count == 0) return false;

        bool all = true;
        foreach (var part in parts)
        {
            var button = Control(pad, part);
            // A part that is not a pad button resolves to null and keeps the chord from
            // completing.
            if (button == null || !button.isPressed) { all = false; break; }
        }

        bool fired = all && !wasDown;
        wasDown = all;
        return fired;
    }

    /// <summary>True while any part is held.</summary>
    public bool Held()
    {
        var pad = Gamepad.current;
        if (pad == null) return false;
        foreach (var part in Chord.Parts(Value))
        {
            var button = Control(pad, part);
            if (button != null && button.isPressed) return true;
        }
        return false;
    }

    private static ButtonControl Control(Gamepad pad, string path)
    {
        var p = KeyCheck.Norm(path);
        int slash = p.IndexOf('/');
        if (slash < 0 || !KeyCheck.IsPad(p)) return null;
        // The device prefix is dropped, so the control name is looked up on the current pad
        // whatever layout the path names. Lookup errors become null.
        try { return pad.TryGetChildControl(p.Substring(slash + 1)) as ButtonControl; }
        catch (Exception) { return null; }
    }
}
