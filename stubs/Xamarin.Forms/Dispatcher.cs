// Stand-in for Xamarin.Forms: the platform's main (UI) thread queue, used by Device.BeginInvokeOnMainThread and await continuations.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Xamarin.Forms.Internals
{
    public static class Dispatcher
    {
        static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
        static int mainThreadId = -1;

        public static bool IsMainThread => Environment.CurrentManagedThreadId == mainThreadId;

        // Makes the calling thread the main thread: `await` continuations started on it come back through the queue.
        public static void Install()
        {
            mainThreadId = Environment.CurrentManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
        }

        public static void Post(Action action) => queue.Enqueue(action);

        // Runs the work queued before the call (work it queues waits for the next call); returns how many ran.
        public static int RunPending()
        {
            int count = queue.Count, ran = 0;
            while (ran < count && queue.TryDequeue(out var action))
            {
                ran++;
                action();
            }
            return ran;
        }

        sealed class MainThreadContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Dispatcher.Post(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
