namespace Jalnotec.Tests.Search
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Jalnotec.Core.Plugins.Search.Enums;
    using Jalnotec.Search.ElasticsearchNext;
    using Jalnotec.Search.ElasticsearchNext.Client;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Search.Shared.Model.Aggregation;
    using Xunit;

    /// <summary>
    /// The ElasticsearchNext provider's client (071) answering a product search with the query model the
    /// search pipes build, against the Elasticsearch stand-in (stubs/Elasticsearch) that app setting
    /// ElasticsearchNextServerUrl points at.
    /// </summary>
    public sealed class ElasticsearchNextSearchTests : IDisposable
    {
        private readonly Process server;

        public ElasticsearchNextSearchTests()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, "stubs", "Elasticsearch", "server.py")))
            {
                folder = folder.Parent;
            }

            this.server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(folder.FullName, "stubs", "Elasticsearch", "server.py") + "\" 19200") { UseShellExecute = false });
            using (var http = new HttpClient())
            {
                for (var tries = 0; ; tries++)
                {
                    try
                    {
                        http.GetStringAsync("http://127.0.0.1:19200/").GetAwaiter().GetResult();
                        break;
                    }
                    catch (HttpRequestException) when (tries < 50)
                    {
                        Thread.Sleep(200);
                    }
                }
            }
        }

        public void Dispose()
        {
            this.server.Kill();
            this.server.Dispose();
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
            var brands = ((AggregationContainer<ElasticsearchProduct>)response.Aggregations)["brands"].Items;
            Assert.Equal(new[] { "Acme:1", "Bolt:1" }, brands.Select(o => o.Key + ":" + o.DocCount).OrderBy(o => o));
        }
    }
}
