/*
 * Merges the visibility sub-filters into one RestrictionGroupFilter: a product passes when it
 * matches the ShowOnly sub-filter or every entry in SubFilters.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    
    public sealed class CombineFilters : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order
        {
            get { return 1200; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // With neither input there is nothing to combine, so RestrictionGroupFilter stays
            // unset and AddRestrictionGroupFilterToCache caches nothing.
            if (result.ShowOnlySubFilter == null && !result.SubFilters.Any())
            {
                return result;
            }

            // Null entries are dropped before the Or, so without a ShowOnly filter only the And of
            // SubFilters remains; for example, [null, And(hide)] becomes Or(And(hide)).
            var filters = new[]
            {
                result.ShowOnlySubFilter,
                parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(result.SubFilters, Operation.And)
            }.Where(o => o != null).ToList();

            result.RestrictionGroupFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(filters, Operation.Or);

            return result;
        }
    }
}
