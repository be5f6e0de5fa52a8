/*
 * Carries the site context and facet search input for a Google Retail Search product facet search
 * run.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    using global::Jalnotec.Core.Context;
    using global::Jalnotec.Core.Plugins.Pipelines;
    using global::Jalnotec.Core.Plugins.Search;

    public class RunGoogleCloudRetailSearchProductFacetSearchParameter : PipeParameterBase
    {
        public RunGoogleCloudRetailSearchProductFacetSearchParameter(ISiteContext siteContext, ProductFacetSearchParameter productFacetSearchParameter)
        {
            SiteContext = siteContext;
            ProductFacetSearchParameter = productFacetSearchParameter;
        }

        public ISiteContext SiteContext { get; set; }

        public ProductFacetSearchParameter ProductFacetSearchParameter { get; set; }
    }
}
