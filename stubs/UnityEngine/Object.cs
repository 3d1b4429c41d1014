// Stand-in for the Unity engine: objects, components, game objects and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        // Unity's rule: a destroyed object equals null and tests false.
        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }

        public override int GetHashCode() { return base.GetHashCode(); }

        // Immediate rather than at the frame's end: the stand-in has nothing to wait for.
        public static void Destroy(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Component c in go.components.ToArray()) Destroy(c);
                go.destroyed = true;
                return;
            }
            obj.destroyed = true;
            if (obj is Component comp)
            {
                comp.gameObject?.components.Remove(comp);
                if (comp is MonoBehaviour mb) EngineLoop.Send(mb, "OnDestroy");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() { return gameObject != null ? gameObject.GetComponent<T>() : default; }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        // Unity runs a coroutine up to its first yield at once, then one step a frame.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            if (EngineLoop.Step(c)) EngineLoop.coroutines.Add(c);
            return c;
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        // The name only labels the object in Unity's editor; nothing here reads it.
        public GameObject(string name = "GameObject") { }

        // Makes the component and calls its Awake, as Unity does.
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                EngineLoop.behaviours.Add(mb);
                EngineLoop.Send(mb, "Awake");
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default;
        }

        // No object here has children, so only its own components are searched.
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponent<T>(); }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message = null) : base(message) { }
    }

    // Named by Catalog.cs's using alias only.
    public static class Random { }
}
