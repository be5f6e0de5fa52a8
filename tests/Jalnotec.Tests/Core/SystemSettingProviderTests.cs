/*
 * Checks SystemSettingProvider's fallback: first the website's own setting, then the global one
 * stored under Guid.Empty, then the caller's default. The value is converted to the default's
 * type. The cache mock returns the prepared per-website dictionaries for any key, and the key
 * provider returns names unchanged.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.SystemSetting;
    using Moq;
    using Xunit;

    public class SystemSettingProviderTests
    {
        private static readonly Guid Site = Guid.NewGuid();

        /// <summary>The settings as the provider caches them: per website id, Guid.Empty for the global ones.</summary>
        private static SystemSettingProvider Provider()
        {
            var values = new Dictionary<Guid, Dictionary<string, string>>
            {
                [Guid.Empty] = new Dictionary<string, string> { ["Cart_MaxLines"] = "5", ["Site_Name"] = "global" },
                [Site] = new Dictionary<string, string> { ["Site_Name"] = "own" },
            };
            var cacheManager = new Mock<ICacheManager>();
            // Every GetOrAdd returns the prepared values without calling the factory delegate, so
            // no settings are loaded from anywhere else.
            cacheManager.Setup(o => o.GetOrAdd(It.IsAny<string>(), It.IsAny<Func<Dictionary<Guid, Dictionary<string, string>>>>(), It.IsAny<TimeSpan?>())).Returns(values);
            var keyProvider = new Mock<ISystemSettingsCacheKeyProvider>();
            keyProvider.Setup(o => o.BuildKey(It.IsAny<string>())).Returns<string>(o => o);
            return new SystemSettingProvider(cacheManager.Object, keyProvider.Object);
        }

        [Fact]
        public void GetValue_TakesTheWebsitesOwnValue_ThenTheGlobalOne_ThenTheDefault()
        {
            var provider = Provider();

            Assert.Equal("own", provider.GetValue("Site_Name", "default", overriddenWebsiteId: Site));
            // Site has no Cart_MaxLines, so the global text "5" is converted to the int 5.
            Assert.Equal(5, provider.GetValue("Cart_MaxLines", 0, overriddenWebsiteId: Site));
            // The name is set neither for Site nor globally, so the default is returned.
            Assert.Equal("default", provider.GetValue("Site_Unset", "default", overriddenWebsiteId: Site));
            // Of several names, the first that is set wins.
            Assert.Equal(5, provider.GetValue(new[] { "Cart_Unset", "Cart_MaxLines" }, 0, overriddenWebsiteId: Site));
        }

        [Fact]
        public void GetValue_ForAWebsiteWithoutSettings_Throws()
        {
            // An unknown website id is expected to throw ArgumentException, not fall back to the
            // global values.
            Assert.Throws<ArgumentException>(() => Provider().GetValue("Site_Name", "default", overriddenWebsiteId: Guid.NewGuid()));
        }
    }
}
