/*
 * Configures how EF Core stores Category. It runs the shared base setup first, then sets decimal
 * precision on the two boost values and flags a table trigger. It also links child documents by
 * ParentId and defines four many-to-many links through explicit join entities.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class CategoryMapping : EntityBaseTypeConfiguration<Category>
    {
        public override void Configure(EntityTypeBuilder<Category> builder)
        {
            // Runs first, so the settings below come later and win for any property both of them
            // configure.
            base.Configure(builder);
            // Precision 18 with scale 5 allows at most 13 digits before the point and 5 after it,
            // for example 9999999999999.99999.
            builder.Property(e => e.ProductSearchBoost)
                .HasPrecision(18, 5);
            builder.Property(e => e.SearchBoost)
                .HasPrecision(18, 5);
            // Tells EF Core the table has a trigger, so it can generate save SQL that works with
            // one.
            builder.ToTable(tb => tb.HasTrigger("Category_Trigger"));
            // Document has no navigation back to Category; each Document's ParentId holds the key
            // of its category.
            builder.HasMany(e => e.Documents)
                .WithOne()
                .HasForeignKey(e => e.ParentId);
            // The first lambda links the join row to the AttributeValue side and the second to the
            // Category side; the next three blocks follow the same pattern.
            builder.HasMany(e => e.AttributeValues)
                .WithMany(e => e.Categories)
                .UsingEntity<CategoryAttributeValue>(right => right.HasOne(o => o.AttributeValue)
                    .WithMany()
                    .HasForeignKey(o => o.AttributeValueId), left => left.HasOne(o => o.Category)
                    .WithMany()
                    .HasForeignKey(o => o.CategoryId));
            builder.HasMany(e => e.Dealers)
                .WithMany(e => e.Categories)
                .UsingEntity<DealerCategory>(right => right.HasOne(o => o.Dealer)
                    .WithMany()
                    .HasForeignKey(o => o.DealerId), left => left.HasOne(o => o.Category)
                    .WithMany()
                    .HasForeignKey(o => o.CategoryId));
            builder.HasMany(e => e.Personas)
                .WithMany(e => e.Categories)
                .UsingEntity<CategoryPersona>(right => right.HasOne(o => o.Persona)
                    .WithMany()
                    .HasForeignKey(o => o.PersonaId), left => left.HasOne(o => o.Category)
                    .WithMany()
                    .HasForeignKey(o => o.CategoryId));
            builder.HasMany(e => e.TaxExemptions)
                .WithMany(e => e.Categories)
                .UsingEntity<CategoryTaxExemption>(right => right.HasOne(o => o.TaxExemption)
                    .WithMany()
                    .HasForeignKey(o => o.TaxExemptionId), left => left.HasOne(o => o.Category)
                    .WithMany()
                    .HasForeignKey(o => o.CategoryId));
        }
    }
}
