/*
 * Registers PunchOutCustomerUserProfileMap with no settings of its own, leaving its mapping to the
 * base class and conventions.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class PunchOutCustomerUserProfileMapMapping : EntityBaseTypeConfiguration<PunchOutCustomerUserProfileMap>
    {
        public PunchOutCustomerUserProfileMapMapping()
        {
        }
    }
}
