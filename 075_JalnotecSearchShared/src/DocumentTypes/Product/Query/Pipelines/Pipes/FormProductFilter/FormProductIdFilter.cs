/*
 * Restricts results to the listed product ids by OR-ing one ProductId field query per id and
 * adding the result to AllFilters; with no ids the result is left as it was.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormProductIdFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 1100;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var productIds = parameter.ProductSearchParameter.ProductIds;
            if (productIds == null || productIds.Count == 0)
            {
                return result;
            }

            // Each id's string form is lower-cased before matching, and even a single id gets an
            // OR query around it.
            var queries = productIds.Select(productId => parameter.SearchQueryBuilder.MakeFieldQuery("ProductId".ToCamelCase(), productId.ToString().ToLower())).ToList();
            result.ProductIdFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);
            result.AllFilters.Add(result.ProductIdFilter);

            return result;
        }
    }
}
