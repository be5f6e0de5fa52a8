/*
 * Treats Specification.SortOrder as decimal(18, 5), and makes ContentManager an optional reference
 * whose inverse side is not set up here.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class SpecificationMapping : EntityBaseTypeConfiguration<Specification>
	{
		public SpecificationMapping()
		{
			Property(e => e.SortOrder).HasPrecision(18, 5);
			HasOptional(e => e.ContentManager);
		}
	}
}
