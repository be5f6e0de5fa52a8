/*
 * Groups a customer's receivables by aging bucket; the bucket list starts empty, while the total
 * and future buckets stay null until set.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Jalnotec.Customers.Services.Dtos
{
    public class AccountsReceivableDto
    {
        public ICollection<AgingBucketDto> AgingBuckets { get; set; } = new Collection<AgingBucketDto>();
        public AgingBucketDto AgingBucketTotal { get; set; }
        public AgingBucketDto AgingBucketFuture { get; set; }
    }
}
