/*
 * Restricts a product search to one category by matching either the product's categories field or
 * its categoryTree field. The resulting term match is added to the result's shared filter list.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class FormCategoryFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		public int Order
		{
			get
			{
				return 400;
			}
		}

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			var categoryId = parameter.ProductSearchParameter.CategoryId;
			if (!categoryId.HasValue)
			{
				return result;
			}

			// Only a search with blank search text that also excludes subcategories uses the
			// categories field. Any search text, or a request for subcategories, switches to the
			// categoryTree field.
			var fieldName = parameter.ProductSearchParameter.SearchCriteria.IsBlank() && !parameter.ProductSearchParameter.IncludeSubcategories
				? nameof(ElasticsearchProduct.Categories).ToCamelCase()
				: nameof(ElasticsearchProduct.CategoryTree).ToCamelCase();
			result.CategoryFilter = parameter.ElasticsearchQueryBuilder.MakeFieldQuery(fieldName, categoryId.Value.ToString(), FieldMatch.ContainsTerm);
			result.AllFilters.Add(result.CategoryFilter);

			return result;
		}
	}
}
