/*
 * Registers RestrictionGroupCustomerException with an empty constructor, so the base configuration
 * and conventions alone shape its mapping.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class RestrictionGroupCustomerExceptionMapping : EntityBaseTypeConfiguration<RestrictionGroupCustomerException>
	{
		public RestrictionGroupCustomerExceptionMapping()
		{
		}
	}
}
