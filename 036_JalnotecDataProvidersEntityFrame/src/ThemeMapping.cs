/*
 * Maps Theme and gives each theme an optional reference to a parent theme.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ThemeMapping : EntityBaseTypeConfiguration<Theme>
    {
        public override void Configure(EntityTypeBuilder<Theme> builder)
        {
            base.Configure(builder);
            
            // This is a self-reference: ParentId points to another Theme, and WithMany() gives the
            // parent no collection of its children.
            builder.HasOne(o => o.Parent).WithMany().HasForeignKey(o => o.ParentId);
        }
    }
}
