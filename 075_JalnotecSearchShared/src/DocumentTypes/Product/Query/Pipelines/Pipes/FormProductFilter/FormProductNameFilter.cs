/*
 * Restricts results to products whose Name field matches one of the requested names after
 * lower-casing. The field queries are joined by OR and added to AllFilters.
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
    public sealed class FormProductNameFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 1200;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            // A null or empty ProductNames list leaves the result unchanged, so no name
            // restriction applies.
            var productNames = parameter.ProductSearchParameter.ProductNames;
            if (productNames == null || productNames.Count == 0)
            {
                return result;
            }

            // Each name is lower-cased first, so "Widget A" is queried as "widget a".
            var queries = productNames.Select(productName => parameter.SearchQueryBuilder.MakeFieldQuery("Name".ToCamelCase(), productName.ToString().ToLower())).ToList();
            result.ProductNameFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);
            result.AllFilters.Add(result.ProductNameFilter);

            return result;
        }
    }
}
