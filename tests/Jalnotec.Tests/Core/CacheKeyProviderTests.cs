/*
 * Checks that CatalogCacheKeyProvider builds a key as the name, an underscore and the suffix the
 * entity cache holds for it. With the suffix "4f2a", "Products" becomes "Products_4f2a".
 */
namespace Jalnotec.Tests.Core
{
    using Jalnotec.Catalog.Infrastructure;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Catalog;
    using Moq;
    using Xunit;

    public class CacheKeyProviderTests
    {
        [Fact]
        public void BuildKey_AppendsTheSuffixTheEntityCacheHoldsForTheProvider()
        {
            var entityCache = new Mock<IEntityCacheManager>();
            // The suffix is read from the "CacheKeySuffix" entry under the provider's own
            // validator name.
            entityCache.Setup(o => o.GetEntityCacheValue("CacheKeySuffix", "CatalogCacheKeyProvider_Validator")).Returns("4f2a");
            // Only the entity cache is needed to build keys, so the other constructor arguments
            // are null.
            ICatalogCacheKeyProvider provider = new CatalogCacheKeyProvider(null, entityCache.Object, null);

            Assert.Equal("Products_4f2a", provider.BuildKey("Products"));
            Assert.Equal("Categories_4f2a", provider.BuildKey("Categories"));
        }
    }
}
