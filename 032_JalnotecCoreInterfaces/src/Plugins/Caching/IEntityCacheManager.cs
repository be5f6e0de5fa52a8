/*
 * Serves cached values for entities, looked up either by entity name string or by an
 * IBusinessObject type parameter, and cached entity lists typed as IEntityDto. It also controls
 * the cache's life: starting and stopping it, invalidating, refreshing and clearing entries.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Caching
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IEntityCacheManager : ISingletonLifetime
    {
        string GetEntityCacheValue(string entityName, string key);

        string GetEntityCacheValue<T>(string key)
            where T : IBusinessObject;

        IEnumerable<TDto> GetEntityListCacheValue<TEntity, TDto>()
            where TEntity : IBusinessObject
            where TDto : IEntityDto;

        void InvalidateCache(string entityName);

        void ForceRefreshEntityCache(string entityName = "");

        void RefreshEntityCache(string entityName);

        void StartEntityCache();

        void StopEntityCache();

        void Clear();
    }
}
