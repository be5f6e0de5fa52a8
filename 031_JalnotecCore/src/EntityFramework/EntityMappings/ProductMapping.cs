/*
 * Configures how Entity Framework maps Product: decimal precision for shipping sizes, prices,
 * costs and stock level, plus every link to other entities. One-to-many links get explicit foreign
 * keys and delete rules, and many-to-many links each go through a named join table whose product
 * column is ProductId. All of it runs in the constructor through the inherited fluent API, so it
 * applies when the model is built.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ProductMapping : EntityBaseTypeConfiguration<Product>
    {
        public ProductMapping()
        {
            // Shipping measurements are stored as decimal(18, 3), which allows up to 15 digits
            // before the point and 3 after, so 12.345 fits exactly but 12.3456 does not.
            this.Property(e => e.ShippingWeight).HasPrecision(18, 3);
            this.Property(e => e.ShippingLength).HasPrecision(18, 3);
            this.Property(e => e.ShippingWidth).HasPrecision(18, 3);
            this.Property(e => e.ShippingHeight).HasPrecision(18, 3);
            // Amounts, costs and the low-stock level get five decimal places instead, so a value
            // such as 9.99999 fits exactly.
            this.Property(e => e.ShippingAmountOverride).HasPrecision(18, 5);
            this.Property(e => e.UnitCost).HasPrecision(18, 5);
            this.Property(e => e.HandlingAmountOverride).HasPrecision(18, 5);
            this.Property(e => e.BasicListPrice).HasPrecision(18, 5);
            this.Property(e => e.BasicSalePrice).HasPrecision(18, 5);
            this.Property(e => e.LowStockLevel).HasPrecision(18, 5);
            // A product may name another product as its replacement through ReplacementProductId,
            // and WithMany() with no argument means the replaced products are not exposed as a
            // collection.
            this.HasOptional(e => e.ReplacementProduct).WithMany().HasForeignKey(e => e.ReplacementProductId);
            // This key and the next both point from related-product rows back to Product, one for
            // each side of the pair. Because cascading is off, a product still referenced on
            // either side can't be deleted until those rows are removed.
            this.HasMany(e => e.ProductRelatedProducts).WithRequired(e => e.Product).HasForeignKey(e => e.ProductId).WillCascadeOnDelete(false);
            this.HasMany(e => e.ParentRelatedProducts).WithRequired(e => e.RelatedProduct).HasForeignKey(e => e.RelatedProductId).WillCascadeOnDelete(false);
            this.HasMany(e => e.ParentRelatedCategories).WithRequired(e => e.Product).HasForeignKey(e => e.ProductId).WillCascadeOnDelete(false);
            this.HasMany(e => e.SubscriptionProducts).WithRequired(e => e.ParentProduct).HasForeignKey(e => e.ParentProductId).WillCascadeOnDelete(false);
            // Unit-of-measure rows require a product and are deleted with it, and since no key
            // property is named, conventions choose the column.
            this.HasMany(e => e.ProductUnitOfMeasures).WithRequired(e => e.Product).WillCascadeOnDelete();
            // MapLeftKey names the join-table column holding this product's key, and MapRightKey
            // names the column for the other side.
            this.HasMany(e => e.AttributeValues).WithMany(e => e.Products).Map(
                m =>
                {
                    m.ToTable("ProductAttributeValueView");
                    m.MapLeftKey("ProductId");
                    m.MapRightKey("AttributeValueId");
                });
            this.HasMany(e => e.TaxExemptions).WithMany(e => e.Products).Map(
                m =>
                {
                    m.ToTable("ProductTaxExemptionView");
                    m.MapLeftKey("ProductId");
                    m.MapRightKey("TaxExemptionId");
                });
            this.HasMany(e => e.StyleTraitValues).WithMany(e => e.Products).Map(
                m =>
                {
                    m.ToTable("StyleTraitValueProductView");
                    m.MapLeftKey("ProductId");
                    m.MapRightKey("StyleTraitValueId");
                });
            this.HasOptional(e => e.ContentManager);
            this.HasMany(e => e.Documents).WithOptional().HasForeignKey(e => e.ParentId);
            this.HasMany(e => e.Categories).WithMany(e => e.Products).Map(
                m =>
                {
                    m.ToTable("CategoryProductView");
                    m.MapLeftKey("ProductId");
                    m.MapRightKey("CategoryId");
                });
            // Specifications may exist without a product, yet cascading is on, so deleting a
            // product deletes the specifications linked to it.
            this.HasMany(e => e.Specifications).WithOptional(e => e.Product).WillCascadeOnDelete();
            // Exceptions, additions and plain membership use three separate join tables with the
            // same columns, so a product can sit in one restriction group under each list
            // independently.
            this.HasMany(e => e.RestrictionGroupExceptions).WithMany(e => e.ProductExceptions).Map(
                m =>
                {
                    m.ToTable("RestrictionGroupProductExceptionView");
                    m.MapLeftKey("ProductId");
                    m.MapRightKey("RestrictionGroupId");
                });
            this.HasMany(e => e.RestrictionGroupAdditions).WithMany(e => e.ProductAdditions).Map(
                m =>
                {
                    m.ToTable("RestrictionGroupProductAdditionView");
                    m.MapLeftKey("ProductId");
                    m.MapRightKey("RestrictionGroupId");
                });
            this.HasMany(e => e.RestrictionGroups).WithMany(e => e.Products).Map(
                m =>
                {
                    m.ToTable("RestrictionGroupProductView");
                    m.MapLeftKey("ProductId");
                    m.MapRightKey("RestrictionGroupId");
                });
            this.HasOptional(e => e.Brand).WithMany(e => e.Products).HasForeignKey(e => e.BrandId);
            this.HasOptional(e => e.VatCode);
            this.HasMany(e => e.CustomerVisibilityAdditions).WithMany(e => e.ProductVisibilityAdditions).Map(
                m =>
                {
                    m.ToTable("CustomerProductVisibilityAddition");
                    m.MapLeftKey("ProductId");
                    m.MapRightKey("CustomerId");
                });
            this.HasMany(e => e.CustomerVisibilityExceptions).WithMany(e => e.ProductVisibilityExceptions).Map(
                m =>
                {
                    m.ToTable("CustomerProductVisibilityException");
                    m.MapLeftKey("ProductId");
                    m.MapRightKey("CustomerId");
                });
        }
    }
}
