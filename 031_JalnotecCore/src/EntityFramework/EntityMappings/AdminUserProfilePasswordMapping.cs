/*
 * Registers AdminUserProfilePassword through the shared base configuration. Its required link to a
 * profile is configured from the AdminUserProfile side.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class AdminUserProfilePasswordMapping : EntityBaseTypeConfiguration<AdminUserProfilePassword>
    {
        public AdminUserProfilePasswordMapping()
        {
        }
    }
}
