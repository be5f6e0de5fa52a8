/*
 * Ties compiled theme preview content to a required front-end resource, so deleting that resource
 * also deletes its compiled preview rows.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ThemePreviewCompiledContentMapping : EntityBaseTypeConfiguration<ThemePreviewCompiledContent>
    {
        public ThemePreviewCompiledContentMapping()
        {
            HasRequired(e => e.FrontEndResource).WithMany().HasForeignKey(e => e.FrontEndResourceId).WillCascadeOnDelete();
        }
    }
}
