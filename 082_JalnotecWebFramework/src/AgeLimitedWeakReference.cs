/*
 * Pairs a weak reference with a stopwatch, so the target is handed out only while it is still
 * alive and younger than the given age. SetTarget replaces the target and restarts the clock, so
 * age counts from the last set, not from construction.
 */
using System;
using System.Diagnostics;

namespace Jalnotec.WebFramework
{
    internal class AgeLimitedWeakReference<T> where T : class
    {
        private readonly TimeSpan maxAge;
        private readonly Stopwatch timer;
        private readonly WeakReference<T> weakReference;
        
        public AgeLimitedWeakReference(TimeSpan maxAge, T target)
        {
            this.maxAge = maxAge;
            this.timer = Stopwatch.StartNew();
            this.weakReference = new WeakReference<T>(target);
        }

        /// <summary>
        /// Starts with no target, so TryGetTarget returns false until SetTarget is called.
        /// </summary>
        public AgeLimitedWeakReference(TimeSpan maxAge)
            : this(maxAge, null)
        {
        }

        public bool TryGetTarget(out T target)
        {
            // Past the age limit every call fails even if the target is still alive, and only
            // SetTarget revives it; with maxAge of 5 minutes, a call 6 minutes after the last set
            // returns false.
            if (this.timer.Elapsed > this.maxAge)
            {
                target = null;
                return false;
            }
            return this.weakReference.TryGetTarget(out target);
        }

        public void SetTarget(T target)
        {
            this.weakReference.SetTarget(target);
            this.timer.Restart();
        }
    }
}
