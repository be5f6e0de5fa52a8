/*
 * Adds a filter that limits category results to the current language code, lowercased, into the
 * shared AllFilters list that CombineFilters later merges.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Elasticsearch.QueryBuilders;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
	public sealed class FormLanguageFilter : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
	{
		public int Order => 700;

		public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
		{
			// Without a language on the site context, no language filter is added and results are
			// not limited by language.
			if (result.SiteContext.LanguageDto == null)
			{
				return result;
			}

			// The code is lowercased before matching. The field name comes from camel-casing
			// "LanguageCode".
			QueryContainer filter = result.ElasticsearchQueryBuilder.MakeFieldQuery("LanguageCode".ToCamelCase(), result.SiteContext.LanguageDto.LanguageCode.ToLower());
			result.AllFilters.Add(filter);

			return result;
		}
	}
}
