/*
 * Restricts a product search to the requested product lines. It produces one exact productLineId
 * match for a single id, or an OR of matches for several, and stores it on the result and in its
 * shared filter list.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class FormProductLineFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		public int Order
		{
			get
			{
				return 420;
			}
		}

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			var productLineIds = parameter.ProductSearchParameter.ProductLineIds;
			// A null or empty list leaves the result untouched.
			if (productLineIds == null || productLineIds.Count == 0)
			{
				return result;
			}

			// A single id avoids the boolean wrapper. For example, three ids give one OR query
			// with three field matches, any one of which is enough.
			if (productLineIds.Count == 1)
			{
				result.ProductLineFilter = parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.ProductLineId).ToCamelCase(), parameter.ProductSearchParameter.ProductLineIds.First().ToString());
			}
			else
			{
				var productLineStatements = parameter.ProductSearchParameter.ProductLineIds.Select(productLineId => parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.ProductLineId).ToCamelCase(), productLineId.ToString())).ToList();
				result.ProductLineFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(productLineStatements, Operation.Or);
			}

			result.AllFilters.Add(result.ProductLineFilter);

			return result;
		}
	}
}
