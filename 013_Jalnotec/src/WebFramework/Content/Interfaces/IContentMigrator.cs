/*
 * Multi-instance dependency exposing a single parameterless MigrateContent operation.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentMigrator : IMultiInstanceDependency, IDependency
    {
        void MigrateContent();
    }
}
