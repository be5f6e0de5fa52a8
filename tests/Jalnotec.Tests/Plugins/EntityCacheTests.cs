/*
 * Exercises EntityCacheManager and CategoryMenuCacheKeyProvider against the test database reached
 * through TestDatabase and ConnectionStringProvider.Current. Each test writes rows through a unit
 * of work, forces a refresh and checks that cached values change only after that refresh. Rows a
 * test creates carry a random code and are deleted in finally, so reruns on a shared database find
 * no leftovers. The first test also creates the cache tables from
 * site/App_Data/Scripts/CacheTables.sql when dbo.entitycachestate does not yet exist.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.IO;
    using System.Linq;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Plugins.Caching;
    using Jalnotec.Core.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Microsoft.Extensions.Hosting;
    using Moq;
    using Xunit;

    /// <summary>
    /// The entity cache manager fills a list cache through its entity cache runner (062's
    /// CurrencyEntityCacheRunner, from the container) and serves it until the list is refreshed,
    /// against the test database with the site's cache tables.
    /// </summary>
    public class EntityCacheTests
    {
        [Fact]
        public void CurrencyCache_FillsThroughItsRunner_AndShowsASavedCurrencyOnlyOnceRefreshed()
        {
            var locator = TestDatabase.Locator;
            using (var connection = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                // to_regclass returns NULL for a relation that does not exist, so this is true
                // only while the cache state table is missing, and the script runs once per
                // database.
                command.CommandText = "SELECT to_regclass('dbo.entitycachestate') IS NULL";
                if ((bool)command.ExecuteScalar())
                {
                    var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                    // Walks up from the test output folder until one holds site/App_Data/Scripts.
                    while (!Directory.Exists(Path.Combine(folder.FullName, "site", "App_Data", "Scripts")))
                    {
                        folder = folder.Parent;
                    }

                    command.CommandText = File.ReadAllText(Path.Combine(folder.FullName, "site", "App_Data", "Scripts", "CacheTables.sql"));
                    command.ExecuteNonQuery();
                }
            }

            var manager = new EntityCacheManager(Mock.Of<IHostEnvironment>(), ConnectionStringProvider.Current);
            // Refreshing first makes before the count the database holds now, not whatever an
            // earlier test left cached.
            manager.ForceRefreshEntityCache(nameof(Currency));
            var before = manager.GetEntityListCacheValue<Currency, CurrencyDto>().Count();

            // "T" plus eight hex characters from a new Guid gives a nine-character code that the
            // Single lookups below can find without clashing with existing currencies.
            var code = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var currency = new Currency { CurrencyCode = code, Description = code };
            currency.CurrencyRates.Add(new CurrencyRate { ConversionRate = 2, EffectiveDate = DateTimeOffset.Now.AddDays(-1) });
            unitOfWork.GetRepository<Currency>().Insert(currency);
            unitOfWork.Save();
            try
            {
                // The currency is saved, but without a refresh the cached list keeps the earlier
                // count.
                Assert.Equal(before, manager.GetEntityListCacheValue<Currency, CurrencyDto>().Count());

                manager.ForceRefreshEntityCache(nameof(Currency));
                // Single both finds the new currency and fails if it was cached twice; its one
                // rate must carry the conversion rate of 2.
                var cached = Assert.Single(manager.GetEntityListCacheValue<Currency, CurrencyDto>(), o => o.CurrencyCode == code);
                Assert.Equal(2m, Assert.Single(cached.CurrencyRates).ConversionRate);
            }
            finally
            {
                // A fresh unit of work reloads the currency and its rates from the database for
                // cleanup.
                unitOfWork = TestDatabase.UnitOfWork();
                var saved = unitOfWork.GetRepository<Currency>().GetTable().Single(o => o.CurrencyCode == code);
                // ToList takes a copy so the loop does not walk the collection the deletes may
                // change; rates are deleted before their currency.
                foreach (var rate in saved.CurrencyRates.ToList())
                {
                    unitOfWork.GetRepository<CurrencyRate>().Delete(rate);
                }

                unitOfWork.GetRepository<Currency>().Delete(saved);
                unitOfWork.Save();
            }
        }

        /// <summary>
        /// The index rebuild resets the category menu's key (CategoryMenuCacheStartupTask rebuilds the
        /// menu when the key changes): the entity cache must serve the new suffix, not the old one.
        /// </summary>
        [Fact]
        public void CategoryMenuKey_ChangesAfterAReset_ThroughTheEntityCache()
        {
            Assert.NotNull(TestDatabase.Locator);
            var manager = new EntityCacheManager(Mock.Of<IHostEnvironment>(), ConnectionStringProvider.Current);
            var provider = new CategoryMenuCacheKeyProvider(null, manager, ConnectionStringProvider.Current);
            // With no reset in between, two builds of the same name give the same key.
            var before = provider.BuildKey("Menu");
            Assert.Equal(before, provider.BuildKey("Menu"));

            // After Reset the key must differ from before yet still be stable across later builds.
            provider.Reset();
            var after = provider.BuildKey("Menu");

            Assert.NotEqual(before, after);
            Assert.Equal(after, provider.BuildKey("Menu"));
        }

        /// <summary>
        /// A data set read by SQL that becomes empty (its last discontinued product is brought back) is served
        /// empty once refreshed, not with the rows it held before.
        /// </summary>
        [Fact]
        public void DiscontinuedProducts_ThatBecomeNone_AreServedAsNoneOnceRefreshed()
        {
            Assert.NotNull(TestDatabase.Locator);
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            // The replacement is saved first so it has an Id for the discontinued product's
            // ReplacementProductId.
            var replacement = new Product { ErpNumber = key + "-R", Name = key + "-R", UrlSegment = key + "-r", UnitOfMeasure = "EA" };
            unitOfWork.GetRepository<Product>().Insert(replacement);
            unitOfWork.Save();
            var product = new Product { ErpNumber = key + "-D", Name = key + "-D", UrlSegment = key + "-d", UnitOfMeasure = "EA", IsDiscontinued = true, ReplacementProductId = replacement.Id };
            unitOfWork.GetRepository<Product>().Insert(product);
            unitOfWork.Save();
            var manager = new EntityCacheManager(Mock.Of<IHostEnvironment>(), ConnectionStringProvider.Current);
            try
            {
                manager.ForceRefreshEntityCache("DiscontinuedProducts");
                // The cached value for a discontinued product's ErpNumber is the string "1".
                Assert.Equal("1", manager.GetEntityCacheValue("DiscontinuedProducts", product.ErpNumber));

                // Saving through the same unit of work that inserted product writes the cleared
                // flag, leaving the data set with no rows.
                product.IsDiscontinued = false;
                unitOfWork.Save();
                manager.ForceRefreshEntityCache("DiscontinuedProducts");

                // Once refreshed, the key is gone instead of still holding "1".
                Assert.Null(manager.GetEntityCacheValue("DiscontinuedProducts", product.ErpNumber));
            }
            finally
            {
                unitOfWork = TestDatabase.UnitOfWork();
                // The product that points at the replacement is deleted and saved before the
                // replacement itself.
                unitOfWork.GetRepository<Product>().Delete(unitOfWork.GetRepository<Product>().Get(product.Id));
                unitOfWork.Save();
                unitOfWork.GetRepository<Product>().Delete(unitOfWork.GetRepository<Product>().Get(replacement.Id));
                unitOfWork.Save();
            }
        }
    }
}
