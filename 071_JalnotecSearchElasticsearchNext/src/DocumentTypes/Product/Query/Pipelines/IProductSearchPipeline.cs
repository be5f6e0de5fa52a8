/*
 * Pipeline contract for product queries with four steps: forming a product filter, running the
 * product search, running a brand search, and running a facet search. Each step maps its own
 * parameter type to its own result type. ISingletonLifetime marks one shared instance.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines
{
    public interface IProductSearchPipeline : ISingletonLifetime, IDependency
    {
        FormElasticsearchProductFilterResult FormProductFilter(FormElasticsearchProductFilterParameter parameter);

        RunElasticsearchProductSearchResult RunProductSearch(RunElasticsearchProductSearchParameter parameter);

        RunElasticsearchBrandSearchResult RunBrandSearch(RunElasticsearchBrandSearchParameter parameter);

        RunElasticsearchProductFacetSearchResult RunProductFacetSearch(
            RunElasticsearchProductFacetSearchParameter parameter);
    }
}
