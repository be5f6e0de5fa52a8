/*
 * Prepares shared state for the product filter pipeline. It fills in the query builder on the
 * parameter if the caller gave none, and copies the injected search and restriction settings onto
 * the result. Its Order of 100 is the lowest among these filter pipes, and the other pipes here
 * read the values it sets.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class GetSettings : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		private readonly SearchGeneralSettings searchGeneralSettings;
		private readonly ProductRestrictionsSettings productRestrictionsSettings;
		private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;

		public GetSettings(SearchGeneralSettings searchGeneralSettings, ProductRestrictionsSettings productRestrictionsSettings, IElasticsearchQueryBuilder elasticsearchQueryBuilder)
		{
			this.searchGeneralSettings = searchGeneralSettings;
			this.productRestrictionsSettings = productRestrictionsSettings;
			this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
		}

		public int Order
		{
			get
			{
				return 100;
			}
		}

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			// A builder supplied by the caller is kept, and only a null one is replaced. The other
			// pipes build every query through parameter.ElasticsearchQueryBuilder.
			parameter.ElasticsearchQueryBuilder = parameter.ElasticsearchQueryBuilder ?? this.elasticsearchQueryBuilder;
			// FormRestrictionGroupFilter and FormAttributeValueFilter branch on these settings, so
			// they must be set before those pipes run.
			result.SearchGeneralSettings = this.searchGeneralSettings;
			result.ProductRestrictionsSettings = this.productRestrictionsSettings;
			return result;
		}
	}
}
