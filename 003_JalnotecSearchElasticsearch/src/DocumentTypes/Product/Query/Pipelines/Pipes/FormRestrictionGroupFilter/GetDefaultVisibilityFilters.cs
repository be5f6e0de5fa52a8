/*
 * Appends two baseline queries to DefaultVisibilityFilters: one matching an empty
 * restrictionGroups field, and one built from the defaultVisibility values empty and Hide.
 * GetWebsiteRestrictionGroups joins this list with And to form the whole filter when the website
 * has no restriction groups.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using static Jalnotec.Data.Entities.Product;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    
    public sealed class GetDefaultVisibilityFilters : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order
        {
            get { return 200; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // The list on the result is extended in place, so any existing entries are kept and
            // two more are added.
            var defaultVisibilityFilters = result.DefaultVisibilityFilters;
            var queryContainers = new List<QueryContainer>();
            queryContainers.Add(parameter.ElasticsearchQueryBuilder.MakeFieldQuery("RestrictionGroups".ToCamelCase(), string.Empty, FieldMatch.Match));
            // Field names are camel-cased to match the indexed document, and Hide is written as
            // its enum name.
            queryContainers.Add(parameter.ElasticsearchQueryBuilder.MakeFieldMultivalueQuery<ElasticsearchProduct>(
                "DefaultVisibility".ToCamelCase(), 
                new[]
                {
                    string.Empty,
                    ProductDefaultVisibility.Hide.ToString()
                }, 
                false));
            defaultVisibilityFilters.AddRange(queryContainers);
            return result;
        }
    }
}
