/*
 * Forms the show sub-filter by ORing the default visibility filter from GetDefaultVisibilityFilter
 * with one field query per show restriction group id. The result is appended to SubFilters, where
 * CombineFilters ANDs it with the other sub-filters.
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

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
    public sealed class FormShowSubFilter : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
    {
        public int Order => 400;

        public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
        {
            // Skips only when both inputs are missing; when the default visibility filter is set,
            // a sub-filter is built even for an empty id set.
            if (result.DefaultVisibilityFilter == null && !parameter.ShowRestrictionGroupIds.Any())
            {
                return result;
            }

            // The default visibility filter is always the first OR operand, so with two show ids
            // the list holds three queries.
            List<QueryContainer> subFilters = new List<QueryContainer> { result.DefaultVisibilityFilter };

            foreach (System.Guid restrictionGroup in parameter.ShowRestrictionGroupIds)
            {
                subFilters.Add(parameter.ElasticsearchQueryBuilder.MakeFieldQuery(
                    "ChildProducts".ToCamelCase() + "." + "RestrictionGroups".ToCamelCase(), restrictionGroup.ToString()));
            }

            result.ShowSubFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(subFilters, Operation.OR);
            result.SubFilters.Add(result.ShowSubFilter);

            return result;
        }
    }
}
