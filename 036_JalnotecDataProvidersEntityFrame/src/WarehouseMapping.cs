/*
 * Configures Warehouse after the inherited setup: it declares a table trigger, sets coordinate
 * precision, and links Warehouse to Website and to itself through explicit join entities.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class WarehouseMapping : EntityBaseTypeConfiguration<Warehouse>
    {
        public override void Configure(EntityTypeBuilder<Warehouse> builder)
        {
            base.Configure(builder);

            // Declaring the trigger makes EF Core avoid save SQL the trigger would break, such as
            // a SQL Server OUTPUT clause without INTO.
            builder.ToTable(tb => tb.HasTrigger("Warehouse_Trigger"));

            // decimal(18,6) keeps six fractional digits, so 45.123456 is stored exactly.
            builder.Property(e => e.Latitude).HasPrecision(18, 6);
            builder.Property(e => e.Longitude).HasPrecision(18, 6);

            // Each Warehouse–Website pair becomes one WarehouseWebsite row holding WarehouseId and
            // WebsiteId, and the empty WithMany() gives neither side a collection of join rows.
            builder.HasMany(e => e.Websites)
                .WithMany(e => e.Warehouses)
                .UsingEntity<WarehouseWebsite>(
                    right => right.HasOne(o => o.Website).WithMany().HasForeignKey(o => o.WebsiteId),
                    left => left.HasOne(o => o.Warehouse).WithMany().HasForeignKey(o => o.WarehouseId));

            // Self-referencing many-to-many: both foreign keys of the join row point at Warehouse;
            // the owning warehouse's key is WarehouseId, as in the EF6 mapping.
            builder.HasMany(e => e.AlternateWarehouses)
                .WithMany(e => e.AlternateOfWarehouses)
                .UsingEntity<WarehouseAlternate>(
                    right => right.HasOne(e => e.AlternateWarehouse).WithMany().HasForeignKey(e => e.AlternateWarehouseId),
                    left => left.HasOne(e => e.Warehouse).WithMany().HasForeignKey(e => e.WarehouseId));
        }
    }
}
