/*
 * Adapts the shared cache key base class for content by supplying its own suffix name and exposing
 * the base key building and reset behaviour through the content interface, whose members simply
 * forward to the base implementation.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Providers;

namespace Jalnotec.WebFramework.Content
{
    public class ContentCacheKeyProvider : AbstractCacheKeyProvider, IContentCacheKeyProvider, IDependency
    {
        public ContentCacheKeyProvider (IUnitOfWorkFactory unitOfWorkFactory, IEntityCacheManager entityCacheManager, IConnectionStringProvider connectionStringProvider)
          : base(unitOfWorkFactory, entityCacheManager, connectionStringProvider)
        {
        }
        protected override string CacheKeySuffixName => "ContentCacheKeyProvider";
        /// <summary>
        /// Explicit interface member, so it is reachable only through an IContentCacheKeyProvider
        /// reference; it passes the input unchanged to the base.
        /// </summary>
        string IContentCacheKeyProvider.BuildKey (string s)
        {
          return base.BuildKey(s);
        }

        /// <summary>
        /// Also explicit; callers must hold the interface type to reset.
        /// </summary>
        void IContentCacheKeyProvider.Reset()
        {
            base.Reset();
        }
    }
}
