/*
 * Lets a theme point to another theme as its parent through an optional ParentId.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ThemeMapping : EntityBaseTypeConfiguration<Theme>
    {
        public ThemeMapping()
        {
            // A null ParentId leaves a theme without a parent, and Theme keeps no list of
            // children.
            HasOptional(o => o.Parent).WithMany().HasForeignKey(o => o.ParentId);
        }
    }
}
