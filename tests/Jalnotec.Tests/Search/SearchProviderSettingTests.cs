namespace Jalnotec.Tests.Search
{
    using System.Linq;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>
    /// The product search provider chosen by the SearchGeneral setting, as the site's container resolves it.
    /// </summary>
    public class SearchProviderSettingTests
    {
        [Fact]
        public void ProductSearchProvider_IsTheOneTheSearchProviderNameSettingNames()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var settings = unitOfWork.GetRepository<SystemSetting>();
            var setting = settings.GetTable().FirstOrDefault(o => o.Name == "SearchGeneral_SearchProviderName" && o.WebsiteId == null);
            if (setting == null)
            {
                settings.Insert(setting = new SystemSetting { Name = "SearchGeneral_SearchProviderName" });
            }

            setting.Value = "ElasticsearchNext";
            unitOfWork.Save();
            // The provider caches the settings that other tests read before this one.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

            var provider = TestDatabase.Locator.GetInstance<IProductSearchProvider>();

            Assert.IsType<Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.ProductSearchProviderElasticsearch>(provider);
        }
    }
}
