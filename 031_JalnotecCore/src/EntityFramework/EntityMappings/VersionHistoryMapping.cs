/*
 * Configures the history-to-actions link from the history side, requiring each action to have a
 * history and deleting actions with it.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class VersionHistoryMapping : EntityBaseTypeConfiguration<VersionHistory>
	{
		public VersionHistoryMapping()
		{
			HasMany(o => o.VersionHistoryActions).WithRequired(o => o.VersionHistory).WillCascadeOnDelete(true);
		}
	}
}
