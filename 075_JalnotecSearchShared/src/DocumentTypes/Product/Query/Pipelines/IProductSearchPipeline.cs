using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines
{
    /// <summary>
    /// Product search stages run as singleton pipelines, so they hold no request state.
    /// </summary>
    public interface IProductSearchPipeline : ISingletonLifetime
    {
        /// <summary>
        /// The first pipeline used to generate the appropriate product filter
        /// </summary>
        FormProductFilterResult FormProductFilter(FormProductFilterParameter parameter);

        /// <summary>
        /// This pipeline is for getting the restriction group filter.
        /// </summary>
        FormRestrictionGroupFilterResult FormRestrictionGroupFilter(FormRestrictionGroupFilterParameter parameter);

        /// <summary>
        /// This pipeline is for getting the facets
        /// </summary>
        RunProductFacetSearchResult RunProductFacetSearch(RunProductFacetSearchParameter parameter);

        /// <summary>
        /// This pipeline is for getting the restriction group filter for ChildProducts.
        /// </summary>
        FormChildProductsRestrictionGroupFilterResult FormChildProductsRestrictionGroupFilter(FormChildProductsRestrictionGroupFilterParameter parameter);

        /// <summary>
        /// This pipeline is for running the product search
        /// </summary>
        RunProductSearchResult RunProductSearch(RunProductSearchParameter parameter);

        ///<summary>
        /// This pipeline is for running the brand search
        /// </summary>
        RunBrandSearchResult RunBrandSearch(RunBrandSearchParameter parameter);
    }
}
