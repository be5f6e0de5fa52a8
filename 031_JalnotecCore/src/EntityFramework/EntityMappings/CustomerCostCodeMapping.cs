using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    /// <summary>
    /// Only the base type configuration is used.
    /// </summary>
    public sealed class CustomerCostCodeMapping : EntityBaseTypeConfiguration<CustomerCostCode>
    {
        public CustomerCostCodeMapping()
        {
        }
    }
}
