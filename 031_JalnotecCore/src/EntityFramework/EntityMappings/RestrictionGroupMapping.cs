/*
 * Defines six many-to-many links from RestrictionGroup: products, websites, and customer and
 * product additions and exceptions. Each link is stored in a named join table whose left key is
 * RestrictionGroupId and whose right key is the other entity's id. The entity's side of each link
 * is a collection, and every link has a matching inverse collection on the other entity.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class RestrictionGroupMapping : EntityBaseTypeConfiguration<RestrictionGroup>
	{
		public RestrictionGroupMapping()
		{
			// Entity Framework reads and writes the join rows through the table name given here,
			// so it must match the database object exactly.
			HasMany(e => e.Products)
				.WithMany(e => e.RestrictionGroups)
				.Map(m => m.ToTable("RestrictionGroupProductView")
					.MapLeftKey("RestrictionGroupId")
					.MapRightKey("ProductId"));

			// Customer exceptions and customer additions both key on CustomerId but use separate
			// tables, so one customer can appear in either list, or both, for the same group.
			HasMany(e => e.CustomerExceptions)
				.WithMany(e => e.RestrictionGroupExceptions)
				.Map(m => m.ToTable("RestrictionGroupCustomerExceptionView")
					.MapLeftKey("RestrictionGroupId")
					.MapRightKey("CustomerId"));

			HasMany(e => e.CustomerAdditions)
				.WithMany(e => e.RestrictionGroupAdditions)
				.Map(m => m.ToTable("RestrictionGroupCustomerAdditionView")
					.MapLeftKey("RestrictionGroupId")
					.MapRightKey("CustomerId"));

			// Column names are used as written, so the right key WebSiteId must match the join
			// table's column name.
			HasMany(e => e.Websites)
				.WithMany(e => e.RestrictionGroups)
				.Map(m => m.ToTable("RestrictionGroupWebsiteView")
					.MapLeftKey("RestrictionGroupId")
					.MapRightKey("WebSiteId"));

			// Product exceptions and additions, like the customer pair, are kept in two distinct
			// tables keyed on ProductId.
			HasMany(e => e.ProductExceptions)
				.WithMany(e => e.RestrictionGroupExceptions)
				.Map(m => m.ToTable("RestrictionGroupProductExceptionView")
					.MapLeftKey("RestrictionGroupId")
					.MapRightKey("ProductId"));

			HasMany(e => e.ProductAdditions)
				.WithMany(e => e.RestrictionGroupAdditions)
				.Map(m => m.ToTable("RestrictionGroupProductAdditionView")
					.MapLeftKey("RestrictionGroupId")
					.MapRightKey("ProductId"));
		}
	}
}
