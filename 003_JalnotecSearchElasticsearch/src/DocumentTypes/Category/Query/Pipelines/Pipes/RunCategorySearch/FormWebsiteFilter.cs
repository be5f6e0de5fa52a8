/*
 * Adds a filter that matches the camel-cased WebsiteId field against the current website's Id,
 * sent as a string, into the shared AllFilters list.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
	public sealed class FormWebsiteFilter : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
	{
		public int Order => 800;

		public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
		{
			// Unlike the language pipe, this one does no null check, so SiteContext.WebsiteDto
			// must be set.
			var websiteId = result.SiteContext.WebsiteDto.Id;
			result.AllFilters.Add(result.ElasticsearchQueryBuilder.MakeFieldQuery("WebsiteId".ToCamelCase(), websiteId.ToString()));

			return result;
		}
	}
}
