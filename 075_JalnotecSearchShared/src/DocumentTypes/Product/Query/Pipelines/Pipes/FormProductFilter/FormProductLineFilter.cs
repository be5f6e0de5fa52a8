/*
 * Adds a product line filter built from ProductLineIds, following the same pattern as the brand
 * pipe. One id gives a single field query on ProductLineId, several ids give an OR of field
 * queries, and a null or empty list adds nothing.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormProductLineFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 600;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var productLineIds = parameter.ProductSearchParameter.ProductLineIds;
            if (productLineIds == null || productLineIds.Count == 0)
            {
                return result;
            }

            // The single-id branch avoids a boolean query with one clause; ids 4, 5 and 9 instead
            // give three field queries joined with Or.
            if (productLineIds.Count == 1)
            {
                result.ProductLineFilter = parameter.SearchQueryBuilder.MakeFieldQuery("ProductLineId".ToCamelCase(), productLineIds.First().ToString());
            }
            else
            {
                var queries = parameter.ProductSearchParameter.ProductLineIds.Select(productLineId => parameter.SearchQueryBuilder.MakeFieldQuery("ProductLineId".ToCamelCase(), productLineId.ToString())).ToList();
                result.ProductLineFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);
            }

            // Both branches set ProductLineFilter before this line, so the entry added always
            // belongs to this call.
            result.AllFilters.Add(result.ProductLineFilter);

            return result;
        }
    }
}
