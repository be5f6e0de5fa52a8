/*
 * Configures the Entity Framework relationships of a content item template: an optional theme,
 * clone source and last editor, each through its own foreign key, plus its required versions.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ContentItemTemplateMapping : EntityBaseTypeConfiguration<ContentItemTemplate>
    {
        public ContentItemTemplateMapping()
        {
            HasOptional(o => o.Theme).WithMany().HasForeignKey(o => o.ThemeId);
            // With cascade off, deleting a template leaves its versions in place, and their rows
            // still point at it.
            HasMany(e => e.Versions).WithRequired(e => e.ContentItemTemplate).WillCascadeOnDelete(false);
            HasOptional(e => e.ClonedFrom).WithMany().HasForeignKey(e => e.ClonedFromId);
            HasOptional(e => e.LastEditedBy).WithMany().HasForeignKey(e => e.LastEditedById);
        }
    }
}
