using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    /// <summary>
    /// Nothing is added to the base type configuration.
    /// </summary>
    public sealed class CustomerCarrierMapping : EntityBaseTypeConfiguration<CustomerCarrier>
    {
        public CustomerCarrierMapping()
        {
        }
    }
}
