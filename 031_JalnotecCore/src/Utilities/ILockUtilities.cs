/*
 * Declares named semaphores that expire after a given span. A caller can create one with an
 * optional value, check whether it is active, delete it, or try a set number of times to enter it.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Utilities
{
    public interface ILockUtilities : IDependency
    {
        void CreateSemaphore(string name, TimeSpan validFor, string value = null);

        bool SemaphoreIsActive(string name);

        void DeleteSemaphore(string name);

        void TryEnter(string name, TimeSpan validFor, int numberOfTries, string value = null);
    }
}
