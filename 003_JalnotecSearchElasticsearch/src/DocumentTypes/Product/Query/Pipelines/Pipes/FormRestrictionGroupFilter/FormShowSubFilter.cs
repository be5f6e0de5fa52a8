/*
 * Builds the "show" half of a restriction group filter: one should-combined query that matches
 * products passing the default visibility filters or tagged with any listed restriction group id.
 * It runs as a pipe at order 1000, reading and writing the shared result object, and appends the
 * query it builds to the result's SubFilters list.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    public sealed class FormShowSubFilter : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order => 1000;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // With no default visibility filters and no show group ids there is nothing to match,
            // so the result passes on unchanged and ShowSubFilter is left as it was.
            if (!result.DefaultVisibilityFilters.Any() && !result.ShowRestrictionGroupIds.Any())
            {
                return result;
            }

            var subFilters = new List<QueryContainer>
            {
                parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(result.DefaultVisibilityFilters, Operation.And)
            };

            foreach (var restrictionGroupId in result.ShowRestrictionGroupIds)
            {
                // Each group id becomes an exact-value match on the camel-cased RestrictionGroups
                // field, so id 7 matches products whose restrictionGroups holds "7".
                subFilters.Add(parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.RestrictionGroups).ToCamelCase(), restrictionGroupId.ToString(), FieldMatch.ExactValue, false));
            }

            result.ShowSubFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(subFilters, Operation.Should);
            result.SubFilters.Add(result.ShowSubFilter);

            return result;
        }
    }
}
