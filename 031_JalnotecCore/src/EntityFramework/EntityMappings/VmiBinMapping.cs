/*
 * Stores a bin's minimum, maximum, last and previous count quantities as decimal(18,5), keeping
 * five fractional digits instead of two.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public class VmiBinMapping : EntityBaseTypeConfiguration<VmiBin>
	{
		public VmiBinMapping()
		{
			Property(e => e.MinimumQty).HasPrecision(18, 5);
			Property(e => e.MaximumQty).HasPrecision(18, 5);
			Property(e => e.LastCountQty).HasPrecision(18, 5);
			Property(e => e.PreviousCountQty).HasPrecision(18, 5);
		}
	}
}
