// Stand-in for Unity's Input System: controls (buttons, keys, sticks, the d-pad) and their paths.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public abstract class InputControl
    {
        internal readonly List<InputControl> children = new List<InputControl>();
        internal InputControl parent;

        public string name { get; internal set; }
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
    }

    public abstract class InputControl<TValue> : InputControl where TValue : struct
    {
        internal TValue value;

        public TValue ReadValue() { return value; }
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

        internal void Apply() { Set(wanted); }

        internal void Set(bool now)
        {
            if (now && !down) downAt = InputSystem.updates;
            down = now;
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
    }
}
