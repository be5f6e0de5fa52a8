/*
 * An IDependency contract with one Rollback call, taking an integer key, a date and a publish
 * flag.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface IRollbackService : IDependency
    {
        void Rollback(int key, DateTime rollbackDate, bool publishNow);
    }
}
