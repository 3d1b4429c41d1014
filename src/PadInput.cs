using System;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

namespace CalviRio.PlanetCrafterSpawn;

/// <summary>Controller discovery and navigation. Input is read straight off the current keyboard,
/// gamepad and mouse and turned into navigation commands.</summary>
internal sealed class PadInput
{
    /// <summary>
    /// In seconds: wait before the first repeat, then the gap between repeats (about 12 per
    /// second). Dead is the stick threshold per axis.
    /// </summary>
    private const float Delay = 0.38f, Rate = 0.085f, Dead = 0.55f;

    private int heldDir;
    private float nextRepeat;
    private Vector2 lastMouse;

    public bool UsingPad { get; private set; }
    public bool PlayStation { get; private set; }

    /// <summary>One frame of navigation. Buttons fire once; the stick repeats after a beat.</summary>
    /// <param name="arrowsAlways">Left and right arrows navigate even while a text field has focus.</param>
    public Cmd Read(bool textFocused, bool arrowsAlways = false)
    {
        var kb = Keyboard.current;
        var pad = Gamepad.current;
        var mouse = Mouse.current;

        // Whoever touched an input last decides which hints we show.
        if (pad != null && AnyPad(pad)) { UsingPad = true; var layout = pad.layout ?? ""; PlayStation = layout.Contains("DualShock") || layout.Contains("DualSense"); }
        else if (kb != null && kb.anyKey.wasPressedThisFrame) UsingPad = false;
        else if (mouse != null)
        {
            var at = mouse.position.ReadValue();
            // 64 is 8 pixels squared, so small mouse jitter keeps pad hints.
            if (mouse.leftButton.wasPressedThisFrame || (at - lastMouse).sqrMagnitude > 64f) UsingPad = false;
            lastMouse = at;
        }

        if (kb != null)
        {
            bool shift = kb.shiftKey.isPressed;
            // Each check returns, so one command per frame, and earlier keys take priority over
            // later ones.
            if (kb.escapeKey.wasPressedThisFrame) return Cmd.Back;
            if (kb.enterKey.wasPressedThisFrame || kb.numpadEnterKey.wasPressedThisFrame) return Cmd.Activate;
            if (kb.tabKey.wasPressedThisFrame) return shift ? Cmd.Prev : Cmd.Next;
            if (kb.pageUpKey.wasPressedThisFrame) return Cmd.PageUp;
            if (kb.pageDownKey.wasPressedThisFrame) return Cmd.PageDown;
            // While a text field has focus, Home, End and Space are left to the field.
            if (!textFocused)
            {
                if (kb.homeKey.wasPressedThisFrame) return Cmd.Home;
                if (kb.endKey.wasPressedThisFrame) return Cmd.End;
                if (kb.spaceKey.wasPressedThisFrame) return Cmd.Activate;
            }
        }

        if (pad != null)
        {
            if (pad.buttonSouth.wasPressedThisFrame) return Cmd.Activate;
            if (pad.buttonEast.wasPressedThisFrame) return Cmd.Back;
            if (pad.leftShoulder.wasPressedThisFrame) return Cmd.TabLeft;
            if (pad.rightShoulder.wasPressedThisFrame) return Cmd.TabRight;
            if (pad.buttonWest.wasPressedThisFrame) return Cmd.Ten;
            if (pad.buttonNorth.wasPressedThisFrame) return Cmd.Fill;
            if (pad.leftTrigger.wasPressedThisFrame) return Cmd.PageUp;
            if (pad.rightTrigger.wasPressedThisFrame) return Cmd.PageDown;
        }

        // dir is cast straight to Cmd, so Cmd values 1 to 4 must stay up, down, left and right in
        // that order.
        int dir = 0;
        if (kb != null)
        {
            if (kb.upArrowKey.isPressed) dir = 1;
            else if (kb.downArrowKey.isPressed) dir = 2;
            else if ((!textFocused || arrowsAlways) && kb.leftArrowKey.isPressed) dir = 3;
            else if ((!textFocused || arrowsAlways) && kb.rightArrowKey.isPressed) dir = 4;
        }
        // The keyboard direction overrides the pad. Vertical wins over horizontal in both.
        if (dir == 0 && pad != null)
        {
            var stick = pad.leftStick.ReadValue();
            if (pad.dpad.up.isPressed || stick.y > Dead) dir = 1;
            else if (pad.dpad.down.isPressed || stick.y < -Dead) dir = 2;
            else if (pad.dpad.left.isPressed || stick.x < -Dead) dir = 3;
            else if (pad.dpad.right.isPressed || stick.x > Dead) dir = 4;
        }

        // Releasing resets the held direction, so the next press fires at once.
        if (dir == 0) { heldDir = 0; return Cmd.None; }

        // Unscaled time keeps repeats working when the time scale is 0.
        float now = Time.unscaledTime;
        // A new direction fires immediately. Holding it repeats after 0.38 s, then every 0.085 s.
        if (dir != heldDir) { heldDir = dir; nextRepeat = now + Delay; return (Cmd)dir; }
        if (now >= nextRepeat) { nextRepeat = now + Rate; return (Cmd)dir; }
        return Cmd.None;
    }

    /// <summary>True when any pad button went down this frame or either stick is past the dead zone.</summary>
    private static bool AnyPad(Gamepad pad)
    {
        foreach (var control in pad.allControls)
        {
            var button = control as ButtonControl;
            if (button != null && button.wasPressedThisFrame) return true;
        }
        var left = pad.leftStick.ReadValue();
        var right = pad.rightStick.ReadValue();
        // The same dead zone as Dead, but on stick magnitude rather than per axis, so diagonals count.
        return left.sqrMagnitude > Dead * Dead || right.sqrMagnitude > Dead * Dead;
    }

    /// <summary>Catches the next press while rebinding. Escape cancels; anything else wins.</summary>
    public static string Captured(out bool cancelled)
    {
        cancelled = false;
        var kb = Keyboard.current;
        // Escape is checked first so it cancels rather than being bound.
        if (kb != null && kb.escapeKey.wasPressedThisFrame) { cancelled = true; return null; }

        if (kb != null && kb.anyKey.wasPressedThisFrame)
            foreach (var key in kb.allKeys)
                if (key != null && key.wasPressedThisFrame && key != kb.escapeKey && key != kb.enterKey && key != kb.numpadEnterKey)
                    return "<Keyboard>/" + key.name;

        var pad = Gamepad.current;
        if (pad != null)
            foreach (var control in pad.allControls)
            {
                var button = control as ButtonControl;
                if (button == null || !button.wasPressedThisFrame) continue;
                // The name is relative to the device, so it is prefixed with the generic <Gamepad>
                // layout whatever the actual pad. Its case is kept; Norm folds it later.
                var name = control.path.Substring(pad.path.Length).TrimStart('/');
                // The whole d-pad and stick direction buttons are skipped. Single d-pad directions
                // such as "dpad/up" are still accepted.
                if (name == "dpad" || name.StartsWith("leftStick/") || name.StartsWith("rightStick/")) continue;
                return "<Gamepad>/" + name;
            }
        return null;
    }
}

/// <summary>One navigation command a frame. Up to Right are cast from Read's direction, so they stay 1 to 4.</summary>
internal enum Cmd
{
    None, Up = 1, Down = 2, Left = 3, Right = 4,
    PageUp, PageDown, Home, End, TabLeft, TabRight, Next, Prev, Activate, Ten, Fill, Back,
}
