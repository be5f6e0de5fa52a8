/*
 * Adds a filter that lets a product through if it matches all of the default visibility filters or
 * any of the show restriction groups. It ORs together one AND of result.DefaultVisibilityFilters
 * with one exact RestrictionGroups field query per id in ShowRestrictionGroupIds. The query is
 * stored in ShowSubFilter and appended to SubFilters, sharing that list with FormHideSubFilter.
 */
#nullable disable
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.Fields;

    public sealed class FormShowSubFilter : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order
        {
            get
            {
                return 1000;
            }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // The method bails out only when both inputs are empty. If just one is empty, the
            // method still runs.
            if (!result.DefaultVisibilityFilters.Any() && !result.ShowRestrictionGroupIds.Any())
            {
                return result;
            }

            // The AND of the default filters is always the first nested entry, even when
            // DefaultVisibilityFilters is empty and only show ids are present.
            var nested = new List<SearchQuery>
                {
                    parameter.SearchQueryBuilder.MakeBooleanQuery(
                        result.DefaultVisibilityFilters,
                        Core.Plugins.Search.Enums.Operation.And),
                };

            foreach (var restrictionGroupId in result.ShowRestrictionGroupIds)
            {
                nested.Add(
                    parameter.SearchQueryBuilder.MakeFieldQuery(
                        nameof(ISearchProductObject.RestrictionGroups).ToCamelCase(),
                        restrictionGroupId.ToString(),
                        Core.Plugins.Search.Enums.FieldMatch.Exact,
                        false));
            }

            // With default filters a and b and ids 5 and 7, this yields OR(AND(a,b),
            // RestrictionGroups=5, RestrictionGroups=7).
            result.ShowSubFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(nested, Core.Plugins.Search.Enums.Operation.Or);

            result.SubFilters.Add(result.ShowSubFilter);

            return result;
        }
    }
}
