/*
 * Builds the data providers that the entity cache runners read through, each one a new Entity
 * Framework provider set up for read-only bulk loading. The three services given to the
 * constructor are passed into every provider it builds, and the runners dispose each result with a
 * using block.
 */
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Plugins.Caching.EntityCacheRunners
{
    using Jalnotec.Core.Plugins.Caching;

    internal class EntityCacheRunnerHelper : IEntityCacheRunnerHelper
    {
        private IGuidGenerator guidGenerator;

        private IEntityValidator entityValidator;

        private IEntityCacheManager entityCacheManager;

        public EntityCacheRunnerHelper(IGuidGenerator guidGenerator, IEntityValidator entityValidator, IEntityCacheManager entityCacheManager)
        {
            this.guidGenerator = guidGenerator;
            this.entityValidator = entityValidator;
            this.entityCacheManager = entityCacheManager;
        }

        public IDataProvider GetDataProvider()
        {
            // A new provider is made on each call, so separate calls never share a context.
            var dataProvider = new EntityFrameworkDataProvider(this.guidGenerator, this.entityValidator, this.entityCacheManager);
            var config = dataProvider.GetConfiguration();

            // The new configuration copies the provider's current one and then switches off
            // proxies, lazy loading and change tracking, so related data arrives only through
            // explicit Includes.
            dataProvider.SetConfiguration(
                new DataProviderConfiguration(config)
                {
                    ProxyCreationEnabled = false,
                    LazyLoadingEnabled = false,
                    ChangeTrackingEnabled = false
                });

            return dataProvider;
        }
    }
}
