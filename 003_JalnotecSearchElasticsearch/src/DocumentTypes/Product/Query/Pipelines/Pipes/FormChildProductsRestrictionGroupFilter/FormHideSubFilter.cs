/*
 * Adds a hide sub-filter made of one field query per hidden restriction group id, matched on the
 * child products' restriction group field. The sub-filter is appended to SubFilters, which
 * CombineFilters at Order 600 joins with AND.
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
    public sealed class FormHideSubFilter : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
    {
        public int Order => 500;

        public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
        {
            // With no hidden ids, no hide sub-filter is made and SubFilters stays unchanged.
            if (!parameter.HideRestrictionGroupIds.Any())
            {
                return result;
            }

            List<QueryContainer> subFilters = new List<QueryContainer>();

            foreach (System.Guid restrictionGroup in parameter.HideRestrictionGroupIds)
            {
                // Unlike the show queries, each of these queries is made with FieldMatch.Match and
                // a true flag; it matches the id's Guid string form.
                subFilters.Add(parameter.ElasticsearchQueryBuilder.MakeFieldQuery(
                    "ChildProducts".ToCamelCase() + "." + "RestrictionGroups".ToCamelCase(), restrictionGroup.ToString(), FieldMatch.Match, true));
            }

            // The per-id queries are joined with AND, so with two hidden ids the sub-filter
            // requires both queries to hold.
            result.HideSubFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(subFilters, Operation.AND);
            result.SubFilters.Add(result.HideSubFilter);

            return result;
        }
    }
}
