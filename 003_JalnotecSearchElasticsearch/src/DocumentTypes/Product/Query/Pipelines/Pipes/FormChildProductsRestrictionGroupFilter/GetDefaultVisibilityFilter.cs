/*
 * Builds the default visibility filter, a multi-value query on the child products'
 * DefaultVisibility field that accepts string.Empty or the Visible value. It then decides whether
 * the restriction group sub-filters are needed at all.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using static Jalnotec.Data.Entities.Product;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
    public sealed class GetDefaultVisibilityFilter : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
    {
        public int Order => 200;

        public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
        {
            result.DefaultVisibilityFilter = parameter.ElasticsearchQueryBuilder.MakeFieldMultivalueQuery<ElasticsearchProduct>(
                "ChildProducts".ToCamelCase() + "." + "DefaultVisibility".ToCamelCase(),
                new[]
                {
                    string.Empty,
                    ProductDefaultVisibility.Visible.ToString(),
                });

            // When the website has restriction groups, the filter is kept only for
            // FormShowSubFilter at Order 400 to OR with the show ids.
            if (parameter.WebsiteRestrictionGroups.Any())
            {
                return result;
            }

            // With no website restriction groups, the default visibility filter is the whole
            // result, and ExitPipeline is set.
            result.RestrictionGroupFilter = result.DefaultVisibilityFilter;
            result.ExitPipeline = true;

            return result;
        }
    }
}
