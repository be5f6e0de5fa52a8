/*
 * Index contract with generic bulk delete and index operations and a query for the current index
 * name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.GoogleCloudRetailSearch
{
    public interface IGoogleCloudRetailSearchIndex : IDependency
    {
        Task<ISearchBulkResponse> DeleteManyAsync<T>(IEnumerable<T> items, string indexName);
        /// <summary>
        /// Both log callbacks are optional and default to null.
        /// </summary>
        Task<ISearchBulkResponse> IndexManyAsync<T>(IEnumerable<T> items, string indexName, string indexType, string language, System.Action<string> logMessage = null, System.Action<string> logWarning = null);
        Task<string> GetCurrentIndexNameAsync();
    }
}
