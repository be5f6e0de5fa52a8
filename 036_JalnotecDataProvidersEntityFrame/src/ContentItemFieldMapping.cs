/*
 * Maps ContentItemField on top of the base configuration and fixes the stored precision of its
 * decimal value.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class ContentItemFieldMapping : EntityBaseTypeConfiguration<ContentItemField>
    {
        public override void Configure(EntityTypeBuilder<ContentItemField> builder)
        {
            base.Configure(builder);
            // Keeps up to 13 integer digits and 5 decimals, so 12.345678 cannot keep its last
            // digit.
            builder.Property(e => e.DecimalValue)
                .HasPrecision(18, 5);
        }
    }
}
