/*
 * Forms an OR filter over the requested product ids on the ProductId field and adds it to
 * AllFilters. Its Order of 815 falls between the price pipe at 800 and the name pipe at 830.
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
    public sealed class FormProductIdFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 815;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var productIDs = parameter.ProductSearchParameter.ProductIds;
            // A null or empty id list adds nothing, leaving AllFilters as the earlier pipes left
            // it.
            if (productIDs == null || productIDs.Count == 0)
            {
                return result;
            }

            // Ids are matched by their lowercased string form, one query per id, so three ids give
            // an OR of three queries.
            List<QueryContainer> queries = productIDs.Select(productId => parameter.ElasticsearchQueryBuilder.MakeFieldQuery("ProductId".ToCamelCase(), productId.ToString().ToLower())).ToList();
            result.ProductIdFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(queries, Operation.OR);

            result.AllFilters.Add(result.ProductIdFilter);

            return result;
        }
    }
}
