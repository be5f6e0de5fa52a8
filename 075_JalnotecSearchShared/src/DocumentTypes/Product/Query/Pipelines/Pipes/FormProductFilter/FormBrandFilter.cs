/*
 * Builds a brand filter from the search parameter's BrandIds and adds it to AllFilters. A single
 * id gives a plain field query on the camel-cased BrandId field, more ids give an OR of one field
 * query per id, and a null or empty list leaves the result unchanged.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormBrandFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 500;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var brandIds = parameter.ProductSearchParameter.BrandIds;
            if (brandIds == null || brandIds.Count == 0)
            {
                return result;
            }

            // One id skips the boolean wrapper; for ids 3 and 7 the else branch makes two field
            // queries joined with Or.
            if (brandIds.Count == 1)
            {
                result.BrandFilter = parameter.SearchQueryBuilder.MakeFieldQuery("BrandId".ToCamelCase(), brandIds.First().ToString());
            }
            else
            {
                var queries = parameter.ProductSearchParameter.BrandIds.Select(brandId => parameter.SearchQueryBuilder.MakeFieldQuery("BrandId".ToCamelCase(), brandId.ToString())).ToList();
                result.BrandFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);
            }

            result.AllFilters.Add(result.BrandFilter);

            return result;
        }
    }
}
