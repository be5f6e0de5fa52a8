/*
 * Maps a theme's content item template entry to an optional content item template through the
 * ContentItemTemplateId foreign key.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public class ThemeContentItemTemplateMapping : EntityBaseTypeConfiguration<ThemeContentItemTemplate>
    {
        public ThemeContentItemTemplateMapping()
        {
            // WithMany() takes no argument, so the referenced template has no navigation
            // collection pointing back here.
            this.HasOptional(e => e.ContentItemTemplate).WithMany().HasForeignKey(e => e.ContentItemTemplateId);
        }
    }
}
