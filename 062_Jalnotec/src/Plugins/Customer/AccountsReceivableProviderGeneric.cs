/*
 * Supplies aging buckets straight from the customer record: the five numbered buckets and the
 * future bucket are copied from the customer passed in.
 */
using System.Collections.Generic;

namespace Jalnotec.Plugins.Customer
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Customer;

    [DependencyName("Generic")]
	public sealed class AccountsReceivableProviderGeneric : IAccountsReceivableProvider
    {
        public GetAgingBucketsResult GetAgingBuckets(GetAgingBucketsParameter getAgingBucketsParameter)
        {
            // A missing customer is rejected with an ArgumentNullException naming "Customer"; a
            // null parameter object fails earlier, with NullReferenceException.
            if (getAgingBucketsParameter.Customer == null)
            {
                throw new ArgumentNullException("Customer");
            }

            // Order is kept: index 0 holds AgingBucket1 and index 4 holds AgingBucket5, while the
            // future amount stays outside the list.
            return new GetAgingBucketsResult
            {
                AgingBuckets = new List<decimal>
                {
                    getAgingBucketsParameter.Customer.AgingBucket1,
                    getAgingBucketsParameter.Customer.AgingBucket2,
                    getAgingBucketsParameter.Customer.AgingBucket3,
                    getAgingBucketsParameter.Customer.AgingBucket4,
                    getAgingBucketsParameter.Customer.AgingBucket5,
                },
                AgingBucketFuture = getAgingBucketsParameter.Customer.AgingBucketFuture,
            };
        }
    }
}
