/*
 * Maps PunchOutOrderRequestItemOut so that each extrinsic needs a parent item, with the key chosen
 * by convention. Because cascading is off, an item that still has extrinsics can't be deleted
 * until they are removed.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class PunchOutOrderRequestItemOutMapping : EntityBaseTypeConfiguration<PunchOutOrderRequestItemOut>
    {
        public PunchOutOrderRequestItemOutMapping()
        {
            this.HasMany(e => e.PunchOutOrderRequestItemOutExtrinsics).WithRequired(e => e.PunchOutOrderRequestItemOut).WillCascadeOnDelete(false);
        }
    }
}
