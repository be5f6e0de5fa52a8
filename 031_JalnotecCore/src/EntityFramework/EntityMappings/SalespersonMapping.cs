/*
 * Fixes the decimal scale of a salesperson's sales and margin figures, and links salespeople to
 * the customers they serve and to an optional sales manager.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class SalespersonMapping : EntityBaseTypeConfiguration<Salesperson>
	{
		public SalespersonMapping()
		{
			// A precision of (18, 5) allows thirteen digits before the point and five after it.
			Property(e => e.SalesPeriodToDate).HasPrecision(18, 5);
			Property(e => e.SalesYearToDate).HasPrecision(18, 5);
			Property(e => e.MinMarginAllowed).HasPrecision(18, 5);
			Property(e => e.MaxDiscountPercent).HasPrecision(18, 5);
			// A customer's PrimarySalespersonId may be null, meaning that customer has no primary
			// salesperson.
			HasMany(e => e.Customers).WithOptional(e => e.PrimarySalesperson).HasForeignKey(e => e.PrimarySalespersonId);
			HasOptional(e => e.SalesManager).WithMany().HasForeignKey(e => e.SalesManagerId);
		}
	}
}
