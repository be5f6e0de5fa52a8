/*
 * Forms an OR filter over the requested product names on the Name field and adds it to AllFilters
 * for the final AND in CombineFilters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormProductNameFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 830;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var productNames = parameter.ProductSearchParameter.ProductNames;
            if (productNames == null || productNames.Count == 0)
            {
                // A null or empty name list skips this filter.
                return result;
            }

            // Each name is passed in lowercase, one query per name, so the names Bolt and Nut give
            // the filter bolt OR nut.
            List<QueryContainer> queries = productNames.Select(productName => parameter.ElasticsearchQueryBuilder.MakeFieldQuery("Name".ToCamelCase(), productName.ToString().ToLower())).ToList();
            result.ProductNameFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(queries, Operation.OR);

            result.AllFilters.Add(result.ProductNameFilter);

            return result;
        }
    }
}
