/*
 * Links a system list to its values through a nullable SystemListId on each value.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class SystemListMapping : EntityBaseTypeConfiguration<SystemList>
	{
		public SystemListMapping()
		{
			// A value whose SystemListId is null belongs to no list.
			HasMany(e => e.Values).WithOptional(e => e.SystemList).HasForeignKey(e => e.SystemListId);
		}
	}
}
