/*
 * Seeds a uniquely keyed website with a category, a product and a live language into the test
 * database, and points the non-HTTP site context and the entity caches at them. It then runs the
 * RebuildSearchIndex and BuildSitemap postprocessors as queued jobs through the broker and reads
 * back the WebsiteSitemap rows written. Each test starts its own search server through
 * ElasticsearchNextSearchTests. The finally block kills it and resets the shared mocks, so later
 * tests don't inherit these setups. Run is the shared path that queues one job, processes it and
 * reports its status with any errors.
 */
namespace Jalnotec.Tests.Integration
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Integration.WebService;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Tests.Data;
    using Jalnotec.Tests.Search;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.Plugins;
    using Moq;
    using Xunit;

    /// <summary>
    /// The BuildSitemap postprocessor (020) run as a queued job on the site's own connection: it writes
    /// each website's sitemap files, with the products that search finds and their categories, and the index.
    /// </summary>
    public class SitemapJobTests
    {
        [Fact]
        public void BuildSitemap_WritesTheWebsitesProductsAndCategories_AndTheIndexListingTheFile()
        {
            // The search server must run for both postprocessors and is killed in the finally
            // block below.
            var server = ElasticsearchNextSearchTests.StartServer();
            var unitOfWork = TestDatabase.UnitOfWork();
            ElasticsearchNextSearchTests.UseElasticsearchNext(unitOfWork);

            var language = ElasticsearchNextSearchTests.FirstLanguage(unitOfWork);

            // An 8-character hex key makes the names, domain and URL segments unique per run. That
            // way rows left by earlier runs never match this test's filters or URL assertions.
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var website = new Website { Name = "Map" + key, Description = "Map", DomainName = "map" + key + ".example", Key = "Map" + key, IsActive = true, Theme = new Theme { Name = "Map" + key } };
            // Category and product are dated a day back, so their activation time has already
            // passed when the job runs.
            var bolts = new Category { Website = website, Name = "Bolts", ShortDescription = "Bolts", UrlSegment = "bolts" + key, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            var bolt = new Product { ErpNumber = "BOLT-" + key, Name = "BOLT-" + key, ShortDescription = "Hex bolt", UrlSegment = "bolt-" + key, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            unitOfWork.GetRepository<Website>().Insert(website);
            unitOfWork.GetRepository<Category>().Insert(bolts);
            unitOfWork.GetRepository<Product>().Insert(bolt);
            // Links the product to the category as its primary category; the test expects that
            // category's URL too.
            unitOfWork.GetRepository<CategoryProduct>().Insert(new CategoryProduct { Category = bolts, Product = bolt, IsPrimaryCategory = true });
            unitOfWork.GetRepository<WebsiteLanguage>().Insert(new WebsiteLanguage { Website = website, Language = language, IsLive = true, IsDefault = true });
            unitOfWork.Save();
            // The setting provider's cache is cleared so the jobs read the rows saved just above
            // rather than cached values.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto(language));
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto(website));
            // A single default persona with a new Id is returned from the entity cache.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = Guid.NewGuid(), Name = "Default", IsDefault = true } });
            // Mock.Get only works because the container hands out a Moq mock under this name; it
            // throws for a non-mock instance.
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            // The languages come from the entity cache, which the tests' container stands in for.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Language, LanguageDto>()).Returns(new[] { new LanguageDto(language) });
            try
            {
                // The search index first, as the sitemap's products come from search; then the sitemap.
                var indexed = Run("RebuildSearchIndex");
                // Run returns the status followed by any Fatal or Error messages. The equality
                // thus fails for any logged error, and the whole text becomes the assertion
                // message.
                Assert.True(indexed == "Success", indexed);
                var built = Run("BuildSitemap");
                Assert.True(built == "Success", built);
            }
            finally
            {
                // Resetting clears the setups made on these shared container mocks, and the search
                // process is killed even when an assertion above failed.
                siteContextService.Reset();
                TestDatabase.CacheManager.Reset();
                server.Kill();
                server.Dispose();
            }

            // A new unit of work reads without tracking, filtered to this website, so only rows
            // written by the job are seen.
            var sitemaps = TestDatabase.UnitOfWork().GetRepository<WebsiteSitemap>().GetTableAsNoTracking().Where(o => o.WebsiteId == website.Id).ToList();
            // Single requires exactly one sitemap1.xml for the website.
            var urls = sitemaps.Single(o => o.Filename == "sitemap1.xml").Xml;
            Assert.Contains("https://" + website.DomainName + "/product/bolt-" + key, urls, StringComparison.OrdinalIgnoreCase);
            Assert.Contains("https://" + website.DomainName + "/catalog/bolts" + key, urls, StringComparison.OrdinalIgnoreCase);
            // The index must list sitemap1.xml in its own loc element under the website's domain.
            Assert.Contains("<loc>https://" + website.DomainName + "/sitemap1.xml</loc>", sitemaps.Single(o => o.Filename == "sitemapindex.xml").Xml);
        }

        [Fact]
        public void BuildSitemap_WritesNoFileWithMoreUrlsThanTheWebsitesMaximum()
        {
            var server = ElasticsearchNextSearchTests.StartServer();
            var unitOfWork = TestDatabase.UnitOfWork();
            ElasticsearchNextSearchTests.UseElasticsearchNext(unitOfWork);

            var language = ElasticsearchNextSearchTests.FirstLanguage(unitOfWork);

            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var website = new Website { Name = "Max" + key, Description = "Max", DomainName = "max" + key + ".example", Key = "Max" + key, IsActive = true, Theme = new Theme { Name = "Max" + key } };
            var nuts = new Category { Website = website, Name = "Nuts", ShortDescription = "Nuts", UrlSegment = "nuts" + key, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            var nut = new Product { ErpNumber = "NUT-" + key, Name = "NUT-" + key, ShortDescription = "Hex nut", UrlSegment = "nut-" + key, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            unitOfWork.GetRepository<Website>().Insert(website);
            // Category and product are not inserted on their own; they reach the database through
            // this CategoryProduct's references.
            unitOfWork.GetRepository<CategoryProduct>().Insert(new CategoryProduct { Category = nuts, Product = nut, IsPrimaryCategory = true });
            unitOfWork.GetRepository<WebsiteLanguage>().Insert(new WebsiteLanguage { Website = website, Language = language, IsLive = true, IsDefault = true });
            // A website-scoped Seo_SitemapMaximumUrlNumber of 1 is the limit under test.
            unitOfWork.GetRepository<SystemSetting>().Insert(new SystemSetting { Name = "Seo_SitemapMaximumUrlNumber", Value = "1", Website = website });
            unitOfWork.Save();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto(language));
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto(website));
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = Guid.NewGuid(), Name = "Default", IsDefault = true } });
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Language, LanguageDto>()).Returns(new[] { new LanguageDto(language) });
            try
            {
                var indexed = Run("RebuildSearchIndex");
                Assert.True(indexed == "Success", indexed);
                var built = Run("BuildSitemap");
                Assert.True(built == "Success", built);
            }
            finally
            {
                siteContextService.Reset();
                TestDatabase.CacheManager.Reset();
                server.Kill();
                server.Dispose();
            }

            // The product and its category make two URLs, so with a maximum of one they take a file each.
            var files = TestDatabase.UnitOfWork().GetRepository<WebsiteSitemap>().GetTableAsNoTracking().Where(o => o.WebsiteId == website.Id && o.Filename != "sitemapindex.xml").ToList();
            // At least two rather than exactly two; the filenames found are shown on failure.
            Assert.True(files.Count >= 2, string.Join(", ", files.Select(o => o.Filename)));
            // Splitting on "<loc>" and skipping the first piece leaves one piece per loc element.
            // For example, "<urlset><url><loc>a</loc></url></urlset>" splits into two pieces and
            // leaves one, so Single demands exactly one URL per file.
            Assert.All(files, o => Assert.Single(o.Xml.Split(new[] { "<loc>" }, StringSplitOptions.None).Skip(1)));
        }

        /// <summary>
        /// Queues one job for the given postprocessor on a fresh internal connection, has the
        /// broker process it, and returns the stored status with its Fatal and Error log messages.
        /// </summary>
        private static string Run(string postprocessor)
        {
            // A new name per call ties the job definition, its connection and the
            // SiteConnectionInternal below together, so this job is the one processed.
            var connectionName = "Internal" + Guid.NewGuid().ToString("N");
            // Queued status makes the job eligible; RunsOn "Internal" and the PostProcessor name
            // select what the broker runs.
            var job = new IntegrationJob { Status = "Queued", RunStandalone = true, JobDefinition = new JobDefinition { Name = connectionName, PostProcessor = postprocessor, IntegrationConnection = new IntegrationConnection { Name = connectionName, RunsOn = "Internal" } } };
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<IntegrationJob>().Insert(job);
            unitOfWork.Save();
            // The site connection uses the container's web service handler. The broker is cast to
            // WindowsIntegrationBroker to call ProcessNextIntegrationJob, with false as its second
            // argument.
            var connection = new SiteConnectionInternal(TestDatabase.Locator.GetInstance<IWebServiceHandler>()) { IntegrationConnectionName = connectionName };
            ((WindowsIntegrationBroker)TestDatabase.Locator.GetInstance<IWindowsIntegrationBroker>()).ProcessNextIntegrationJob(connection, false);
            // The job is re-read through a new unit of work after processing, with its logs.
            var done = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().GetTableAsNoTracking().Single(o => o.Id == job.Id);
            // Prepend(string.Empty) puts "\n" before each message, so a job with no errors returns
            // just its status, such as "Success". With two errors it returns status + "\n" + first
            // + "\n" + second.
            return done.Status + string.Join("\n", done.IntegrationJobLogs.Where(o => o.TypeName == "Fatal" || o.TypeName == "Error").Select(o => o.Message).Prepend(string.Empty));
        }
    }
}
