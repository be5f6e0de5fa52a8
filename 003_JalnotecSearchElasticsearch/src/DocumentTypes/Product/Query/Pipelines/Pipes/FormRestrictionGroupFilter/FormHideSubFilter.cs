using System.Collections.Generic;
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
    
    /// <summary>
    /// Turns the Hide group ids into one sub-filter that CombineFilters joins into the final query.
    /// </summary>
    public sealed class FormHideSubFilter : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order
        {
            get { return 1100; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // With no Hide groups nothing is added to SubFilters, so CombineFilters may find no
            // sub-filters at all.
            if (!result.HideRestrictionGroupIds.Any())
            {
                return result;
            }

            var terms = new List<QueryContainer>();
            foreach (var hideRestrictionGroupId in result.HideRestrictionGroupIds)
            {
                // The field name is camel-cased to match the indexed document; each term excludes a
                // single group id.
                terms.Add(!parameter.ElasticsearchQueryBuilder.MakeFieldQuery("RestrictionGroups".ToCamelCase(), hideRestrictionGroupId.ToString(), FieldMatch.Match));
            }

            // Terms are joined with And, so the query matches only products that carry no Hide
            // group.
            result.HideSubFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(terms, Operation.And);
            
            result.SubFilters.Add(result.HideSubFilter);

            return result;
        }
    }
}
