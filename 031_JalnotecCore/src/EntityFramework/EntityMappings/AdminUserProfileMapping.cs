/*
 * Maps AdminUserProfile's child collections, where every password and preference must belong to a
 * profile. Deleting a profile never cascades to its passwords, while preferences keep the
 * framework's default delete behaviour.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class AdminUserProfileMapping : EntityBaseTypeConfiguration<AdminUserProfile>
    {
        public AdminUserProfileMapping()
        {
            HasMany(e => e.AdminUserProfilePasswords).WithRequired(e => e.AdminUserProfile).WillCascadeOnDelete(false);
            HasMany(e => e.AdminUserProfilePreferences).WithRequired(e => e.AdminUserProfile);
        }
    }
}
