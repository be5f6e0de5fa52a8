/*
 * Carries the site context and product search input for forming a Google Retail Search product
 * filter, with switches for the restriction-group filter and products without a category.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    using global::Jalnotec.Core.Context;
    using global::Jalnotec.Core.Plugins.Pipelines;
    using global::Jalnotec.Core.Plugins.Search;

    public class FormGoogleCloudRetailSearchProductFilterParameter : PipeParameterBase
    {
        public FormGoogleCloudRetailSearchProductFilterParameter(ISiteContext siteContext, ProductSearchParameter productSearchParameter)
        {
            SiteContext = siteContext;
            ProductSearchParameter = productSearchParameter;
            // The restriction-group filter is on unless a caller turns it off;
            // IncludeProductsWithoutCategory stays false by default.
            FormRestrictionGroupFilter = true;
        }

        public ISiteContext SiteContext { get; set; }

        public ProductSearchParameter ProductSearchParameter { get; set; }

        public bool FormRestrictionGroupFilter { get; set; }

        public bool IncludeProductsWithoutCategory { get; set; }
    }
}
