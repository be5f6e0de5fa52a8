/*
 * Gives the catalog its own cache key provider by passing the three injected services straight to
 * AbstractCacheKeyProvider and overriding only the suffix name. The class adds no other logic.
 */
namespace Jalnotec.Catalog.Infrastructure
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Catalog;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Providers;

    /// <summary>
    /// Registered without a name, so that ICatalogCacheKeyProvider, which its callers take, resolves to
    /// this class.
    /// </summary>
    public class CatalogCacheKeyProvider : AbstractCacheKeyProvider, ICatalogCacheKeyProvider, IDependency
    {
        public CatalogCacheKeyProvider(
            IUnitOfWorkFactory unitOfWorkFactory,
            IEntityCacheManager entityCacheManager,
            IConnectionStringProvider connectionStringProvider) : base(
            unitOfWorkFactory,
            entityCacheManager,
            connectionStringProvider)
        {
        }

        /// <summary>
        /// A fixed literal rather than nameof, so renaming the class does not change the value
        /// handed to the base class.
        /// </summary>
        protected override string CacheKeySuffixName => "CatalogCacheKeyProvider";
    }
}
