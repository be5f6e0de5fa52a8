/*
 * Configures a theme version resource, which must belong to one theme version and may point at a
 * front-end resource.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ThemeVersionResourceMapping : EntityBaseTypeConfiguration<ThemeVersionResource>
    {
        public ThemeVersionResourceMapping()
        {
            // The resource link is nullable, so an entry can exist without a front-end resource.
            HasOptional(e => e.FrontEndResource).WithMany().HasForeignKey(e => e.FrontEndResourceId);
            // Deleting the theme version deletes this entry as well.
            HasRequired(e => e.ThemeVersion).WithMany().HasForeignKey(e => e.ThemeVersionId).WillCascadeOnDelete();
        }
    }
}
