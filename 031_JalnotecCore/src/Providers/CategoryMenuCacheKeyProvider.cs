namespace Jalnotec.Core.Providers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Providers;

    /// <summary>
    /// Keys of the cached category menus, under their own suffix, so that a reset (a rebuilt search
    /// index, the menu cache's start) leaves every menu built before it unreachable.
    /// </summary>
    public class CategoryMenuCacheKeyProvider : AbstractCacheKeyProvider, ICategoryMenuCacheKeyProvider, IDependency
    {
        public CategoryMenuCacheKeyProvider(
            IUnitOfWorkFactory unitOfWorkFactory,
            IEntityCacheManager entityCacheManager,
            IConnectionStringProvider connectionStringProvider)
            : base(unitOfWorkFactory, entityCacheManager, connectionStringProvider)
        {
        }

        protected override string CacheKeySuffixName => "CategoryMenuCacheKeyProvider";
    }
}
