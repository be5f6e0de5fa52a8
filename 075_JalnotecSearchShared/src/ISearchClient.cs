/*
 * Declares the search client contract: get the current index name, run a typed search for an index
 * type, and render a request as raw text. Also declares a bulk response, exposing its validity,
 * summary, items and the HTTP response.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Jalnotec.Search.Shared
{
	public interface ISearchClient
	{
		Task<string> GetCurrentIndexNameAsync();

		Task<ISearchResponse<T>> SearchAsync<T>(System.Type indexType, ISearchRequest<T> aggregationSearchDescriptor) where T : class, ISearchObject;

		Task<string> ToRawRequestAsync<T>(ISearchRequest<T> aggregationSearchDescriptor) where T : class, ISearchObject;
	}

	public interface ISearchBulkResponse
	{
		bool IsValid { get; }
		ISearchSummary Summary { get; }
		IEnumerable<ISearchItemResponse> Items { get; }
		HttpResponseMessage HttpResponse { get; }
	}
}
