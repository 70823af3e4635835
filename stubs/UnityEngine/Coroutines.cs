// Stands in for the engine's coroutines: Coroutine, WaitForSeconds and their stepping each frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// A running routine. Yield null (or any other value) waits a frame, WaitForSeconds waits on Time.time,
    /// a nested IEnumerator runs to its end first, a Coroutine is waited for. Stops with its owner's
    /// deactivation or destruction, or on an exception (logged).
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly MonoBehaviour owner;
        internal int frame;
        internal bool done;
        float until;
        Coroutine waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
            EngineHost.coroutines.Add(this);
            Step();
        }

        internal void Step()
        {
            if (done) return;
            if (owner == null || !owner.gameObject.activeInHierarchy) { Stop(); return; }
            if (Time.time < until || (waitFor != null && !waitFor.done)) return;
            waitFor = null;
            frame = Time.frameCount;
            try
            {
                while (stack.Count > 0)
                {
                    var top = stack.Peek();
                    if (!top.MoveNext()) { stack.Pop(); continue; }
                    var y = top.Current;
                    if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
                    if (y is WaitForSeconds) until = Time.time + ((WaitForSeconds)y).seconds;
                    else if (y is Coroutine) waitFor = (Coroutine)y;
                    return;
                }
            }
            catch (Exception e) { Debug.LogException(e); }
            Stop();
        }

        /// <summary>Those waiting for this one go on at once.</summary>
        internal void Stop()
        {
            done = true;
            EngineHost.coroutines.Remove(this);
            foreach (var c in EngineHost.coroutines.FindAll(c => c.waitFor == this)) c.Step();
        }
    }
}
