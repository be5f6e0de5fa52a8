/*
 * Restricts a product search to the requested brands. The brand id list becomes either one exact
 * brandId match or an OR of such matches, which is stored on the result and appended to its shared
 * filter list.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class FormBrandFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		public int Order
		{
			get
			{
				return 410;
			}
		}

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			var brandIds = parameter.ProductSearchParameter.BrandIds;
			// No brands selected means no brand restriction, and no filter is added.
			if (brandIds == null || brandIds.Count == 0)
			{
				return result;
			}

			// A single id skips the boolean wrapper. For example, ids X and Y instead give
			// (brandId = X) OR (brandId = Y).
			if (brandIds.Count == 1)
			{
				result.BrandFilter = parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.BrandId).ToCamelCase(), parameter.ProductSearchParameter.BrandIds.First().ToString());
			}
			else
			{
				var brandStatements = parameter.ProductSearchParameter.BrandIds.Select(brandId => parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.BrandId).ToCamelCase(), brandId.ToString())).ToList();
				result.BrandFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(brandStatements, Operation.Or);
			}

			result.AllFilters.Add(result.BrandFilter);

			return result;
		}
	}
}
