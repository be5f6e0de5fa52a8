/*
 * Maps ProductWarehouse by giving its stock quantities and unit cost decimal(18, 5) columns, which
 * allow up to 13 digits before the point and five after, as in 1234.56789.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ProductWarehouseMapping : EntityBaseTypeConfiguration<ProductWarehouse>
    {
        public ProductWarehouseMapping()
        {
            this.Property(e => e.ErpQtyAvailable).HasPrecision(18, 5);
            this.Property(e => e.QtyOnOrder).HasPrecision(18, 5);
            this.Property(e => e.SafetyStock).HasPrecision(18, 5);
            this.Property(e => e.UnitCost).HasPrecision(18, 5);
        }
    }
}
