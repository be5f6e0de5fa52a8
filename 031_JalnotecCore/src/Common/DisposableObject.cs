/*
 * Gives derived classes a dispose pattern: an explicit Dispose runs DisposeResources under one
 * lock shared by all instances, while the finalizer's Dispose(false) returns without freeing
 * anything.
 */
namespace Jalnotec.Core.Common
{
    using System;

    public abstract class DisposableObject : IDisposable
    {
        private static readonly object DisposalLock = new object();

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DisposableObject()
        {
            this.Dispose(false);
        }

        protected abstract void DisposeResources();

        protected virtual void Dispose(bool disposing)
        {
            lock (DisposalLock)
            {
                if (this.IsDisposed || !disposing)
                {
                    return;
                }

                this.DisposeResources();

                // Set only after DisposeResources returns, so if it throws, a later Dispose call
                // runs it again.
                this.IsDisposed = true;
            }
        }
    }
}
