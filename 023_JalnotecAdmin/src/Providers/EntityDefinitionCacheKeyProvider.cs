using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Providers;

namespace Jalnotec.Admin.Providers
{
    /// <summary>
    /// Cache keys of the entity definitions as each administrator sees them; Reset, called when a
    /// permission changes, makes every key built before it unused.
    /// </summary>
    public class EntityDefinitionCacheKeyProvider : AbstractCacheKeyProvider, IEntityDefinitionCacheKeyProvider
    {
        public EntityDefinitionCacheKeyProvider(IUnitOfWorkFactory unitOfWorkFactory, IEntityCacheManager entityCacheManager, IConnectionStringProvider connectionStringProvider)
            : base(unitOfWorkFactory, entityCacheManager, connectionStringProvider)
        {
        }

        protected override string CacheKeySuffixName => "EntityDefinitionCacheKeyProvider";
    }
}
