/*
 * Merges the restriction group sub-filters gathered by earlier pipes into one
 * RestrictionGroupFilter. It reads the results of FormShowOnlySubFilter, FormShowSubFilter and
 * FormHideSubFilter, so it must run after them.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
    public sealed class CombineFilters : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
    {
        public int Order => 600;

        public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
        {
            // With neither a show-only filter nor any sub-filter, RestrictionGroupFilter is left
            // as it was.
            if (result.ShowOnlySubFilter == null && !result.SubFilters.Any())
            {
                return result;
            }

            // Builds OR(show-only, AND(sub-filters)) and drops a null show-only filter.
            // FormShowOnlySubFilter also adds itself to SubFilters, so when show-only filter S,
            // show filter and hide filter are all present, the result is OR(S, AND(S, show,
            // hide)).
            var filters = new[]
            {
                result.ShowOnlySubFilter,
                parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(result.SubFilters, Operation.AND),
            }
            .Where(o => o != null).ToList();

            result.RestrictionGroupFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(filters, Operation.OR);

            return result;
        }
    }
}
