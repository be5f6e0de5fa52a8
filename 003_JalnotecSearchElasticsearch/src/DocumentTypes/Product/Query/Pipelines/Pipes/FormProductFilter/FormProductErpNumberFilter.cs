/*
 * Forms an OR filter over the requested ERP numbers, matched against the ErpNumberSort field, and
 * adds it to AllFilters for CombineFilters at Order 900.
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
    public sealed class FormProductErpNumberFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 860;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var productErpNumbers = parameter.ProductSearchParameter.ProductErpNumbers;
            // A null or empty list skips this filter.
            if (productErpNumbers == null || productErpNumbers.Count == 0)
            {
                return result;
            }

            // Each value is lowercased with the current culture before matching, so ERP numbers
            // AB1 and cd2 become queries for ab1 and cd2 joined by OR.
            List<QueryContainer> queries = productErpNumbers.Select(productErpNumber => parameter.ElasticsearchQueryBuilder.MakeFieldQuery("ErpNumberSort".ToCamelCase(), productErpNumber.ToString().ToLower())).ToList();
            result.ProductErpNumberFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(queries, Operation.OR);

            result.AllFilters.Add(result.ProductErpNumberFilter);

            return result;
        }
    }
}
