/*
 * Extends the shared search client with Hawksearch index management: creating, rebuilding,
 * deleting and listing indexes, and reading and switching the current index. It also does bulk
 * indexing and deletion of items in a named index, plus query-based search and deletion.
 */
using Jalnotec.Search.Hawksearch.Client.Models;
using Jalnotec.Search.Hawksearch.Model;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalnotec.Search.Hawksearch
{
    public interface IHawksearchClient : ISearchClient
    {
        /// <summary>
        /// The returned result reports validity, debug text and the created index name.
        /// </summary>
        Task<CreateIndexResult> CreateIndexAsync(CreateSearchIndexDescriptor indexDescriptor);

        Task RebuildIndexAsync(string indexName);

        Task DeleteIndexAsync(string indexName);


        Task<CurrentIndexModel> GetCurrentIndexAsync();
        Task<SetCurrentIndexModel> SetCurrentIndexAsync(string indexName);
        Task<GetIndexListModel> GetIndexListAsync();
        Task<ISearchBulkResponse> IndexManyAsync<T>(IEnumerable<T> items, string indexName, string indexType);
        Task<ISearchBulkResponse> DeleteManyAsync<T>(IEnumerable<T> items, string indexName);

        Task<IEnumerable<T>> FakeSearchAsync<T>(string query);

        Task DeleteByQueryAsync(string query);
    }
}
