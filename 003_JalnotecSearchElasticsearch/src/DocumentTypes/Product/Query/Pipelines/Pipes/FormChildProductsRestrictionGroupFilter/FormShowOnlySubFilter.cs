/*
 * Forms the show-only sub-filter: a single multi-value query on the child products' restriction
 * group field, listing every show-only id as a string.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
    public sealed class FormShowOnlySubFilter : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
    {
        public int Order => 300;

        public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
        {
            // Without show-only ids, ShowOnlySubFilter stays null, and CombineFilters later drops
            // it.
            if (!parameter.ShowOnlyRestrictionGroupIds.Any())
            {
                return result;
            }

            result.ShowOnlySubFilter = parameter.ElasticsearchQueryBuilder.MakeFieldMultivalueQuery<ElasticsearchProduct>(
                "ChildProducts".ToCamelCase() + "." + "RestrictionGroups".ToCamelCase(),
                parameter.ShowOnlyRestrictionGroupIds.Select(o => o.ToString()));
            // The filter goes into both ShowOnlySubFilter and SubFilters, so CombineFilters finds
            // it in both operands of its OR.
            result.SubFilters.Add(result.ShowOnlySubFilter);

            return result;
        }
    }
}
