namespace Jalnotec.Core.Providers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Providers;

    /// <summary>
    /// The category menu cache's keys (CategoryMenuCacheStartupTask, the search index builders), with
    /// their own suffix, as the catalog's and the settings' key providers build theirs.
    /// </summary>
    public class CategoryMenuCacheKeyProvider : AbstractCacheKeyProvider, ICategoryMenuCacheKeyProvider, IDependency
    {
        public CategoryMenuCacheKeyProvider(IUnitOfWorkFactory unitOfWorkFactory, IEntityCacheManager entityCacheManager, IConnectionStringProvider connectionStringProvider)
            : base(unitOfWorkFactory, entityCacheManager, connectionStringProvider)
        {
        }

        protected override string CacheKeySuffixName => "CategoryMenuCacheKeyProvider";
    }
}
