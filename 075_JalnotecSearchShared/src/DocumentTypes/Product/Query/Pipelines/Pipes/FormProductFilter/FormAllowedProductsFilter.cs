/*
 * Restricts results to the request's allowed product ids. It ORs one Like query per id on the
 * product id field and adds the result to AllFilters.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class FormAllowedProductsFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		public int Order => 900;

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			var allowedProductIds = parameter.ProductSearchParameter.AllowedProductIds;
			// Null or empty allowed ids add no filter, so this pipe places no restriction on
			// product id.
			if (allowedProductIds == null || allowedProductIds.Count == 0)
			{
				return result;
			}

			// Ids are compared as lower-case text. For example, ids {X, Y} give OR(productId Like
			// x, productId Like y).
			var filters = allowedProductIds.Select(
				productId => parameter.SearchQueryBuilder.MakeFieldQuery(
					"ProductId".ToCamelCase(),
					productId.ToString().ToLower(),
					FieldMatch.Like
				)
			).ToList();

			result.AllowedProductsFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(filters, Operation.OR);
			result.AllFilters.Add(result.AllowedProductsFilter);

			return result;
		}
	}
}
