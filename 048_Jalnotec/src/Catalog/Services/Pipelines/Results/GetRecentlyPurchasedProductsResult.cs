/*
 * Result for GetRecentlyPurchasedProducts: an IQueryable that runs only when enumerated, and a
 * list of string pairs that starts empty.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class GetRecentlyPurchasedProductsResult : PipeResultBase
    {
        public IQueryable<RecentlyPurchasedProductDto> RecentlyPurchasedProductsQuery { get; set; }
        public List<KeyValuePair<string, string>> RecentlyPurchasedProducts { get; set; } = new List<KeyValuePair<string, string>>();
    }
}
