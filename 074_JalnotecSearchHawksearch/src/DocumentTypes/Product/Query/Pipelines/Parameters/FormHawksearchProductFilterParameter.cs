/*
 * Input for the Hawksearch product-filter pipeline, carrying the site context and the search
 * request. FormSharedProductFilter copies both flags into the shared filter parameter.
 * FormRestrictionGroupFilter defaults to true, while IncludeProductsWithoutCategory defaults to
 * false.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class FormHawksearchProductFilterParameter : PipeParameterBase
    {
        public FormHawksearchProductFilterParameter(
            ISiteContext siteContext,
            ProductSearchParameter productSearchParameter)
        {
            this.SiteContext = siteContext;
            this.ProductSearchParameter = productSearchParameter;
        }

        public ISiteContext SiteContext { get; set; }

        public ProductSearchParameter ProductSearchParameter { get; set; }

        public bool FormRestrictionGroupFilter { get; set; } = true;

        public bool IncludeProductsWithoutCategory { get; set; }
    }
}
