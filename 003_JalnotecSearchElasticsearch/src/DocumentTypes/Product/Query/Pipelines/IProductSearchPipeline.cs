/*
 * Declares the product search pipeline. Three steps form filters: a product filter, a
 * restriction-group filter and a restriction-group filter for child products. Three more run
 * searches for products, brands and product facets. Every step takes one parameter object and
 * returns one result object.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines
{
    public interface IProductSearchPipeline : ISingletonLifetime, IDependency
    {
        FormProductFilterResult FormProductFilter(FormProductFilterParameter parameter);

        FormRestrictionGroupFilterResult FormRestrictionGroupFilter(FormRestrictionGroupFilterParameter parameter);

        FormChildProductsRestrictionGroupFilterResult FormChildProductsRestrictionGroupFilter(FormChildProductsRestrictionGroupFilterParameter parameter);

        RunProductSearchResult RunProductSearch(RunProductSearchParameter parameter);

        RunBrandSearchResult RunBrandSearch(RunBrandSearchParameter parameter);

        RunProductFacetSearchResult RunProductFacetSearch(RunProductFacetSearchParameter parameter);
    }
}
