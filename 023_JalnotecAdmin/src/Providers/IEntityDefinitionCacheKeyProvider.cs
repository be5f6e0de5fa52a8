/*
 * Builds cache keys from a string and exposes a Reset operation.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Providers
{
    public interface IEntityDefinitionCacheKeyProvider : IDependency
    {
        string BuildKey(string s);

        void Reset();
    }
}
