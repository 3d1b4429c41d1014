// Stand-in for Unity's Input System: input actions, their bindings, maps and assets.
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    public enum InputActionType { Button }

    public struct InputBinding
    {
        public string path { get; set; }
        public bool isComposite { get; set; }
        // Unity's override path is never set here, so the effective path is the path.
        public string effectivePath => path;
    }

    public sealed class InputAction : IDisposable
    {
        private readonly List<InputBinding> list = new List<InputBinding>();

        /// <summary>
        /// The type argument is ignored here; Unity keeps it as the action's type.
        /// </summary>
        public InputAction(string name = null, InputActionType type = default, string binding = null)
        {
            this.name = name;
            if (binding != null) AddBinding(binding);
        }

        public string name { get; }
        public bool enabled { get; private set; }
        public ReadOnlyArray<InputBinding> bindings => new ReadOnlyArray<InputBinding>(list.ToArray());

        // Resolved on every read, so a device added or removed since is taken into account.
        public ReadOnlyArray<InputControl> controls
        {
            get
            {
                List<InputControl> found = new List<InputControl>();
                foreach (InputBinding b in list)
                    if (!b.isComposite)
                        foreach (InputControl c in InputSystem.Resolve(b.effectivePath))
                            if (!found.Contains(c)) found.Add(c);
                return new ReadOnlyArray<InputControl>(found.ToArray());
            }
        }

        // Stand-in for Unity's AddBinding extension: one more binding.
        public void AddBinding(string path) { list.Add(new InputBinding { path = path }); }

        public void Enable() { enabled = true; }
        public void Disable() { enabled = false; }
        public void Dispose() { enabled = false; }

        public bool WasPressedThisFrame()
        {
            if (!enabled) return false;
            foreach (InputControl c in controls)
                if (c is ButtonControl b && b.wasPressedThisFrame) return true;
            return false;
        }
    }

    public sealed class InputActionMap
    {
        private readonly InputAction[] list;

        /// <summary>
        /// Actions are passed in and copied here; Unity's map constructor takes only a name, and
        /// actions are added afterwards.
        /// </summary>
        public InputActionMap(string name, params InputAction[] actions)
        {
            this.name = name;
            list = (InputAction[])actions.Clone();
        }

        public string name { get; }
        public ReadOnlyArray<InputAction> actions => new ReadOnlyArray<InputAction>(list);
    }

    public sealed class InputActionAsset
    {
        private readonly InputActionMap[] maps;

        public InputActionAsset(params InputActionMap[] maps) { this.maps = (InputActionMap[])maps.Clone(); }

        public ReadOnlyArray<InputActionMap> actionMaps => new ReadOnlyArray<InputActionMap>(maps);
    }
}
