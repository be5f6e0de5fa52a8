/*
 * Wraps a ProductSearchParameter with two display switches for a product search; the constructor
 * sets only the search parameter, so both switches start false.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class PerformProductSearchParameter : PipeParameterBase
    {
        public PerformProductSearchParameter(ProductSearchParameter productSearchParameter)
        {
            this.ProductSearchParameter = productSearchParameter;
        }

        public ProductSearchParameter ProductSearchParameter { get; set; }

        public bool CanShowPriceFilters { get; set; }

        public bool HideFacetsUntilCategorySelected { get; set; }
    }
}
