/*
 * Carries the customer entity for an aging-buckets request; the type is fully qualified because
 * the enclosing namespace is also named Customer.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Customer
{
    public class GetAgingBucketsParameter : ParameterBase
    {
        public Data.Entities.Customer Customer { get; set; }
    }
}
