/*
 * Requires each action to belong to a version history and removes actions when their history is
 * deleted.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class VersionHistoryActionMapping : EntityBaseTypeConfiguration<VersionHistoryAction>
    {
        public VersionHistoryActionMapping()
        {
            // WillCascadeOnDelete() with no argument turns cascading on.
            HasRequired(o => o.VersionHistory).WithMany().HasForeignKey(o => o.VersionHistoryId).WillCascadeOnDelete();
        }
    }
}
