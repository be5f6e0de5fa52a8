/*
 * Links PunchOutSession to its accesses and item-ins, each of which must have a session.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class PunchOutSessionMapping : EntityBaseTypeConfiguration<PunchOutSession>
	{
		public PunchOutSessionMapping()
		{
			// Neither collection is cascade-deleted, so a session's children must be removed
			// before the session itself.
			HasMany(e => e.PunchOutSessionAccesses)
				.WithRequired(e => e.PunchOutSession).WillCascadeOnDelete(false);

			HasMany(e => e.PunchOutSessionItemIns)
				.WithRequired(e => e.PunchOutSession).WillCascadeOnDelete(false);
		}
	}
}
