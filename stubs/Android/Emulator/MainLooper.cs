// Part of the stand-in phone: the main thread. One looper thread with a SynchronizationContext,
// so that posted work, timers and awaits in UI code all run on it, as on Android.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Android.Emulator
{
    public sealed class MainLooper : SynchronizationContext
    {
        readonly object gate = new object();
        readonly SortedList<(long due, long seq), (Action action, bool timer)> queue = new SortedList<(long, long), (Action, bool)>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly Thread thread;
        long seq;
        long lastActivity;
        int running;
        bool quit;

        public MainLooper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public bool IsMainThread => Thread.CurrentThread == thread;

        /// <summary>
        /// Uncaught exceptions of the main thread; on a phone each of them would end the app.
        /// </summary>
        public List<Exception> Crashes { get; } = new List<Exception>();

        public void Post(Action action) => Post(action, TimeSpan.Zero);

        /// <summary>
        /// Work posted with a delay is a timer: it does not keep the phone from settling.
        /// </summary>
        public void Post(Action action, TimeSpan delay)
        {
            lock (gate)
            {
                var now = clock.ElapsedMilliseconds;
                queue.Add((now + (long)delay.TotalMilliseconds, seq++), (action, delay > TimeSpan.Zero));
                if (delay <= TimeSpan.Zero)
                    lastActivity = now;
                Monitor.PulseAll(gate);
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

        public override SynchronizationContext CreateCopy() => this;

        public void Invoke(Action action) => Invoke<object>(() => { action(); return null; });

        public T Invoke<T>(Func<T> func)
        {
            if (IsMainThread)
                return func();
            T result = default(T);
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            error?.Throw();
            return result;
        }

        /// <summary>
        /// Returns once nothing has been posted or run on the main thread, and the process has done
        /// no background work (queued work, or CPU time spent), for the quiet time, and nothing is
        /// due.
        /// </summary>
        public void WaitIdle(TimeSpan quietTime)
        {
            var quiet = (long)quietTime.TotalMilliseconds;
            var cpu = Environment.CpuUsage.TotalTime;
            var sampled = clock.ElapsedMilliseconds;
            lock (gate)
            {
                while (true)
                {
                    var now = clock.ElapsedMilliseconds;
                    if (now - sampled >= 20)
                    {
                        var used = Environment.CpuUsage.TotalTime;
                        if ((used - cpu).TotalMilliseconds > 0.2 * (now - sampled) || ThreadPool.PendingWorkItemCount > 0)
                            lastActivity = Math.Max(lastActivity, now);
                        cpu = used;
                        sampled = now;
                    }
                    bool due = queue.Count > 0 && !queue.Values[0].timer && queue.Keys[0].due <= now;
                    if (running == 0 && !due && now - lastActivity >= quiet)
                        return;
                    Monitor.Wait(gate, 20);
                }
            }
        }

        /// <summary>
        /// Android's main looper throws if asked to quit; here quitting is allowed, and work still
        /// in the queue is dropped without being run.
        /// </summary>
        public void Quit()
        {
            lock (gate)
            {
                quit = true;
                Monitor.PulseAll(gate);
            }
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                (Action action, bool timer) item;
                lock (gate)
                {
                    while (true)
                    {
                        if (quit)
                            return;
                        var now = clock.ElapsedMilliseconds;
                        if (queue.Count > 0 && queue.Keys[0].due <= now)
                            break;
                        Monitor.Wait(gate, queue.Count > 0 ? (int)Math.Max(1, queue.Keys[0].due - now) : 100);
                    }
                    item = queue.Values[0];
                    queue.RemoveAt(0);
                    if (!item.timer)
                        running++;
                }
                try
                {
                    item.action();
                }
                catch (Exception e)
                {
                    // Where Android would kill the process, the exception is only kept and printed
                    // here, and the loop goes on to the next queued item.
                    lock (Crashes)
                        Crashes.Add(e);
                    Console.Error.WriteLine("FATAL EXCEPTION: main\n" + e);
                }
                finally
                {
                    lock (gate)
                    {
                        if (!item.timer)
                        {
                            running--;
                            lastActivity = clock.ElapsedMilliseconds;
                        }
                        Monitor.PulseAll(gate);
                    }
                }
            }
        }
    }
}
