/*
 * Maps Content to an optional creator profile through the nullable CreatedByAdminUserProfileId,
 * and the profile side has no collection pointing back.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ContentMapping : EntityBaseTypeConfiguration<Content>
    {
        public ContentMapping()
        {
            this.HasOptional(e => e.CreatedByAdminUserProfile)
                .WithMany()
                .HasForeignKey(e => e.CreatedByAdminUserProfileId);
        }
    }
}
