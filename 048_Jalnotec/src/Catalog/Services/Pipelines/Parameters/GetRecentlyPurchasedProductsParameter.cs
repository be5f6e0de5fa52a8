/*
 * Holds a start date, a result limit and a query string for a recently-purchased products lookup.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class GetRecentlyPurchasedProductsParameter : PipeParameterBase
    {
        public DateTime StartDate { get; set; }

        public int MaxResults { get; set; }

        public string Query { get; set; }
    }
}
