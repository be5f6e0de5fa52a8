/*
 * Result for GetRecentlyViewedProducts: a list that starts empty and pairs a string key with a
 * DateTimeOffset.
 */
using Jalnotec.Core.Plugins.Pipelines;
using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class GetRecentlyViewedProductsResult : PipeResultBase
    {
        public List<KeyValuePair<string, DateTimeOffset>> Products { get; set; } = new List<KeyValuePair<string, DateTimeOffset>>();
    }
}
