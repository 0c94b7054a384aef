// Stand-in for the Unity engine (UnityEngine): the frame loop that calls Start, coroutines, LateUpdate and LeanTween,
// and OnApplicationQuit on Application.Quit.
// Engine.RunFrame is the stand-in's own call, not a Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        private static readonly List<CoroutineState> coroutines = new List<CoroutineState>();
        private static long frame;

        /// <summary>
        /// Unlike Unity, no Update or FixedUpdate is sent here: a frame is Start, then coroutines,
        /// then LateUpdate, then tweens.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime;

            foreach (MonoBehaviour c in components.ToArray())
            {
                if (c.enabled && !c.startCalled)
                {
                    c.startCalled = true;
                    CallMessage(c, "Start");
                }
            }

            // Coroutines started during this frame first resume on the next one.
            foreach (CoroutineState co in coroutines.ToArray())
            {
                if (co.startFrame != frame) co.Advance(deltaTime);
            }
            coroutines.RemoveAll(co => co.done);

            foreach (MonoBehaviour c in components.ToArray())
            {
                if (c.enabled && c.startCalled) CallMessage(c, "LateUpdate");
            }

            LeanTween.Advance(deltaTime);
        }

        // Application.Quit: every component that has OnApplicationQuit gets it, as on quitting.
        internal static void Quit()
        {
            foreach (MonoBehaviour c in components.ToArray()) CallMessage(c, "OnApplicationQuit");
        }

        internal static void Register(MonoBehaviour component)
        {
            components.Add(component);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, Flags, null, Type.EmptyTypes, null);
                if (m != null) return m;
            }
            return null;
        }

        internal static void CallMessage(MonoBehaviour component, string name)
        {
            MethodInfo m = FindMethod(component.GetType(), name);
            // Unity runs a Start that returns IEnumerator as a coroutine. Here the returned
            // iterator is dropped, so such a body never runs.
            if (m != null) m.Invoke(component, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, string name)
        {
            MethodInfo m = FindMethod(owner.GetType(), name);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + name + "' couldn't be started: no such method on " + owner.GetType().Name);
                return;
            }
            CoroutineState co = new CoroutineState { owner = owner, name = name, startFrame = frame };
            co.stack.Push((IEnumerator)m.Invoke(owner, null));
            coroutines.Add(co);
            co.Step();
        }

        internal static void StopCoroutine(MonoBehaviour owner, string name)
        {
            foreach (CoroutineState co in coroutines)
            {
                if (co.owner == owner && co.name == name) co.done = true;
            }
        }
    }
}
