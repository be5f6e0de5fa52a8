/*
 * Configures EF Core's mapping of Product: after the shared base setup it records a table trigger,
 * fixes decimal precision for sizes and money-like values, and wires its relationships.
 * Collections map either as one-to-many through a foreign key on the related row or, for seven of
 * them, as many-to-many through an explicit join entity.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
	using Jalnotec.Data.Entities;

	using Microsoft.EntityFrameworkCore;

	public sealed class ProductMapping : EntityBaseTypeConfiguration<Product>
	{
		public override void Configure(EntityTypeBuilder<Product> builder)
		{
			base.Configure(builder);

			// Only records the trigger's name; EF Core's SQL Server provider then avoids the
			// OUTPUT clause on saves, which SQL Server rejects for tables with triggers.
			builder.ToTable(tb => tb.HasTrigger("Product_Trigger"));

			// 18 digits with 3 after the point, so up to 15 before it; 12.345 fits, but a fourth
			// decimal is not kept.
			builder.Property(e => e.ShippingWeight)
				.HasPrecision(18, 3);
			builder.Property(e => e.ShippingLength)
				.HasPrecision(18, 3);
			builder.Property(e => e.ShippingWidth)
				.HasPrecision(18, 3);
			builder.Property(e => e.ShippingHeight)
				.HasPrecision(18, 3);
			// Money-like values keep 5 decimals, leaving 13 digits before the point.
			builder.Property(e => e.ShippingAmountOverride)
				.HasPrecision(18, 5);
			builder.Property(e => e.UnitCost)
				.HasPrecision(18, 5);
			builder.Property(e => e.HandlingAmountOverride)
				.HasPrecision(18, 5);
			builder.Property(e => e.BasicListPrice)
				.HasPrecision(18, 5);
			builder.Property(e => e.BasicSalePrice)
				.HasPrecision(18, 5);
			builder.Property(e => e.LowStockLevel)
				.HasPrecision(18, 5);
			builder.Property(e => e.SearchBoost)
				.HasPrecision(18, 5);

			// One-to-one with no navigation back from the default child product.
			builder.HasOne(e => e.DefaultChildProduct).WithOne();

			builder.HasMany(e => e.Documents).WithOne().HasForeignKey(e => e.ParentId);
			// Required: every related-product row must name a product through RelatedProductId,
			// and required links default to cascade delete in EF Core.
			builder.HasMany(e => e.ParentRelatedProducts)
				.WithOne(e => e.RelatedProduct)
				.HasForeignKey(e => e.RelatedProductId)
				.IsRequired();
			builder.HasMany(e => e.SubscriptionProducts).WithOne(e => e.ParentProduct).HasForeignKey(e => e.ParentProductId);

			// The first lambda ties each join row to the attribute value and the second to the
			// product, with no collection back on either; the six many-to-many mappings below
			// repeat this pattern with their own join entities.
			builder.HasMany(e => e.AttributeValues)
				.WithMany(e => e.Products)
				.UsingEntity<ProductAttributeValue>(right => right.HasOne(o => o.AttributeValue).WithMany().HasForeignKey(o => o.AttributeValueId),
					left => left.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId));

			builder.HasMany(o => o.Categories)
				.WithMany(o => o.Products)
				.UsingEntity<CategoryProduct>(right => right.HasOne(o => o.Category).WithMany().HasForeignKey(o => o.CategoryId),
					left => left.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId));

			builder.HasMany(e => e.RestrictionGroups)
				.WithMany(e => e.Products)
				.UsingEntity<RestrictionGroupProduct>(right => right.HasOne(o => o.RestrictionGroup).WithMany().HasForeignKey(o => o.RestrictionGroupId),
					left => left.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId));

			builder.HasMany(e => e.RestrictionGroupAdditions)
				.WithMany(e => e.ProductAdditions)
				.UsingEntity<RestrictionGroupProductAddition>(right => right.HasOne(o => o.RestrictionGroup).WithMany().HasForeignKey(o => o.RestrictionGroupId),
					left => left.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId));

			builder.HasMany(e => e.RestrictionGroupExceptions)
				.WithMany(e => e.ProductExceptions)
				.UsingEntity<RestrictionGroupProductException>(right => right.HasOne(o => o.RestrictionGroup).WithMany().HasForeignKey(o => o.RestrictionGroupId),
					left => left.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId));

			builder.HasMany(e => e.StyleTraitValues)
				.WithMany(e => e.Products)
				.UsingEntity<StyleTraitValueProduct>(right => right.HasOne(o => o.StyleTraitValue).WithMany().HasForeignKey(o => o.StyleTraitValueId),
					left => left.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId));

			builder.HasMany(e => e.TaxExemptions)
				.WithMany(e => e.Products)
				.UsingEntity<ProductTaxExemption>(right => right.HasOne(o => o.TaxExemption).WithMany().HasForeignKey(o => o.TaxExemptionId),
					left => left.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId));
		}
	}
}
