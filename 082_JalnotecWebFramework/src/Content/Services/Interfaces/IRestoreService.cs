/*
 * Declares restoring content by key to a DateTime, with a flag to publish at once.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IRestoreService : IDependency
    {
        void Restore(int key, DateTime restoreToDateTime, bool publishNow);
    }
}
