/*
 * Restricts a product search to one website, taken from the search parameter or else from the site
 * context. It can optionally also admit products that have no websites field at all.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	using Jalnotec.Core.Plugins.Search.Enums;
	using Nest;

	public sealed class FormWebsiteFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		public int Order
		{
			get
			{
				return 200;
			}
		}

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			// An explicit WebSiteId wins over the context website. If neither exists, no website
			// filter is added.
			var websiteId = parameter.ProductSearchParameter.WebSiteId ?? parameter.SiteContext.WebsiteDto?.Id;
			if (!websiteId.HasValue)
			{
				return result;
			}

			var specifiedWebsiteQuery = parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.Websites).ToCamelCase(), websiteId.Value.ToString());
			// Two should clauses let a product match if it either lacks a websites field or lists
			// this website.
			if (parameter.IncludeProductsWithoutCategory)
			{
				QueryContainer emptyWebsitesQuery = Query<ElasticsearchProduct>.Bool(b => b.MustNot(Query<ElasticsearchProduct>.Exists(o => o.Field(p => p.Websites))));
				result.WebsiteFilter = Query<ElasticsearchProduct>.Bool(o => o.Should(emptyWebsitesQuery, specifiedWebsiteQuery));
			}
			else
			{
				result.WebsiteFilter = specifiedWebsiteQuery;
			}

			result.AllFilters.Add(result.WebsiteFilter);

			return result;
		}
	}
}
