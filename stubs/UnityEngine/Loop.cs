// Stand-in for the Unity engine: the player loop the host runs once a frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameSeconds = 1f / 60f;

        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        // Exceptions thrown by behaviours: Unity logs them and goes on with the frame.
        public static readonly List<Exception> Errors = new List<Exception>();

        // One frame: time, input, Update on every live behaviour, coroutines, then the IMGUI passes.
        public static void Frame()
        {
            Time.frameCount++;
            Time.realtimeSinceStartup += FrameSeconds;
            Time.unscaledTime += FrameSeconds;
            InputSystem.InputSystem.Update();
            // As in Unity, a coroutine started during this frame's Updates waits for the next frame.
            Coroutine[] waiting = coroutines.ToArray();
            behaviours.RemoveAll(b => !b);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b) Send(b, "Update");
            foreach (Coroutine c in waiting)
                if (!c.owner || !Step(c)) coroutines.Remove(c);
            GUI.RunPasses(() =>
            {
                foreach (MonoBehaviour b in behaviours.ToArray())
                    if (b) Send(b, "OnGUI");
            });
        }

        internal static bool Step(Coroutine c)
        {
            try { return c.routine.MoveNext(); }
            catch (Exception e) { Report(e); return false; }
        }

        // Calls a message method by name, private ones included, as Unity does.
        internal static void Send(object target, string message)
        {
            for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                    | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                try { m.Invoke(target, null); }
                catch (TargetInvocationException e) { Report(e.InnerException); }
                return;
            }
        }

        private static void Report(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine(e);
        }
    }
}
