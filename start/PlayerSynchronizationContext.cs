// The start's main-thread SynchronizationContext: async code resumes on the player loop, as in Unity's player.
using System.Threading;
using UnityEngine.StandIn;

namespace AlraNo
{
    public sealed class PlayerSynchronizationContext : SynchronizationContext
    {
        /// <summary>
        /// Queues the callback with its state for the player loop and returns without waiting for
        /// it to run.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state)
        {
            Player.Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            // On the main thread the callback runs inline, because posting it and then waiting
            // would block the very thread that has to run it.
            if (Player.IsMainThread)
            {
                d(state);
                return;
            }
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Player.Post(() =>
                {
                    try
                    {
                        d(state);
                    }
                    finally
                    {
                        // Set in finally so that a callback that throws still releases the caller
                        // waiting below.
                        done.Set();
                    }
                });
                done.Wait();
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            // The context holds no state of its own, so every copy can be this one instance.
            return this;
        }
    }
}
