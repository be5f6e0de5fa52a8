/*
 * Gets accounts-receivable aging buckets from a parameter object, returned as a result object.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Customer
{
    public interface IAccountsReceivableProvider : IDependency, IExtension
    {
        GetAgingBucketsResult GetAgingBuckets(GetAgingBucketsParameter getAgingBucketsParameter);
    }
}
