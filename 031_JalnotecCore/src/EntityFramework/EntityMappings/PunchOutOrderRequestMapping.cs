/*
 * Sets up PunchOutOrderRequest's child collections: extrinsics and item-outs must each have a
 * request and are not cascade-deleted, while messages may exist without a request.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class PunchOutOrderRequestMapping : EntityBaseTypeConfiguration<PunchOutOrderRequest>
	{
		public PunchOutOrderRequestMapping()
		{
			HasMany(e => e.PunchOutOrderRequestExtrinsics)
				.WithRequired(e => e.PunchOutOrderRequest).WillCascadeOnDelete(false);

			HasMany(e => e.PunchOutOrderRequestItemOuts)
				.WithRequired(e => e.PunchOutOrderRequest).WillCascadeOnDelete(false);

			// Deleting a request also deletes its messages in the database.
			HasMany(e => e.PunchOutOrderRequestMessages)
				.WithOptional(e => e.PunchOutOrderRequest).WillCascadeOnDelete(true);
		}
	}
}
