/*
 * Turns the customer's show-only restriction group ids into one multi-value search query on the
 * camel-cased RestrictionGroups field, and records that query both as ShowOnlySubFilter and in
 * SubFilters.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class FormShowOnlySubFilter : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order => 900;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // When there are no show-only ids, ShowOnlySubFilter stays unset, and CombineFilters
            // treats it as absent.
            if (!result.ShowOnlyRestrictionGroupIds.Any())
            {
                return result;
            }

            // Each id is passed to the query as its ToString text.
            result.ShowOnlySubFilter = parameter.SearchQueryBuilder.MakeFieldMultivalueQuery("RestrictionGroups".ToCamelCase(), result.ShowOnlyRestrictionGroupIds.Select(o => o.ToString()), false);

            result.SubFilters.Add(result.ShowOnlySubFilter);

            return result;
        }
    }
}
