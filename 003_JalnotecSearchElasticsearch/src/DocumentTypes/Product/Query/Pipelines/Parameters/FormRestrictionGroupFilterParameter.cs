/*
 * Bundles the site context with the query builder used to form a restriction group filter; both
 * come in through the constructor and are exposed as settable properties.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class FormRestrictionGroupFilterParameter : PipeParameterBase
    {
        public FormRestrictionGroupFilterParameter(ISiteContext siteContext, IElasticsearchQueryBuilder elasticsearchQueryBuilder)
        {
            SiteContext = siteContext;
            ElasticsearchQueryBuilder = elasticsearchQueryBuilder;
        }

        public ISiteContext SiteContext { get; set; }

        public IElasticsearchQueryBuilder ElasticsearchQueryBuilder { get; set; }
    }
}
