/*
 * Tests the ElasticsearchNext client, query builder, search pipes and index builder against a
 * Python Elasticsearch stub. FreeServerUrl runs once per process: it finds a free loopback port
 * and writes its URL into the app setting provider by reflection. xUnit builds a new instance for
 * each test, so each test starts its own stub process, and Dispose kills it and resets the cache
 * manager mock. Tests either index documents directly and search with queries from the query
 * builder or a pipe, or run rebuilds through the broker and index builder, with the shared site
 * context mock reset in finally.
 */
namespace Jalnotec.Tests.Search
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Enums;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Integration.WebService;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Search.ElasticsearchNext;
    using Jalnotec.Search.ElasticsearchNext.Client;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.DynamicPersonalizationEvent;
    using Jalnotec.Search.ElasticsearchNext.TokenFilters;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Content;
    using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch;
    using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Search.Shared.Model.Aggregation;
    using Jalnotec.Tests.Data;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.Plugins;
    using Moq;
    using Xunit;

    /// <summary>
    /// The ElasticsearchNext provider's client (071) answering a product search with the query model the
    /// search pipes build, against the Elasticsearch stand-in (stubs/Elasticsearch) that app setting
    /// ElasticsearchNextServerUrl points at: a free port, chosen once a process (the client reads the
    /// setting once), so that suites run side by side don't clash.
    /// </summary>
    public sealed class ElasticsearchNextSearchTests : IDisposable
    {
        /// <summary>
        /// Static, so FreeServerUrl runs once, when the class's statics are first needed, and every
        /// instance, and StartServer, uses the same URL.
        /// </summary>
        private static readonly string ServerUrl = FreeServerUrl();

        /// <summary>
        /// Not readonly, because RestartServer replaces it in the middle of a test.
        /// </summary>
        private Process server;

        public ElasticsearchNextSearchTests()
        {
            this.server = StartServer();
        }

        /// <summary>Starts the stand-in where ElasticsearchNextServerUrl points (ServerUrl), keeping its indexes in
        /// dataFolder when one is given, and waits for its answer.</summary>
        /// <summary>Sets the global search provider and indexer settings to ElasticsearchNext (saved with the caller's unit of work).</summary>
        internal static void UseElasticsearchNext(IUnitOfWork unitOfWork)
        {
            var settings = unitOfWork.GetRepository<SystemSetting>();
            foreach (var name in new[] { "SearchGeneral_SearchProviderName", "SearchGeneral_SearchIndexerName" })
            {
                // Only the global row is read or written; a per-website row of the same name is
                // left as it is.
                var setting = settings.GetTable().FirstOrDefault(o => o.Name == name && o.WebsiteId == null);
                if (setting == null)
                {
                    settings.Insert(setting = new SystemSetting { Name = name });
                }

                setting.Value = "ElasticsearchNext";
            }
        }

        /// <summary>The database's first language, or a new default English one (saved with the caller's unit of work).</summary>
        internal static Language FirstLanguage(IUnitOfWork unitOfWork)
        {
            // There is no ordering, so whichever row the query answers first is used.
            var language = unitOfWork.GetRepository<Language>().GetTable().FirstOrDefault();
            if (language == null)
            {
                unitOfWork.GetRepository<Language>().Insert(language = new Language { LanguageCode = "en-us", Description = "English", CultureCode = "en-US", IsDefault = true });
            }

            return language;
        }

        internal static Process StartServer(string dataFolder = null)
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the folder of the test binaries until one holds
            // stubs/Elasticsearch/server.py.
            while (!File.Exists(Path.Combine(folder.FullName, "stubs", "Elasticsearch", "server.py")))
            {
                folder = folder.Parent;
            }

            // The arguments are the quoted script path, the port of ServerUrl, and, only when one
            // is given, the quoted data folder; with UseShellExecute false, python3 is started
            // directly.
            var server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(folder.FullName, "stubs", "Elasticsearch", "server.py") + "\" " + new Uri(ServerUrl).Port + (dataFolder == null ? string.Empty : " \"" + dataFolder + "\"")) { UseShellExecute = false });
            using (var http = new HttpClient())
            {
                // Polls the root URL until it answers. A failed request is retried after 200 ms
                // while tries is below 50, so after 50 retries (about 10 seconds) the 51st failure
                // reaches the test.
                for (var tries = 0; ; tries++)
                {
                    try
                    {
                        http.GetStringAsync(ServerUrl + "/").GetAwaiter().GetResult();
                        break;
                    }
                    catch (HttpRequestException) when (tries < 50)
                    {
                        Thread.Sleep(200);
                    }
                }
            }

            return server;
        }

        public void Dispose()
        {
            // Kill ends the stub, and Dispose frees the Process handle.
            this.server.Kill();
            this.server.Dispose();
            // No persona or boost of these stays in the entity cache stand-in.
            TestDatabase.CacheManager.Reset();
        }

        private static string FreeServerUrl()
        {
            // Port 0 lets the operating system pick a free loopback port; the listener stops right
            // away so that the stub can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // AppSettingProvider.Current keeps its values in a private "settings"
            // NameValueCollection; writing the URL there makes the client read this port.
            var settings = (NameValueCollection)typeof(AppSettingProvider).GetField("settings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppSettingProvider.Current);
            settings["ElasticsearchNextServerUrl"] = url;
            return url;
        }

        [Fact]
        public async Task ProductSearch_ByKeyword_AnswersTheMatchingProductsSortedAndPaged_WithTheBrandFacet()
        {
            var client = new ElasticsearchClient();
            var products = client.NestElasticClient("product");
            Nest.IndexManyExtensions.IndexMany(products, new[]
            {
                new ElasticsearchProduct { Id = "1", ProductId = Guid.NewGuid(), Name = "Red hammer", BrandFacet = "Acme" },
                new ElasticsearchProduct { Id = "2", ProductId = Guid.NewGuid(), Name = "Blue hammer", BrandFacet = "Bolt" },
                new ElasticsearchProduct { Id = "3", ProductId = Guid.NewGuid(), Name = "Red paint", BrandFacet = "Acme" },
            });
            var queryBuilder = new ElasticsearchQueryBuilder(null, null, null);

            // Worked: "hammer" matches Red hammer and Blue hammer, so Total is 2; sorted by name
            // ascending, from 0 with size 1, the page holds only "Blue hammer". The brands terms
            // aggregation on brandFacet sits inside a filter aggregation with an empty And query,
            // and counts only the two matches: Acme 1 and Bolt 1, with the Acme paint left out.
            var request = new SearchDescriptor<ElasticsearchProduct>()
                .WithQuery(o => queryBuilder.MakeFieldQuery("name", "hammer"))
                .WithSort(new SortDescriptor().Field("name", SortOrder.Ascending))
                .WithFrom(0)
                .WithSize(1)
                .WithAggregations(a => a.WithFilter("brands", f => f
                    .WithFilter(o => queryBuilder.MakeBooleanQuery(new List<SearchQuery>(), Operation.And))
                    .WithAggregations(o => o.WithTerm("brands", t => t.WithField("brandFacet").WithSize(10)))));
            var response = await client.SearchAsync(typeof(ElasticsearchProduct), request);

            Assert.True(response.IsValid);
            Assert.Equal(2, response.Total);
            Assert.Equal("Blue hammer", response.Documents.Single().Name);
            // Cast to the generic container so the outer filter aggregation can be indexed by
            // name; its Items are the inner term buckets.
            var brands = ((AggregationContainer<ElasticsearchProduct>)response.Aggregations)["brands"].Items;
            // Buckets are compared as sorted "key:count" text, so the order the server answers
            // them in does not matter.
            Assert.Equal(new[] { "Acme:1", "Bolt:1" }, brands.Select(o => o.Key + ":" + o.DocCount).OrderBy(o => o));
        }

        [Fact]
        public void ProductSearch_TakesTheProductNumberTiebreakerFromTheIndexSettings()
        {
            // Only EnableProductNumberTiebreaker is set up. The pipe gets a mock index and nulls
            // for its other two dependencies, and Execute gets no unit of work or parameter, so
            // the flag comes from the settings given to the pipe.
            var settings = new Mock<Jalnotec.Search.ElasticsearchNext.SystemSettings.ElasticsearchSearchIndexSettings>();
            settings.Setup(o => o.EnableProductNumberTiebreaker).Returns(true);
            var pipe = new Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch.InitializeElasticsearchSearchProperties(new Mock<IElasticsearchIndex>().Object, null, null, settings.Object);

            var result = pipe.Execute(null, null, new Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results.RunElasticsearchProductSearchResult());

            Assert.True(result.EnableProductNumberTiebreaker);
        }

        [Fact]
        public async Task CategorySearch_InTheStoredSortOrder_ListsTheLowestSortOrderFirst()
        {
            var client = new ElasticsearchClient();
            // Saws has sort order 2 and Drills has 1, the opposite of their ids.
            Nest.IndexManyExtensions.IndexMany(client.NestElasticClient("category"), new[]
            {
                new ElasticsearchCategory { Id = "1", CategoryId = Guid.NewGuid(), ShortDescription = "Saws", SortOrder = 2 },
                new ElasticsearchCategory { Id = "2", CategoryId = Guid.NewGuid(), ShortDescription = "Drills", SortOrder = 1 },
            });
            // The pipe fills the result's SearchDescriptor, which is sent after a size of 10 is
            // added.
            var result = new Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch.ApplySortOrder(new Mock<IPerRequestCacheManager>().Object)
                .Execute(null, null, new Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results.RunCategorySearchResult());

            var response = await client.SearchAsync(typeof(ElasticsearchCategory), result.SearchDescriptor.WithSize(10));

            // Lowest sort order first: Drills (1) comes before Saws (2).
            Assert.Equal(new[] { "Drills", "Saws" }, response.Documents.Select(o => o.ShortDescription));
        }

        [Fact]
        public void FuzzyQuery_IsSentOnItsField()
        {
            var products = new ElasticsearchClient().NestElasticClient("product");
            // Cast to the provider's query type to reach its NEST QueryContainer.
            var query = (Jalnotec.Search.ElasticsearchNext.Models.ElasticsearchSearchQuery)new ElasticsearchQueryBuilder(null, null, null).MakeFuzzyQuery("name", "hamer", 1, 0, null);

            // NEST leaves out a fuzzy query without a field, and the search then answers every product.
            var body = Elasticsearch.Net.ElasticsearchSerializerExtensions.SerializeToString(products.RequestResponseSerializer, new Nest.SearchRequest { Query = query.QueryContainer });

            // The serialized body must name the field inside the fuzzy clause.
            Assert.Contains("\"fuzzy\":{\"name\":", body);
        }

        [Fact]
        public async Task ProductIndex_WrittenOnADataFolder_AnswersWhenTheServerStartsAgainOnIt()
        {
            // A new temporary folder, named with a GUID, holds the stub's indexes; finally deletes
            // it and all its contents.
            var dataFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "elasticsearch-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                // Restarted on the data folder before anything is written, so the index is stored
                // there.
                this.RestartServer(dataFolder);
                var client = new ElasticsearchClient();
                var products = client.NestElasticClient("product");
                // An index under the alias the client searches, with a synonym filter, as the index builder makes it.
                var alias = products.ConnectionSettings.DefaultIndex;
                // The concrete index is the alias name plus "-1", and the alias points at it.
                products.Indices.Create(alias + "-1", c => c
                    .Aliases(a => a.Alias(alias))
                    .Settings(o => o.Analysis(a => a.TokenFilters(t => t.Synonym("synonyms", f => f.Synonyms("cordless, wireless")))))
                    .Map<ElasticsearchProduct>(m => m.AutoMap()));
                Nest.IndexManyExtensions.IndexMany(products, new[]
                {
                    new ElasticsearchProduct { Id = "1", ProductId = Guid.NewGuid(), Name = "DRILL-100", ShortDescription = "Cordless drill" },
                    new ElasticsearchProduct { Id = "2", ProductId = Guid.NewGuid(), Name = "SAW-1", ShortDescription = "Band saw" },
                });

                // The second restart on the same folder means the search below answers from what
                // the stub reloads from disk.
                this.RestartServer(dataFolder);
                var response = await client.SearchAsync(typeof(ElasticsearchProduct), new SearchDescriptor<ElasticsearchProduct>()
                    .WithQuery(o => new ElasticsearchQueryBuilder(null, null, null).MakeFieldQuery("shortDescription", "wireless")).WithSize(10));

                // Worked: neither text holds "wireless"; the synonym pair makes it match "Cordless
                // drill", so DRILL-100 is the single hit.
                Assert.Equal("DRILL-100", response.Documents.Single().Name);
                // The mapping read back under the concrete index name still holds
                // shortDescription.
                Assert.Contains("shortDescription", products.Indices.GetMapping<ElasticsearchProduct>().Indices[alias + "-1"].Mappings.Properties.Keys.Select(o => o.Name));
            }
            finally
            {
                Directory.Delete(dataFolder, true);
            }
        }

        /// <summary>
        /// Process.Kill does not wait for the process to end; WaitForExit holds the new start until
        /// the old stub has gone, so two never run on the same port.
        /// </summary>
        private void RestartServer(string dataFolder)
        {
            this.server.Kill();
            this.server.WaitForExit();
            this.server.Dispose();
            this.server = StartServer(dataFolder);
        }

        [Fact]
        public async Task ProductSearch_ByAttributeValue_AnswersTheProductsWhoseFiltersStartWithIt()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // The type name carries a GUID to stay unique, and both rows are stored in the
            // database whose unit of work the filter pipe is given.
            var voltage = new AttributeType { Name = "Voltage" + Guid.NewGuid().ToString("N"), Label = "Voltage", IsActive = true };
            var volts18 = new AttributeValue { AttributeType = voltage, Value = "18V", IsActive = true };
            unitOfWork.GetRepository<AttributeType>().Insert(voltage);
            unitOfWork.GetRepository<AttributeValue>().Insert(volts18);
            unitOfWork.Save();
            var client = new ElasticsearchClient();
            var products = client.NestElasticClient("product");
            // The index is created with the mapping that AutoMap derives from ElasticsearchProduct
            // before any document goes in.
            products.Indices.Create(products.ConnectionSettings.DefaultIndex, c => c.Map<ElasticsearchProduct>(m => m.AutoMap()));
            // The index's filter values as the indexer writes them: the value's id, then its value, sort order, type, ...
            var filter = volts18.Id.ToString().ToUpper() + "þ18Vþ0þ" + voltage.Id.ToString().ToUpper() + "þVoltageþ0þ1þþ";
            // "Drill 12V" has no filter values, so it must not match.
            Nest.IndexManyExtensions.IndexMany(products, new[]
            {
                new ElasticsearchProduct { Id = "1", ProductId = Guid.NewGuid(), Name = "Drill 18V", Filters = new List<string> { filter } },
                new ElasticsearchProduct { Id = "2", ProductId = Guid.NewGuid(), Name = "Drill 12V", Filters = new List<string>() },
            });
            // The parameter asks for the 18V value by its id as text, and carries the query
            // builder for the pipe.
            var parameter = new FormProductFilterParameter(null, new ProductSearchParameter { AttributeValueIds = new List<string> { volts18.Id.ToString() } }) { SearchQueryBuilder = new ElasticsearchQueryBuilder(null, null, null) };

            // The pipe leaves its query in AttributeValueFilter, which is sent as the whole query.
            var result = new FormAttributeValueFilter().Execute(unitOfWork, parameter, new FormProductFilterResult { SearchGeneralSettings = new Mock<SearchGeneralSettings>().Object });
            var response = await client.SearchAsync(typeof(ElasticsearchProduct), new SearchDescriptor<ElasticsearchProduct>().WithQuery(o => result.AttributeValueFilter).WithSize(10));

            Assert.Equal("Drill 18V", response.Documents.Single().Name);
        }

        [Fact]
        public async Task ProductSearch_ByPriceFacet_AnswersTheProductsOfTheChosenPriceSteps()
        {
            var client = new ElasticsearchClient();
            var products = client.NestElasticClient("product");
            // One product has a price facet of 20 and the other 100.
            products.Indices.Create(products.ConnectionSettings.DefaultIndex, c => c.Map<ElasticsearchProduct>(m => m.AutoMap()));
            Nest.IndexManyExtensions.IndexMany(products, new[]
            {
                new ElasticsearchProduct { Id = "1", ProductId = Guid.NewGuid(), Name = "BIT-SET", PriceFacet = 20 },
                new ElasticsearchProduct { Id = "2", ProductId = Guid.NewGuid(), Name = "DRILL-100", PriceFacet = 100 },
            });
            var parameter = new FormProductFilterParameter(null, new ProductSearchParameter { PriceFilters = new List<int> { 100 } }) { SearchQueryBuilder = new ElasticsearchQueryBuilder(null, null, null) };

            var result = new FormPriceRangeFilter().Execute(null, parameter, new FormProductFilterResult());
            var response = await client.SearchAsync(typeof(ElasticsearchProduct), new SearchDescriptor<ElasticsearchProduct>().WithQuery(o => result.PriceRangeFilter).WithSize(10));

            // Worked: PriceFilters {100} keeps DRILL-100 (facet 100) and drops BIT-SET (facet 20).
            Assert.Equal("DRILL-100", response.Documents.Single().Name);
        }

        [Fact]
        public void ContentSearch_AnswersEachMatchingPageOnce_FromItsBestHit()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var client = new ElasticsearchClient();
            // Two documents share the title "About us" and the URL "/AboutUs"; "Contact us" does
            // not match "about".
            Nest.IndexManyExtensions.IndexMany(client.NestElasticClient("content"), new[]
            {
                new ElasticsearchContent { Id = "1", Title = "About us", Url = "/AboutUs" },
                new ElasticsearchContent { Id = "2", Title = "About us", Url = "/AboutUs" },
                new ElasticsearchContent { Id = "3", Title = "Contact us", Url = "/ContactUs" },
            });
            var queryBuilder = new ElasticsearchQueryBuilder(null, null, null);
            // The mapper mock copies each hit's Title and Url into a result, so the answer shows
            // exactly which documents came through.
            var mapper = new Mock<ISearchContentMapper>();
            mapper.Setup(o => o.ToContentSearchResultDto(It.IsAny<ISearchObject>(), It.IsAny<ISiteContext>(), It.IsAny<double?>()))
                .Returns((ISearchObject page, ISiteContext siteContext, double? score) => new ContentSearchResultDto { Title = ((ISearchContentObject)page).Title, Url = ((ISearchContentObject)page).Url });
            var parameter = new RunContentSearchParameter(typeof(ElasticsearchContent), client, queryBuilder, mapper.Object, "about", 10);
            var result = new RunContentSearchResult { PageSize = 10, Query = queryBuilder.MakeFieldQuery("title", "about"), Filter = queryBuilder.MakeBooleanQuery(new List<SearchQuery>(), Operation.And), SearchGeneralSettings = new Mock<SearchGeneralSettings>().Object };

            // The two pipes run in order on the same result object: first the search, then the
            // response is turned into ContentSearchResults.
            result = new PerformSearch(new Mock<IPerRequestCacheManager>().Object).Execute(unitOfWork, parameter, result);
            result = new ProcessSearchResponse().Execute(unitOfWork, parameter, result);

            // Worked: both /AboutUs documents match, but only one result is answered.
            Assert.Equal("About us /AboutUs", result.ContentSearchResults.Select(o => o.Title + " " + o.Url).Single());
        }

        [Fact]
        public async Task Synonym_MadeInTheAdmin_FindsTheProductsOfItsWord()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // A one-way synonym row: the word "cordless" with the synonym "wireless".
            unitOfWork.GetRepository<SearchSynonym>().Insert(new SearchSynonym { Word = "cordless", Synonym = "wireless", Bidirectional = false });
            unitOfWork.Save();
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid() });
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            // The site context with a language is set only around the filter creation and reset in
            // finally, so no other test sees it.
            siteContextService.Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            Nest.ITokenFilter synonyms;
            try
            {
                // The index builder gives the index this filter; its analyzers apply it to the text fields.
                synonyms = TestDatabase.Locator.GetInstance<ICustomTokenFilterCreator>("BraretiaSynonymTokenFilter").Create();
            }
            finally
            {
                siteContextService.Reset();
            }

            var client = new ElasticsearchClient();
            var products = client.NestElasticClient("product");
            // The created filter is registered as "braretiaSynonym" in the index's analysis
            // settings when the index is created, before any document is indexed.
            products.Indices.Create(products.ConnectionSettings.DefaultIndex, c => c.Settings(o => o.Analysis(a => a.TokenFilters(t => t.UserDefined("braretiaSynonym", synonyms)))).Map<ElasticsearchProduct>(m => m.AutoMap()));
            Nest.IndexManyExtensions.IndexMany(products, new[]
            {
                new ElasticsearchProduct { Id = "1", ProductId = Guid.NewGuid(), Name = "DRILL-100", ShortDescription = "Cordless drill" },
                new ElasticsearchProduct { Id = "2", ProductId = Guid.NewGuid(), Name = "SAW-1", ShortDescription = "Band saw" },
            });
            var queryBuilder = new ElasticsearchQueryBuilder(null, null, null);

            // Worked: searching "wireless" finds DRILL-100's "Cordless drill" and not SAW-1.
            var response = await client.SearchAsync(typeof(ElasticsearchProduct), new SearchDescriptor<ElasticsearchProduct>().WithQuery(o => queryBuilder.MakeFieldQuery("shortDescription", "wireless")).WithSize(10));

            Assert.Equal("DRILL-100", response.Documents.Single().Name);
        }

        [Fact]
        public async Task Synonym_MadeInTheAdminBothWays_FindsTheProductsOfItsWord()
        {
            // A random word and synonym, so no synonym row left by another test or run can match
            // them.
            var word = "w" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var synonym = "s" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            // Bidirectional: the test searches by the synonym and expects the document that holds
            // the word.
            unitOfWork.GetRepository<SearchSynonym>().Insert(new SearchSynonym { Word = word, Synonym = synonym, Bidirectional = true });
            unitOfWork.Save();
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid() });
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            Nest.ITokenFilter synonyms;
            try
            {
                synonyms = TestDatabase.Locator.GetInstance<ICustomTokenFilterCreator>("BraretiaSynonymTokenFilter").Create();
            }
            finally
            {
                siteContextService.Reset();
            }

            var client = new ElasticsearchClient();
            var products = client.NestElasticClient("product");
            products.Indices.Create(products.ConnectionSettings.DefaultIndex, c => c.Settings(o => o.Analysis(a => a.TokenFilters(t => t.UserDefined("braretiaSynonym", synonyms)))).Map<ElasticsearchProduct>(m => m.AutoMap()));
            Nest.IndexManyExtensions.IndexMany(products, new[]
            {
                new ElasticsearchProduct { Id = "1", ProductId = Guid.NewGuid(), Name = "DRILL-100", ShortDescription = word + " drill" },
                new ElasticsearchProduct { Id = "2", ProductId = Guid.NewGuid(), Name = "SAW-1", ShortDescription = "Band saw" },
            });
            var queryBuilder = new ElasticsearchQueryBuilder(null, null, null);

            // Worked: the query uses the synonym, while DRILL-100's text holds only the word.
            var response = await client.SearchAsync(typeof(ElasticsearchProduct), new SearchDescriptor<ElasticsearchProduct>().WithQuery(o => queryBuilder.MakeFieldQuery("shortDescription", synonym)).WithSize(10));

            Assert.Equal("DRILL-100", response.Documents.Single().Name);
        }

        [Fact]
        public async Task FieldBoost_SetInTheAdmin_ReordersTheKeywordSearch()
        {
            var client = new ElasticsearchClient();
            // Both products hold "18V": DRILL-100 in its short description, CASE-1 in its meta
            // keywords.
            Nest.IndexManyExtensions.IndexMany(client.NestElasticClient("product"), new[]
            {
                new ElasticsearchProduct { Id = "1", ProductId = Guid.NewGuid(), Name = "DRILL-100", ShortDescription = "Cordless drill 18V" },
                new ElasticsearchProduct { Id = "2", ProductId = Guid.NewGuid(), Name = "CASE-1", ShortDescription = "Carry case", MetaKeywords = "18V" },
            });
            // The admin's search boost rows, as the entity cache gives them to the boost helper.
            var metaKeywords = new SearchBoostDto { EntityType = "Product", Query = "Field_metaKeywords", Value = 1 };
            var boosts = new[] { new SearchBoostDto { EntityType = "Product", Query = "Field_shortDescription", Value = 5 }, metaKeywords };
            // Returns is given a function, so each read yields the same array and the same DTO
            // objects; a change to metaKeywords.Value is seen by the next query built.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<SearchBoost, SearchBoostDto>()).Returns(() => boosts);
            try
            {
                var queryBuilder = TestDatabase.Locator.GetInstance<IElasticsearchQueryBuilder>();
                // Each call builds the multi-match query again, so it takes the boosts in force at
                // that moment, and answers the top hit's name.
                Func<Task<string>> first = async () => (await client.SearchAsync(typeof(ElasticsearchProduct), new SearchDescriptor<ElasticsearchProduct>()
                    .WithQuery(o => queryBuilder.MakeMultimatchQuery(typeof(Product), "18v", new List<string> { "shortDescription", "metaKeywords" })).WithSize(10))).Documents.First().Name;

                // Worked: a shortDescription boost of 5 against a metaKeywords boost of 1 puts
                // DRILL-100 first; raising metaKeywords to 20, above 5, puts CASE-1 first.
                Assert.Equal("DRILL-100", await first());
                metaKeywords.Value = 20;
                Assert.Equal("CASE-1", await first());
            }
            finally
            {
                // The shared cache mock answers no boosts again for the other tests.
                TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<SearchBoost, SearchBoostDto>()).Returns(new SearchBoostDto[0]);
            }
        }

        [Fact]
        public void RebuildJob_GivesACategoryOfTwoPersonas_ARowForEachPersona()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // The settings go into this unit of work and are saved with the category below.
            UseElasticsearchNext(unitOfWork);

            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The key keeps the website, category and persona names unique across runs.
            var website = new Website { Name = "Persona" + key, Description = "Persona", DomainName = "persona" + key, Key = "Persona" + key, IsActive = true, Theme = new Theme { Name = "Persona" + key } };
            var fasteners = new Category { Website = website, Name = "Fasteners", ShortDescription = "Fasteners", UrlSegment = "fasteners" + key, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            fasteners.Personas.Add(new Persona { Name = "Buyer" + key });
            fasteners.Personas.Add(new Persona { Name = "Installer" + key });
            unitOfWork.GetRepository<Category>().Insert(fasteners);
            unitOfWork.Save();
            // Cleared so the rebuild reads the ElasticsearchNext settings just saved.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            // An empty context mock, in which every member answers its default.
            siteContextService.Setup(o => o.GetSiteContext()).Returns(new Mock<ISiteContext>().Object);
            var connectionName = "Internal" + Guid.NewGuid().ToString("N");
            // The queued job's definition runs the RebuildSearchIndex postprocessor on an Internal
            // connection with a new name.
            var job = new IntegrationJob { Status = "Queued", RunStandalone = true, JobDefinition = new JobDefinition { Name = connectionName, PostProcessor = "RebuildSearchIndex", IntegrationConnection = new IntegrationConnection { Name = connectionName, RunsOn = "Internal" } } };
            unitOfWork.GetRepository<IntegrationJob>().Insert(job);
            unitOfWork.Save();
            try
            {
                // The connection carries the same name as the job's connection, and the broker
                // runs the next job for it.
                var connection = new SiteConnectionInternal(TestDatabase.Locator.GetInstance<IWebServiceHandler>()) { IntegrationConnectionName = connectionName };
                ((WindowsIntegrationBroker)TestDatabase.Locator.GetInstance<IWindowsIntegrationBroker>()).ProcessNextIntegrationJob(connection, false);
            }
            finally
            {
                siteContextService.Reset();
            }

            var personaIds = fasteners.Personas.Select(o => o.Id).ToList();
            var rows = TestDatabase.UnitOfWork().GetRepository<CategoryPersonaExtended>().GetTableAsNoTracking().Where(o => o.CategoryId == fasteners.Id).Select(o => o.PersonaId).ToList();
            // Worked: two personas give two CategoryPersonaExtended rows for the category, one per
            // persona id, compared after sorting.
            Assert.Equal(personaIds.OrderBy(o => o), rows.OrderBy(o => o));
        }

        [Fact]
        public void RebuildJob_IndexesTheActiveProductsOfTheDatabase_WithTheirCategoryAndPriceFacet_AndAgainIntoTheAliasedIndex()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            UseElasticsearchNext(unitOfWork);

            // This language's LanguageDto goes into the site context that the rebuild runs under.
            var language = FirstLanguage(unitOfWork);

            var website = new Website { Name = "Search", Description = "Search", DomainName = "search", Key = "Search" + Guid.NewGuid().ToString("N"), IsActive = true, Theme = new Theme { Name = "Search" } };
            var tools = new Category { Website = website, Name = "Tools", ShortDescription = "Tools", UrlSegment = "tools", ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            var erpNumber = "HAM-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The hammer has been active since yesterday with a list price of 275; the retired
            // product ran from nine days ago until yesterday, so it is inactive now. Both sit in
            // Tools.
            var hammer = new Product { ErpNumber = erpNumber, Name = erpNumber, ShortDescription = "Claw hammer", UrlSegment = erpNumber, BasicListPrice = 275, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            var retired = new Product { ErpNumber = erpNumber + "-OLD", Name = erpNumber + "-OLD", ShortDescription = "Old hammer", ActivateOn = DateTimeOffset.Now.AddDays(-9), DeactivateOn = DateTimeOffset.Now.AddDays(-1) };
            unitOfWork.GetRepository<Website>().Insert(website);
            unitOfWork.GetRepository<Category>().Insert(tools);
            unitOfWork.GetRepository<Product>().Insert(hammer);
            unitOfWork.GetRepository<Product>().Insert(retired);
            unitOfWork.GetRepository<CategoryProduct>().Insert(new CategoryProduct { Category = tools, Product = hammer, IsPrimaryCategory = true });
            unitOfWork.GetRepository<CategoryProduct>().Insert(new CategoryProduct { Category = tools, Product = retired, IsPrimaryCategory = true });
            unitOfWork.Save();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

            // The job runs outside a request, in the site context of the language (its stop words).
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto(language));
            // The shared cache mock answers a single default persona during the rebuild.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = Guid.NewGuid(), Name = "Default", IsDefault = true } });
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            // The admin's rebuild queues the job; the site's own integration service runs it on its
            // connection, and the job's postprocessor builds the indexes.
            var connectionName = "Internal" + Guid.NewGuid().ToString("N");
            var job = new IntegrationJob { Status = "Queued", RunStandalone = true, JobDefinition = new JobDefinition { Name = connectionName, PostProcessor = "RebuildSearchIndex", IntegrationConnection = new IntegrationConnection { Name = connectionName, RunsOn = "Internal" } } };
            unitOfWork.GetRepository<IntegrationJob>().Insert(job);
            unitOfWork.Save();
            try
            {
                var connection = new SiteConnectionInternal(TestDatabase.Locator.GetInstance<IWebServiceHandler>()) { IntegrationConnectionName = connectionName };
                ((WindowsIntegrationBroker)TestDatabase.Locator.GetInstance<IWindowsIntegrationBroker>()).ProcessNextIntegrationJob(connection, false);
                // The admin's rebuild of the product index alone writes into the index that the alias names.
                TestDatabase.Locator.GetInstance<ISearchIndexBuilder>("SearchGeneral_SearchIndexerName_ElasticsearchNext").Build("product");
                // An incremental build after it indexes the changed products and keeps the others.
                TestDatabase.Locator.GetInstance<ISearchIndexBuilder>("SearchGeneral_SearchIndexerName_ElasticsearchNext").Build("product", true);
            }
            finally
            {
                siteContextService.Reset();
            }

            // The job row, read without tracking, must show "Success".
            Assert.Equal("Success", TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().GetTableAsNoTracking().Single(o => o.Id == job.Id).Status);

            // Both ERP numbers are searched, so any document of the retired product would show up
            // here.
            var found = new ElasticsearchClient().NestElasticClient("product").Search<ElasticsearchProduct>(s => s.Query(q => q.Terms(t => t.Field("erpNumber").Terms(erpNumber, erpNumber + "-OLD"))));
            // One product, the deactivated one left out; the index holds a document of it for each language.
            var product = Assert.Single(found.Documents.GroupBy(o => o.ProductId)).First();
            Assert.Equal(hammer.Id, product.ProductId);
            Assert.Equal("Claw hammer", product.ShortDescription);
            // Worked: the list price of 275 is indexed as the price facet 200, not as the price
            // itself.
            Assert.Equal(200, product.PriceFacet);
            // The product's category entries must include one that starts with the Tools
            // category's id.
            Assert.Contains(product.Categories, o => o.StartsWith(tools.Id.ToString()));
            var products = new ElasticsearchClient().NestElasticClient("product");
            // Worked: Get on the default index name answers one index with a different name, so
            // that name is an alias over a single concrete index.
            var index = Assert.Single(products.Indices.Get(products.ConnectionSettings.DefaultIndex).Indices);
            Assert.NotEqual(products.ConnectionSettings.DefaultIndex, index.Key.Name);
        }

        [Fact]
        public void RebuildOfAllIndexes_WithThePartialFlag_StillIndexesEveryActiveProduct()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            UseElasticsearchNext(unitOfWork);

            var language = FirstLanguage(unitOfWork);

            var website = new Website { Name = "Search", Description = "Search", DomainName = "search", Key = "Search" + Guid.NewGuid().ToString("N"), IsActive = true, Theme = new Theme { Name = "Search" } };
            var tools = new Category { Website = website, Name = "Tools", ShortDescription = "Tools", UrlSegment = "tools", ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            var erpNumber = "SAW-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Not changed since the last build (index status 0), as most products are.
            var saw = new Product { ErpNumber = erpNumber, Name = erpNumber, ShortDescription = "Hand saw", UrlSegment = erpNumber, BasicListPrice = 30, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            unitOfWork.GetRepository<Website>().Insert(website);
            unitOfWork.GetRepository<Category>().Insert(tools);
            unitOfWork.GetRepository<Product>().Insert(saw);
            unitOfWork.GetRepository<CategoryProduct>().Insert(new CategoryProduct { Category = tools, Product = saw, IsPrimaryCategory = true });
            unitOfWork.Save();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto(language));
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = Guid.NewGuid(), Name = "Default", IsDefault = true } });
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            try
            {
                // The rebuild job with no index type and PartialRebuild true: a fresh index that then goes live.
                TestDatabase.Locator.GetInstance<ISearchIndexBuilder>("SearchGeneral_SearchIndexerName_ElasticsearchNext").Build(null, true);
            }
            finally
            {
                siteContextService.Reset();
            }

            var found = new ElasticsearchClient().NestElasticClient("product").Search<ElasticsearchProduct>(s => s.Query(q => q.Term(t => t.Field("erpNumber").Value(erpNumber))));
            // Contains rather than Single, because the index can hold a document of the product
            // for each language.
            Assert.Contains(found.Documents, o => o.ProductId == saw.Id);
        }

        [Fact]
        public void RebuildOfAllIndexes_KeepsTheRecordedPersonalizationEvents()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            UseElasticsearchNext(unitOfWork);
            var language = FirstLanguage(unitOfWork);
            // Saves the settings and, when none existed, the new language.
            unitOfWork.Save();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto(language));
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = Guid.NewGuid(), Name = "Default", IsDefault = true } });
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var events = new ElasticsearchClient().NestElasticClient("dynamicpersonalizationevent");
            var visit = new ElasticsearchDynamicPersonalizationEvent { Id = Guid.NewGuid(), SessionId = "s1", Time = DateTimeOffset.Now };
            try
            {
                var builder = TestDatabase.Locator.GetInstance<ISearchIndexBuilder>("SearchGeneral_SearchIndexerName_ElasticsearchNext");
                builder.Build(null, false);
                // Refresh true makes the event searchable at once, before the second rebuild.
                events.Index(visit, o => o.Refresh(Elasticsearch.Net.Refresh.True));
                builder.Build(null, false);
            }
            finally
            {
                siteContextService.Reset();
            }

            // The event written between the two rebuilds is still found by its id.
            Assert.True(events.Get<ElasticsearchDynamicPersonalizationEvent>(visit.Id).Found);
        }
    }
}
