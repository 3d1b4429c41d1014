// Stand-in for Unity's Input System: the read-only array and control list it hands out.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.InputSystem.Utilities
{
    public struct ReadOnlyArray<TValue> : IReadOnlyList<TValue>
    {
        private readonly TValue[] array;

        public ReadOnlyArray(TValue[] array) { this.array = array; }

        // A default ReadOnlyArray holds nothing, as Unity's does.
        public int Count => array?.Length ?? 0;
        public TValue this[int index] => array[index];

        public IEnumerator<TValue> GetEnumerator() { return ((IEnumerable<TValue>)(array ?? new TValue[0])).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace UnityEngine.InputSystem
{
    public struct InputControlList<TControl> : IDisposable where TControl : InputControl
    {
        private readonly List<TControl> list;

        internal InputControlList(List<TControl> list) { this.list = list; }

        public int Count => list?.Count ?? 0;
        public TControl this[int index] => list[index];

        // Unity frees unmanaged memory here; the stand-in holds only a managed list.
        public void Dispose() { }
    }
}
