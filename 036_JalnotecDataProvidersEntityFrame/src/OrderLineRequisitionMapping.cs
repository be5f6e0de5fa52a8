namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class OrderLineRequisitionMapping : EntityBaseTypeConfiguration<OrderLineRequisition>
    {
        public override void Configure(EntityTypeBuilder<OrderLineRequisition> builder)
        {
            base.Configure(builder);

            // Scale 5 matches order line quantities, so a fractional requested quantity such as 2.5 is
            // stored as given.
            builder.Property(e => e.QtyOrdered).HasPrecision(18, 5);
        }
    }
}
