/*
 * Adds a filter that requires a product to carry every restriction group listed in
 * result.HideRestrictionGroupIds. It builds one exact field query per group id on the camel-cased
 * RestrictionGroups field and joins them with AND. The combined query is stored in HideSubFilter
 * and appended to SubFilters. Its Order of 1100 is higher than FormShowSubFilter's 1000.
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

    public sealed class FormHideSubFilter : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order
        {
            get
            {
                return 1100;
            }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // With no hide ids the result is returned untouched, so neither HideSubFilter nor
            // SubFilters changes.
            if (!result.HideRestrictionGroupIds.Any())
            {
                return result;
            }

            var nested = new List<SearchQuery>();

            foreach (var restrictionGroupId in result.HideRestrictionGroupIds)
            {
                nested.Add(
                    parameter.SearchQueryBuilder.MakeFieldQuery(
                        nameof(ISearchProductObject.RestrictionGroups).ToCamelCase(),
                        restrictionGroupId.ToString(),
                        Core.Plugins.Search.Enums.FieldMatch.Exact,
                        true));
            }

            // For ids 3 and 4 this gives AND(RestrictionGroups=3, RestrictionGroups=4), each built
            // with the final flag true where FormShowSubFilter passes false.
            result.HideSubFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(nested, Core.Plugins.Search.Enums.Operation.And);

            result.SubFilters.Add(result.HideSubFilter);

            return result;
        }
    }
}
