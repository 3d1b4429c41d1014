// Stand-in for Unity's Input System: the keyboard, gamepad and mouse, their updates and path lookups.
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    public class InputDevice : InputControl
    {
        public InputDevice()
        {
            name = displayName = GetType().Name;
        }

        public string displayName { get; }

        public ReadOnlyArray<InputControl> allControls
        {
            get
            {
                List<InputControl> all = new List<InputControl>();
                Collect(all);
                return new ReadOnlyArray<InputControl>(all.ToArray());
            }
        }

        public virtual void MakeCurrent() { }

        internal virtual void OnRemoved() { }

        internal virtual void Apply()
        {
            foreach (InputControl c in allControls)
                (c as ButtonControl)?.Apply();
        }
    }

    public class Keyboard : InputDevice
    {
        private readonly List<KeyControl> keys = new List<KeyControl>();

        public Keyboard()
        {
            // Only letters, digits, F1 to F12 and the keys named below exist; Unity's keyboard has
            // every key, so a binding to any other key finds no control here.
            for (char c = 'a'; c <= 'z'; c++) keys.Add(Add<KeyControl>(c.ToString()));
            for (int i = 0; i <= 9; i++) keys.Add(Add<KeyControl>("digit" + i));
            for (int i = 1; i <= 12; i++) keys.Add(Add<KeyControl>("f" + i));
            foreach (string n in new[] { "space", "enter", "numpadEnter", "escape", "tab", "backspace", "pageUp", "pageDown",
                "home", "end", "insert", "delete", "upArrow", "downArrow", "leftArrow", "rightArrow", "leftShift", "rightShift" })
                keys.Add(Add<KeyControl>(n));
            shiftKey = Add<ButtonControl>("shift");
            anyKey = Add<AnyKeyControl>("anyKey");
        }

        public static Keyboard current { get; private set; }

        public ButtonControl shiftKey { get; }
        public AnyKeyControl anyKey { get; }
        public ReadOnlyArray<KeyControl> allKeys => new ReadOnlyArray<KeyControl>(keys.ToArray());

        public KeyControl escapeKey => Key("escape");
        public KeyControl enterKey => Key("enter");
        public KeyControl numpadEnterKey => Key("numpadEnter");
        public KeyControl tabKey => Key("tab");
        public KeyControl pageUpKey => Key("pageUp");
        public KeyControl pageDownKey => Key("pageDown");
        public KeyControl homeKey => Key("home");
        public KeyControl endKey => Key("end");
        public KeyControl spaceKey => Key("space");
        public KeyControl upArrowKey => Key("upArrow");
        public KeyControl downArrowKey => Key("downArrow");
        public KeyControl leftArrowKey => Key("leftArrow");
        public KeyControl rightArrowKey => Key("rightArrow");

        private KeyControl Key(string n) { return (KeyControl)TryGetChildControl(n); }

        public override void MakeCurrent() { current = this; }
        internal override void OnRemoved() { if (current == this) current = null; }

        // Shift and anyKey follow the keys, so they are settled after them and ignore Hold: anyKey is one
        // button, down while any key is down.
        internal override void Apply()
        {
            bool any = false;
            foreach (KeyControl k in keys)
            {
                k.Apply();
                any |= k.isPressed;
            }
            shiftKey.Set(Key("leftShift").isPressed || Key("rightShift").isPressed);
            anyKey.Set(any);
        }
    }

    public class Gamepad : InputDevice
    {
        public Gamepad()
        {
            dpad = Add<DpadControl>("dpad");
            foreach (string n in new[] { "buttonSouth", "buttonEast", "buttonWest", "buttonNorth", "leftShoulder", "rightShoulder",
                "leftTrigger", "rightTrigger", "start", "select", "leftStickPress", "rightStickPress" })
                Add<ButtonControl>(n);
            leftStick = Add<StickControl>("leftStick");
            rightStick = Add<StickControl>("rightStick");
        }

        public static Gamepad current { get; private set; }

        // Host: the pad's layout, e.g. "DualShock4GamepadHID" for a PlayStation pad.
        public string layout { get; set; } = "Gamepad";

        public DpadControl dpad { get; }
        public StickControl leftStick { get; }
        public StickControl rightStick { get; }
        public ButtonControl buttonSouth => Button("buttonSouth");
        public ButtonControl buttonEast => Button("buttonEast");
        public ButtonControl buttonWest => Button("buttonWest");
        public ButtonControl buttonNorth => Button("buttonNorth");
        public ButtonControl leftShoulder => Button("leftShoulder");
        public ButtonControl rightShoulder => Button("rightShoulder");
        public ButtonControl leftTrigger => Button("leftTrigger");
        public ButtonControl rightTrigger => Button("rightTrigger");

        private ButtonControl Button(string n) { return (ButtonControl)TryGetChildControl(n); }

        public override void MakeCurrent() { current = this; }
        internal override void OnRemoved() { if (current == this) current = null; }
    }

    public class Mouse : InputDevice
    {
        public Mouse()
        {
            // Only position and the left button exist here; Unity's mouse also has right and
            // middle buttons, scroll and delta.
            position = Add<Vector2Control>("position");
            leftButton = Add<ButtonControl>("leftButton");
        }

        public static Mouse current { get; private set; }

        public Vector2Control position { get; }
        public ButtonControl leftButton { get; }

        public override void MakeCurrent() { current = this; }
        internal override void OnRemoved() { if (current == this) current = null; }
    }

    public static class InputSystem
    {
        private static readonly List<InputDevice> devices = new List<InputDevice>();
        private static readonly List<ButtonControl> taps = new List<ButtonControl>();

        // Counts updates; a button went down this frame when it went down in the latest one.
        internal static int updates;

        public static T AddDevice<T>() where T : InputDevice, new()
        {
            T device = new T();
            devices.Add(device);
            device.MakeCurrent();
            return device;
        }

        public static void RemoveDevice(InputDevice device)
        {
            if (devices.Remove(device)) device.OnRemoved();
        }

        // Host: down in the next update, up in the one after; several at once make a chord.
        public static void Tap(params ButtonControl[] buttons)
        {
            foreach (ButtonControl b in buttons)
            {
                b.Hold(true);
                taps.Add(b);
            }
        }

        public static void Update()
        {
            updates++;
            ButtonControl[] tapped = taps.ToArray();
            taps.Clear();
            foreach (InputDevice d in devices) d.Apply();
            foreach (ButtonControl b in tapped) b.wanted = false;
        }

        public static InputControlList<InputControl> FindControls(string path)
        {
            return new InputControlList<InputControl>(Resolve(path));
        }

        // "<Layout>/control/child" against the devices there now, so a device added later is found.
        internal static List<InputControl> Resolve(string path)
        {
            List<InputControl> found = new List<InputControl>();
            // Only the <Layout>/control form is read; Unity's paths also accept usages in braces
            // and wildcards, which find nothing here.
            path = (path ?? "").Trim();
            int close = path.IndexOf('>');
            if (!path.StartsWith("<") || close < 2) return found;
            string layout = path.Substring(1, close - 1);
            foreach (InputDevice d in devices)
            {
                if (!Matches(d, layout)) continue;
                InputControl c = d.TryGetChildControl(path.Substring(close + 1));
                if (c != null) found.Add(c);
            }
            return found;
        }

        private static bool Matches(InputDevice d, string layout)
        {
            if (string.Equals(d.name, layout, StringComparison.OrdinalIgnoreCase)) return true;
            // Digits are dropped so <DualShockGamepad> matches a DualShock4GamepadHID, which derives from it in Unity.
            return d is Gamepad pad && NoDigits(pad.layout).IndexOf(NoDigits(layout), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static string NoDigits(string s)
        {
            return string.Concat((s ?? "").Split('0', '1', '2', '3', '4', '5', '6', '7', '8', '9'));
        }
    }
}
