using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

/// <summary>
/// Holds a nested value type that keeps an integer state and the managed id of the thread that
/// created it.
/// </summary>
internal static class ThreadBoundValues
{
    internal sealed class ThreadBoundValue : IEnumerable<int>, IEnumerable, IEnumerator<int>, IDisposable, IEnumerator
    {
        private int State;
        private int ThreadId;
        private int InitialThreadID;
        private int StackDepth;
        public int Tally;

        [DebuggerHidden]
        public ThreadBoundValue(int state)
        {
            State = state;
            // Stores the creating thread's managed id; ThreadId, StackDepth and Tally keep their
            // default 0 after construction.
            InitialThreadID = Thread.CurrentThread.ManagedThreadId;
        }
    }
}
