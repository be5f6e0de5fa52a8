/*
 * Contract with one migration call, registered as a multi-instance dependency.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentMigrator : IMultiInstanceDependency
    {
        void MigrateContent();
    }
}
