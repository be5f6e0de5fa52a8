/*
 * Carries the ERP number given to the AddToRecentlyViewedProducts pipeline.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class AddToRecentlyViewedProductsParameter : PipeParameterBase
    {
        public string ErpNumber { get; set; }
    }
}
