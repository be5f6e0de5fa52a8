/*
 * Result that holds one future amount and a list of bucket amounts; the list starts empty.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Customer
{
    public class GetAgingBucketsResult : ResultBase
    {
        public decimal AgingBucketFuture { get; set; }

        public IList<decimal> AgingBuckets { get; set; } = new List<decimal>();
    }
}
