/*
 * Maps CustomerOrderGiftCard, and the empty constructor leaves all configuration to the base type
 * and conventions.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CustomerOrderGiftCardMapping : EntityBaseTypeConfiguration<CustomerOrderGiftCard>
    {
        public CustomerOrderGiftCardMapping()
        {
        }
    }
}
