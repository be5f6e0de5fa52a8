/*
 * Stores tax exemption amounts as decimal(18,5) instead of the default two-place scale.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class TaxExemptionMapping : EntityBaseTypeConfiguration<TaxExemption>
	{
		public TaxExemptionMapping()
		{
			Property(e => e.Amount).HasPrecision(18, 5);
		}
	}
}
