/*
 * Sets the stored precision of the ordered quantity and requires each row to name a product.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class SubscriptionProductMapping : EntityBaseTypeConfiguration<SubscriptionProduct>
	{
		public SubscriptionProductMapping()
		{
			// Scale 5 keeps a quantity such as 2.12345 exactly, leaving 13 digits before the
			// point.
			Property(e => e.QtyOrdered).HasPrecision(18, 5);
			// Product keeps no back-collection, and deleting a product referenced here is not
			// cascaded.
			HasRequired(e => e.Product).WithMany().HasForeignKey(e => e.ProductId).WillCascadeOnDelete(false);
		}
	}
}
