/*
 * Result for AddToRecentlyViewedProducts; it adds no members to its base.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class AddToRecentlyViewedProductsResult : PipeResultBase
    {
    }
}
