/*
 * Requires each content item template version to belong to one template through
 * ContentItemTemplateId.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ContentItemTemplateVersionMapping : EntityBaseTypeConfiguration<ContentItemTemplateVersion>
    {
        public ContentItemTemplateVersionMapping()
        {
            HasRequired(e => e.ContentItemTemplate).WithMany().HasForeignKey(e => e.ContentItemTemplateId);
        }
    }
}
