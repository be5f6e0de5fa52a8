/*
 * Links a theme source to its themes through an optional ThemeSourceId, and deleting the source
 * also deletes those themes.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ThemeSourceMapping : EntityBaseTypeConfiguration<ThemeSource>
    {
        public ThemeSourceMapping()
        {
            HasMany(o => o.Themes).WithOptional(o => o.ThemeSource).HasForeignKey(o => o.ThemeSourceId).WillCascadeOnDelete();
        }
    }
}
