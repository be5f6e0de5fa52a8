/*
 * Result for CanAddToCart; the flag stays false until set.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CanAddToCartResult : PipeResultBase
    {
        public bool CanAddToCart { get; set; }
    }
}
