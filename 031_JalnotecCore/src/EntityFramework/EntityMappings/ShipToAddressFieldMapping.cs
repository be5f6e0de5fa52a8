/*
 * Requires every ShipToAddressField to belong to exactly one Website through WebsiteId; the
 * website lists these fields in its ShipToAddressFields collection.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class ShipToAddressFieldMapping : EntityBaseTypeConfiguration<ShipToAddressField>
	{
		public ShipToAddressFieldMapping()
		{
			HasRequired(e => e.Website).WithMany(e => e.ShipToAddressFields).HasForeignKey(e => e.WebsiteId);
		}
	}
}
