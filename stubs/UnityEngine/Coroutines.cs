// Stand-in for the Unity engine (UnityEngine): coroutines (WaitForSeconds, WaitUntil) run by the stand-in's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitUntil
    {
        internal readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate)
        {
            this.predicate = predicate;
        }
    }

    // One running coroutine: a stack of iterators (nested IEnumerators on top) and what it waits for.
    internal class CoroutineState
    {
        public MonoBehaviour owner;
        public string name;
        public long startFrame;
        public bool done;
        public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        public object waiting;
        public float remaining;

        // Runs until the next yield that waits, or to the end.
        public void Step()
        {
            while (!done && stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                if (!top.MoveNext())
                {
                    stack.Pop();
                    continue;
                }
                if (done) return;
                object current = top.Current;
                IEnumerator nested = current as IEnumerator;
                if (nested != null)
                {
                    stack.Push(nested);
                    continue;
                }
                waiting = current;
                WaitForSeconds wait = current as WaitForSeconds;
                if (wait != null) remaining = wait.seconds;
                return;
            }
            done = true;
        }

        // Called once per frame; resumes the coroutine when its wait is over.
        public void Advance(float deltaTime)
        {
            if (done) return;
            bool ready;
            if (waiting is WaitForSeconds)
            {
                remaining -= deltaTime;
                ready = remaining <= 0f;
            }
            else if (waiting is WaitUntil)
            {
                ready = ((WaitUntil)waiting).predicate();
            }
            else
            {
                ready = true;
            }
            if (ready)
            {
                waiting = null;
                Step();
            }
        }
    }
}
