/*
 * Maps Salesperson and sets the decimal precision of its sales totals, margin and discount
 * columns.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class SalespersonMapping : EntityBaseTypeConfiguration<Salesperson>
    {
        public override void Configure(EntityTypeBuilder<Salesperson> builder)
        {
            base.Configure(builder);
            
            // Precision 18 with scale 5 allows 13 digits before the point and 5 after, so
            // 1234.56789 fits exactly.
            builder.Property(e => e.SalesPeriodToDate).HasPrecision(18, 5);
            builder.Property(e => e.SalesYearToDate).HasPrecision(18, 5);
            builder.Property(e => e.MinMarginAllowed).HasPrecision(18, 5);
            builder.Property(e => e.MaxDiscountPercent).HasPrecision(18, 5);
        }
    }
}
