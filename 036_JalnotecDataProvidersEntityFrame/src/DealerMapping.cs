/*
 * Configures Dealer after the shared base setup in four steps: it declares the table trigger, sets
 * the precision of the coordinates, links one website to each dealer, and relates dealers to
 * products through DealerProduct join rows.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class DealerMapping : EntityBaseTypeConfiguration<Dealer>
    {
        public override void Configure(EntityTypeBuilder<Dealer> builder)
        {
            base.Configure(builder);
            
            builder.ToTable(tb => tb.HasTrigger("Dealer_Trigger"));
            
            // Scale 6 keeps six decimal places, so a coordinate such as 47.123456 is stored
            // without rounding.
            builder.Property(e => e.Latitude).HasPrecision(18, 6);
            builder.Property(e => e.Longitude).HasPrecision(18, 6);

            // Passing Dealer to HasForeignKey puts the WebsiteId key on the dealer row, and the
            // bare WithOne() leaves the website without a navigation back.
            builder.HasOne(o => o.Website)
                .WithOne()
                .HasForeignKey<Dealer>(o => o.WebsiteId);
            
            // Each DealerProduct row holds one ProductId and one DealerId.
            builder.HasMany(e => e.Products)
                .WithMany(e => e.Dealers)
                .UsingEntity<DealerProduct>(
                    right => right.HasOne(o => o.Product)
                        .WithMany()
                        .HasForeignKey(o => o.ProductId),
                    left => left.HasOne(o => o.Dealer)
                        .WithMany()
                        .HasForeignKey(o => o.DealerId));
        }
    }
}
