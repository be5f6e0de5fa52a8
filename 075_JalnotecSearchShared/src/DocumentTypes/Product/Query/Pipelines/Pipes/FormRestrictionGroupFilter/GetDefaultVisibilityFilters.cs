/*
 * Appends two base visibility clauses to the shared DefaultVisibilityFilters list. The first is an
 * exact match of the restrictionGroups field against an empty value. The second is a multi-value
 * match of the defaultVisibility field against the Show name or an empty value.
 * GetWebsiteRestrictionGroups combines this list into the final filter when the website has no
 * restriction groups, so this pipe must run before it.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search.Enums;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    using ProductDefaultVisibility = Jalnotec.Data.Entities.Product.ProductDefaultVisibility;

    public sealed class GetDefaultVisibilityFilters : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order => 200;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // filters is the result's own list, so AddRange changes it in place, and running this
            // pipe twice would add the clauses twice.
            var filters = result.DefaultVisibilityFilters;

            var subFilters = new List<SearchQuery>
                             {
                                 parameter.SearchQueryBuilder.MakeFieldQuery("RestrictionGroups".ToCamelCase(), string.Empty, FieldMatch.Exact, true, null, "String"),

                                 parameter.SearchQueryBuilder.MakeFieldMultivalueQuery(
                                                                                       "DefaultVisibility".ToCamelCase(),
                                                                                       new[]
                                                                                       {
                                                                                           ProductDefaultVisibility.Show.ToString(),

                                                                                           string.Empty
                                                                                       },
                                                                                       false)
                             };

            filters.AddRange(subFilters);

            return result;
        }
    }
}
