/*
 * Stores each count as decimal(18,5), so a fractional count like 0.25 is kept.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public class VmiCountMapping : EntityBaseTypeConfiguration<VmiCount>
	{
		public VmiCountMapping()
		{
			Property(e => e.Count).HasPrecision(18, 5);
		}
	}
}
