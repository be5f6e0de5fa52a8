/*
 * Maps RestrictionGroupProductAddition with no rules of its own beyond the base configuration and
 * conventions.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class RestrictionGroupProductAdditionMapping : EntityBaseTypeConfiguration<RestrictionGroupProductAddition>
	{
		public RestrictionGroupProductAdditionMapping()
		{
		}
	}
}
