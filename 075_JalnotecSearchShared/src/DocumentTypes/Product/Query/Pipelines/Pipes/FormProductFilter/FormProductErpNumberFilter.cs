/*
 * Restricts results to the requested ERP numbers. Each one becomes a lower-cased match on the
 * ErpNumberSort field, the matches are joined with OR, and the query is added to AllFilters; a
 * null or empty list adds nothing.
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
    public sealed class FormProductErpNumberFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 1300;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var productErpNumbers = parameter.ProductSearchParameter.ProductErpNumbers;
            if (productErpNumbers == null || productErpNumbers.Count == 0)
            {
                return result;
            }

            // Unlike the brand pipe, even a single number is wrapped in an OR query with one
            // element.
            var queries = productErpNumbers.Select(productErpNumber => parameter.SearchQueryBuilder.MakeFieldQuery("ErpNumberSort".ToCamelCase(), productErpNumber.ToString().ToLower())).ToList();
            result.ProductErpNumberFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);
            result.AllFilters.Add(result.ProductErpNumberFilter);

            return result;
        }
    }
}
