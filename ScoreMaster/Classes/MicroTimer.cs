using System;
using System.Diagnostics;
using System.Threading;

namespace ScoreMaster.Classes.MicroLibrary
{
    /// <summary>
    /// A timer with an interval in microseconds. MicroTimerElapsed is raised on the timer's own
    /// thread, timed from one Stopwatch, so ticks do not drift.
    /// </summary>
    public class MicroTimer
    {
        public delegate void MicroTimerElapsedEventHandler(object sender, EventArgs e);
        public event MicroTimerElapsedEventHandler MicroTimerElapsed;

        private readonly long interval;
        private volatile Thread thread;

        public MicroTimer(long intervalInMicroseconds)
        {
            this.interval = intervalInMicroseconds;
        }

        public void Start()
        {
            if (thread != null) return;
            thread = new Thread(Run) { IsBackground = true, Priority = ThreadPriority.Highest };
            thread.Start();
        }

        public void Stop()
        {
            thread = null;
        }

        private void Run()
        {
            Stopwatch sw = Stopwatch.StartNew();
            long next = interval;
            // A Start after Stop makes a new thread; this one ends once it is no longer the current one.
            while (thread == Thread.CurrentThread)
            {
                long elapsed = sw.ElapsedTicks * 1000000 / Stopwatch.Frequency;
                if (elapsed >= next)
                {
                    next += interval;
                    MicroTimerElapsed?.Invoke(this, EventArgs.Empty);
                }
                else if (next - elapsed > 2000) Thread.Sleep(1);
                else Thread.SpinWait(20);
            }
        }
    }
}
