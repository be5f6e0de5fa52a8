/*
 * Maps CustomerOrderTax with fixed decimal columns of 18 digits in total: TaxRate keeps 4
 * fractional digits and TaxAmount keeps 5.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CustomerOrderTaxMapping : EntityBaseTypeConfiguration<CustomerOrderTax>
    {
        public CustomerOrderTaxMapping()
        {
            Property(e => e.TaxRate).HasPrecision(18, 4);
            Property(e => e.TaxAmount).HasPrecision(18, 5);
        }
    }
}
