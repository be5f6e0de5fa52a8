/*
 * Maps a theme version to its required theme and to the theme version resource entries that belong
 * to it.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ThemeVersionMapping : EntityBaseTypeConfiguration<ThemeVersion>
    {
        public ThemeVersionMapping()
        {
            HasRequired(e => e.Theme).WithMany().HasForeignKey(e => e.ThemeId);
            // These entries cannot exist without their version, so they are deleted along with it.
            HasMany(e => e.ThemeVersionResources).WithRequired(e => e.ThemeVersion).WillCascadeOnDelete(true);
        }
    }
}
