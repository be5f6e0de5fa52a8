/*
 * Adds no members, so callers pass only what PipeParameterBase carries.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class GetFrequentlyPurchasedProductsParameter : PipeParameterBase
    {
    }
}
