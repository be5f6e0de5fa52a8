/*
 * Result for CanShowPrice; the flag stays false until something sets it.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CanShowPriceResult : PipeResultBase
    {
        public bool CanShowPrice { get; set; }
    }
}
