/*
 * Restricts a product search to an explicit list of product ids when the search parameter supplies
 * one. One exact productId match per id is combined into a single OR query, which is stored on the
 * result and appended to the result's shared filter list.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class FormAllowedProductsFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		public int Order
		{
			get
			{
				return 700;
			}
		}

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			var allowedProductIds = parameter.ProductSearchParameter.AllowedProductIds;
			// A null or empty list means no restriction, so the result passes through unchanged
			// and no filter is added.
			if (allowedProductIds == null || allowedProductIds.Count == 0)
			{
				return result;
			}

			var allowedProductStatements = new List<QueryContainer>();
			foreach (var productId in allowedProductIds)
			{
				allowedProductStatements.Add(parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.ProductId).ToCamelCase(), productId.ToString().ToLower()));
			}

			// Any one id matching is enough. For example, ids A and B give (productId = a) OR
			// (productId = b), with the id text lowercased before matching.
			result.AllowedProductsFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(allowedProductStatements, Operation.Or);
			result.AllFilters.Add(result.AllowedProductsFilter);

			return result;
		}
	}
}
