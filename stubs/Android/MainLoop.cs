// Stand-in for the phone's main (UI) thread looper: a single-thread SynchronizationContext, so every
// await in a page comes back to the thread that pumps it, as on a phone. Work and timers are posted
// to it; it runs only while pumped (RunUntilIdle, WaitUntil, RunFor).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Android
{
    public sealed class MainLoop : SynchronizationContext
    {
        sealed class Timer
        {
            public DateTime Due;
            public TimeSpan Every;
            public Func<bool> Tick;
        }

        readonly object gate = new object();
        readonly Queue<Action> work = new Queue<Action>();
        readonly List<Timer> timers = new List<Timer>();
        DateTime lastActivity = DateTime.UtcNow;
        int operations;

        public Thread Thread { get; private set; } = Thread.CurrentThread;
        public bool Ended { get; private set; }

        // Idle means nothing was posted for QuietPeriod and no async void method is still running
        // (unless the app waits for the user); RunUntilIdle gives up after Timeout.
        public TimeSpan QuietPeriod { get; set; } = TimeSpan.FromMilliseconds(300);
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(15);

        internal Action AfterWork;
        internal Func<bool> WaitsForUser = () => false;

        public override SynchronizationContext CreateCopy() => this;
        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));
        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref operations);
            lock (gate) lastActivity = DateTime.UtcNow;
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == Thread) { d(state); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) throw new TargetInvocationException(error);
        }

        public void Post(Action action)
        {
            lock (gate)
            {
                work.Enqueue(action);
                lastActivity = DateTime.UtcNow;
                Monitor.PulseAll(gate);
            }
        }

        // The callback runs on the loop every interval while it returns true.
        public void StartTimer(TimeSpan every, Func<bool> tick)
        {
            lock (gate) timers.Add(new Timer { Due = DateTime.UtcNow + every, Every = every, Tick = tick });
        }

        public void End()
        {
            Ended = true;
            lock (gate) Monitor.PulseAll(gate);
        }

        public bool RunUntilIdle() => Pump(IsIdle, Timeout);
        public bool WaitUntil(Func<bool> condition, TimeSpan timeout) => Pump(condition, timeout);
        public void RunFor(TimeSpan time) => Pump(() => false, time);

        bool IsIdle()
        {
            lock (gate)
                return work.Count == 0 && DateTime.UtcNow - lastActivity >= QuietPeriod
                    && (Volatile.Read(ref operations) <= 0 || WaitsForUser());
        }

        // Runs posted work and due timers on the calling thread (the main thread while it pumps) until done() holds, the app ends or
        // the time is up. An exception thrown by the app's code ends the pump and reaches the caller.
        bool Pump(Func<bool> done, TimeSpan timeout)
        {
            var previous = Current;
            Thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
            try
            {
                var deadline = DateTime.UtcNow + timeout;
                while (!Ended)
                {
                    if (done()) return true;
                    if (DateTime.UtcNow >= deadline) return false;
                    if (!RunOne())
                        lock (gate) if (work.Count == 0) Monitor.Wait(gate, 10);
                }
                return true;
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }

        bool RunOne()
        {
            Action next = null;
            lock (gate)
            {
                if (work.Count > 0) next = work.Dequeue();
                else
                {
                    var now = DateTime.UtcNow;
                    var timer = timers.Where(t => t.Due <= now).OrderBy(t => t.Due).FirstOrDefault();
                    if (timer == null) return false;
                    timers.Remove(timer);
                    next = () =>
                    {
                        if (!timer.Tick()) return;
                        timer.Due = DateTime.UtcNow + timer.Every;
                        lock (gate) timers.Add(timer);
                    };
                }
            }
            next();
            AfterWork?.Invoke();
            return true;
        }
    }
}
