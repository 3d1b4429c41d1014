// Stand-in for Unity's Input System: controls (buttons, keys, sticks, the d-pad) and their paths.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.InputSystem
{
    public abstract class InputControl
    {
        internal readonly List<InputControl> children = new List<InputControl>();
        internal InputControl parent;

        protected InputControl()
        {
            // Unity names a layout after its control type: ButtonControl is "Button", Keyboard is "Keyboard".
            string type = GetType().Name;
            layout = type.EndsWith("Control") ? type.Substring(0, type.Length - 7) : type;
        }

        public string name { get; internal set; }
        public string displayName { get; internal set; }
        public string layout { get; internal set; }
        public InputDevice device => this as InputDevice ?? parent?.device;
        public string path => (parent == null ? "" : parent.path) + "/" + name;

        // Relative to this control, one name per segment, case-insensitive as Unity's paths are.
        public InputControl TryGetChildControl(string path)
        {
            InputControl at = this;
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                at = at.children.Find(c => string.Equals(c.name, part, StringComparison.OrdinalIgnoreCase));
                if (at == null) return null;
            }
            return at;
        }

        internal T Add<T>(string name) where T : InputControl, new()
        {
            T c = new T();
            c.parent = this;
            c.name = name;
            c.displayName = Words(name);
            children.Add(c);
            return c;
        }

        // Every control below this one, depth first, as Unity's allControls lists them.
        internal void Collect(List<InputControl> into)
        {
            foreach (InputControl c in children)
            {
                into.Add(c);
                c.Collect(into);
            }
        }

        // Unity shows a control under a spaced, capitalised name: "leftShoulder" reads "Left Shoulder".
        private static string Words(string name)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in name)
            {
                if (char.IsUpper(c) && sb.Length > 0) sb.Append(' ');
                sb.Append(sb.Length == 0 ? char.ToUpperInvariant(c) : c);
            }
            return sb.ToString();
        }
    }

    public abstract class InputControl<TValue> : InputControl where TValue : struct
    {
        internal TValue value;

        public TValue ReadValue() { return Current(); }

        internal virtual TValue Current() { return value; }
    }
}

namespace UnityEngine.InputSystem.Controls
{
    public class AxisControl : InputControl<float> { }

    public class ButtonControl : AxisControl
    {
        // What the host asked for; it becomes the state at the next update.
        internal bool wanted;
        private bool down;
        private int downAt = -1;

        public bool isPressed => down;
        public bool wasPressedThisFrame => downAt == InputSystem.updates;

        // Host: the button is down, or up, from the next update on.
        public void Hold(bool down) { wanted = down; }

        internal override float Current() { return down ? 1f : 0f; }

        // A tap is a fresh press even on a button still down from the last tap: it went up and down between.
        internal bool tapped;

        internal void Apply()
        {
            Set(wanted, wanted && (!down || tapped));
            tapped = false;
        }
        internal void Set(bool now) { Set(now, now && !down); }

        internal void Set(bool now, bool went)
        {
            down = now;
            if (went) downAt = InputSystem.updates;
        }
    }

    public class KeyControl : ButtonControl { }

    public class AnyKeyControl : ButtonControl { }

    public class Vector2Control : InputControl<Vector2>
    {
        // Host: a stick or pointer position, kept until set again.
        public void Set(Vector2 v) { value = v; }
    }

    public class StickControl : Vector2Control { }

    public class DpadControl : Vector2Control
    {
        public ButtonControl up { get; }
        public ButtonControl down { get; }
        public ButtonControl left { get; }
        public ButtonControl right { get; }

        public DpadControl()
        {
            up = Add<ButtonControl>("up");
            down = Add<ButtonControl>("down");
            left = Add<ButtonControl>("left");
            right = Add<ButtonControl>("right");
        }

        internal override Vector2 Current()
        {
            Vector2 v = new Vector2((right.isPressed ? 1f : 0f) - (left.isPressed ? 1f : 0f),
                (up.isPressed ? 1f : 0f) - (down.isPressed ? 1f : 0f));
            // Unity normalises a diagonal, so two buttons never read longer than one.
            return v.x != 0f && v.y != 0f ? new Vector2(v.x * 0.70710677f, v.y * 0.70710677f) : v;
        }
    }
}
