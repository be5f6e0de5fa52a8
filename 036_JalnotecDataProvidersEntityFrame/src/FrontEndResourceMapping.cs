/*
 * Configures a front-end resource's links to an optional theme and clone source, its versions, and
 * the theme version entries that point at it.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class FrontEndResourceMapping : EntityBaseTypeConfiguration<FrontEndResource>
    {
        public FrontEndResourceMapping()
        {
            HasOptional(o => o.Theme).WithMany().HasForeignKey(o => o.ThemeId);
            // Versions are deleted with their resource, but theme version entries hold only an
            // optional link and are left in place.
            HasMany(o => o.Versions).WithRequired(o => o.FrontEndResource).WillCascadeOnDelete();
            HasMany(o => o.ThemeVersionResources).WithOptional(o => o.FrontEndResource).WillCascadeOnDelete(false);
            HasOptional(o => o.ClonedFrom).WithMany().HasForeignKey(o => o.ClonedFromId);
        }
    }
}
