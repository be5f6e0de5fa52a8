/*
 * Maps ProductUnitOfMeasure, setting only the precision of its conversion quantity.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ProductUnitOfMeasureMapping : EntityBaseTypeConfiguration<ProductUnitOfMeasure>
    {
        public ProductUnitOfMeasureMapping()
        {
            // decimal(18, 9) keeps nine digits on each side of the point, so a value such as
            // 0.083333333 fits exactly.
            this.Property(e => e.QtyPerBaseUnitOfMeasure).HasPrecision(18, 9);
        }
    }
}
