/*
 * Maps a catalog product entity onto the Product table. It holds text columns for codes,
 * descriptions and search text, flags and quantities for ordering and subscriptions, prices and
 * shipping sizes, ids with navigation properties to related rows, and many collections. The
 * archive methods follow the same DeactivateOn rule as Category, reading the clock from
 * DateTimeProvider.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;

    /// <summary>
    /// A catalog product. ERPNumber is the natural key; variants point at their style parent
    /// through StyleParentId.
    /// </summary>
    [Table("Product")]
    public class Product : EntityBase, Jalnotec.Data.Interfaces.IArchivable<Product>
    {
        /// <summary>
        /// This is the only natural-key field and has no Order, unlike Category's three-part key;
        /// it is capped at 50 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField]
        public virtual string ErpNumber { get; set; } = string.Empty;

        /// <summary>
        /// Name carries no AllowTranslation here, while Category's Name does; on this entity only
        /// the fields marked with it are translatable.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        [AllowTranslation]
        public virtual string ShortDescription { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        public virtual string ErpDescription { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string UrlSegment { get; set; } = string.Empty;

        /// <summary>
        /// The codes from here to ShippingClassification are each capped at 50 characters, except
        /// UnitOfMeasureDescription at 100 and PackDescription at 255. All default to "" and are
        /// rejected as null by validation.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ProductCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string PriceCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ManufacturerItem { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ModelNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Sku { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string UpcCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Unspsc { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string UnitOfMeasure { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string UnitOfMeasureDescription { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string RoundingRule { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string PackDescription { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string TaxCode1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string TaxCode2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string TaxCategory { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShippingClassification { get; set; } = string.Empty;

        /// <summary>
        /// As on Category, the three meta fields have no StringLength, so the annotations set no
        /// length limit on them.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [AllowTranslation]
        public virtual string MetaDescription { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [AllowTranslation]
        public virtual string MetaKeywords { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [AllowTranslation]
        public virtual string PageTitle { get; set; } = string.Empty;

        /// <summary>
        /// Image and URL fields are capped at 1024 characters, and the descriptions above at 2048.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string OpenGraphImage { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        [AllowTranslation]
        public virtual string OpenGraphTitle { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string OpenGraphUrl { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        [AllowTranslation]
        public virtual string CustomAvailabilityMessage { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string SalePriceLabel { get; set; } = string.Empty;

        /// <summary>
        /// Holds a ProductDefaultVisibility name as text.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string DefaultVisibility { get; set; } = string.Empty;

        /// <summary>
        /// Non-nullable, so a new product's ActivateOn stays at default(DateTimeOffset) until it is
        /// set.
        /// </summary>
        public virtual DateTimeOffset ActivateOn { get; set; }

        /// <summary>
        /// Null means the product is never archived; Archive sets it and Restore clears it.
        /// </summary>
        public virtual DateTimeOffset? DeactivateOn { get; set; }

        /// <summary>
        /// Both sale bounds are nullable, so either one may be missing.
        /// </summary>
        public virtual DateTimeOffset? BasicSaleStartDate { get; set; }

        public virtual DateTimeOffset? BasicSaleEndDate { get; set; }

        public virtual bool ErpManaged { get; set; }

        public virtual bool IsDiscontinued { get; set; }

        public virtual bool TrackInventory { get; set; }

        public virtual bool IsQuoteRequired { get; set; }

        public virtual bool CantBuy { get; set; }

        public virtual bool AllowZeroPricing { get; set; }

        public virtual bool IsConfigured { get; set; }

        public virtual bool IsFixedConfiguration { get; set; }

        public virtual bool IsGiftCard { get; set; }

        public virtual bool AllowAnyGiftCardAmount { get; set; }

        public virtual bool IsHazardousGood { get; set; }

        public virtual bool HasMsds { get; set; }

        public virtual bool IsSpecialOrder { get; set; }

        public virtual bool IsSponsored { get; set; }

        public virtual bool IsStocked { get; set; }

        public virtual bool IsStockedAtWarehouseLevel { get; set; }

        public virtual bool IsSubscription { get; set; }

        /// <summary>
        /// SortOrder and the quantity fields below default to 0 on a new instance.
        /// </summary>
        public virtual int SortOrder { get; set; }

        public virtual int MinimumOrderQty { get; set; }

        public virtual int MaximumOrderQty { get; set; }

        public virtual int MultipleSaleQty { get; set; }

        public virtual int QtyPerShippingPackage { get; set; }

        public virtual int IndexStatus { get; set; }

        public virtual decimal SearchBoost { get; set; }

        /// <summary>
        /// SubscriptionAllMonths and the twelve month flags are separate booleans, each false on a
        /// new instance.
        /// </summary>
        public virtual bool SubscriptionAddToInitialOrder { get; set; }

        public virtual bool SubscriptionAllMonths { get; set; }

        public virtual bool SubscriptionJanuary { get; set; }

        public virtual bool SubscriptionFebruary { get; set; }

        public virtual bool SubscriptionMarch { get; set; }

        public virtual bool SubscriptionApril { get; set; }

        public virtual bool SubscriptionMay { get; set; }

        public virtual bool SubscriptionJune { get; set; }

        public virtual bool SubscriptionJuly { get; set; }

        public virtual bool SubscriptionAugust { get; set; }

        public virtual bool SubscriptionSeptember { get; set; }

        public virtual bool SubscriptionOctober { get; set; }

        public virtual bool SubscriptionNovember { get; set; }

        public virtual bool SubscriptionDecember { get; set; }

        public virtual bool SubscriptionFixedPrice { get; set; }

        /// <summary>
        /// Held as text of up to 50 characters rather than as an enum.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string SubscriptionCyclePeriod { get; set; } = string.Empty;

        public virtual int SubscriptionPeriodsPerCycle { get; set; }

        public virtual int SubscriptionTotalCycles { get; set; }

        /// <summary>
        /// SubscriptionShipViaId, DefaultChildProductId and RestrictionGroupId have no navigation
        /// property on this class, unlike most ids here.
        /// </summary>
        public virtual Guid? SubscriptionShipViaId { get; set; }

        /// <summary>
        /// A self-reference: a variant's StyleParentId names its parent product and StyleParent
        /// loads it; it is null when the product is not a variant.
        /// </summary>
        public virtual Guid? StyleParentId { get; set; }

        public virtual Product StyleParent { get; set; }

        public virtual Guid? StyleClassId { get; set; }

        public virtual StyleClass StyleClass { get; set; }

        public virtual Guid? DefaultChildProductId { get; set; }

        public virtual Guid? ConfigurationObjectId { get; set; }

        public virtual Configuration ConfigurationObject { get; set; }

        public virtual Guid? RestrictionGroupId { get; set; }

        public virtual Guid? RuleManagerId { get; set; }

        public virtual RuleManager RuleManager { get; set; }

        /// <summary>
        /// Another self-reference, naming a second Product row; null when none is set.
        /// </summary>
        public virtual Guid? ReplacementProductId { get; set; }

        public virtual Product ReplacementProduct { get; set; }

        public virtual Guid? BrandId { get; set; }

        public virtual Brand Brand { get; set; }

        public virtual Guid? ProductLineId { get; set; }

        public virtual ProductLine ProductLine { get; set; }

        public virtual Guid? VendorId { get; set; }

        public virtual Vendor Vendor { get; set; }

        public virtual Guid? VatCodeId { get; set; }

        public virtual VatCode VatCode { get; set; }

        public virtual Guid? ContentManagerId { get; set; }

        public virtual ContentManager ContentManager { get; set; }

        /// <summary>
        /// Shipping weight and sizes are non-nullable decimals that start at 0.
        /// </summary>
        public virtual decimal ShippingWeight { get; set; }

        public virtual decimal ShippingLength { get; set; }

        public virtual decimal ShippingWidth { get; set; }

        public virtual decimal ShippingHeight { get; set; }

        /// <summary>
        /// Nullable, so an unset override (null) stays distinct from an override of 0.
        /// </summary>
        public virtual decimal? ShippingAmountOverride { get; set; }

        public virtual decimal? HandlingAmountOverride { get; set; }

        public virtual bool ShipSeparately { get; set; }

        public virtual decimal UnitCost { get; set; }

        public virtual decimal BasicListPrice { get; set; }

        /// <summary>
        /// BasicSalePrice is nullable while BasicListPrice is not, so a product can lack a sale
        /// price but always carries a list price, 0 by default.
        /// </summary>
        public virtual decimal? BasicSalePrice { get; set; }

        public virtual decimal LowStockLevel { get; set; }

        /// <summary>
        /// Two collections hold ProductRelatedProduct, and several others share RestrictionGroup or
        /// Customer as their element type, so EF6 needs an explicit relationship mapping to tell
        /// each one apart.
        /// </summary>
        public virtual ICollection<ProductRelatedProduct> ProductRelatedProducts { get; set; } = new HashSet<ProductRelatedProduct>();

        public virtual ICollection<ProductRelatedProduct> ParentRelatedProducts { get; set; } = new HashSet<ProductRelatedProduct>();

        public virtual ICollection<CategoryRelatedProduct> ParentRelatedCategories { get; set; } = new HashSet<CategoryRelatedProduct>();

        public virtual ICollection<SubscriptionProduct> SubscriptionProducts { get; set; } = new HashSet<SubscriptionProduct>();

        public virtual ICollection<ProductUnitOfMeasure> ProductUnitOfMeasures { get; set; } = new HashSet<ProductUnitOfMeasure>();

        public virtual ICollection<AttributeValue> AttributeValues { get; set; } = new HashSet<AttributeValue>();

        public virtual ICollection<TaxExemption> TaxExemptions { get; set; } = new HashSet<TaxExemption>();

        public virtual ICollection<StyleTraitValue> StyleTraitValues { get; set; } = new HashSet<StyleTraitValue>();

        public virtual ICollection<Document> Documents { get; set; } = new HashSet<Document>();

        public virtual ICollection<Category> Categories { get; set; } = new HashSet<Category>();

        public virtual ICollection<Specification> Specifications { get; set; } = new HashSet<Specification>();

        public virtual ICollection<RestrictionGroup> RestrictionGroups { get; set; } = new HashSet<RestrictionGroup>();

        public virtual ICollection<RestrictionGroup> RestrictionGroupExceptions { get; set; } = new HashSet<RestrictionGroup>();

        public virtual ICollection<RestrictionGroup> RestrictionGroupAdditions { get; set; } = new HashSet<RestrictionGroup>();

        public virtual ICollection<Customer> CustomerVisibilityAdditions { get; set; } = new HashSet<Customer>();

        public virtual ICollection<Customer> CustomerVisibilityExceptions { get; set; } = new HashSet<Customer>();

        public virtual ICollection<Badge> Badges { get; set; } = new HashSet<Badge>();

        public virtual ICollection<CustomerProductSet> CustomerProductSets { get; set; } = new HashSet<CustomerProductSet>();

        public virtual ICollection<CustomerRestrictionGroup> CustomerRestrictionGroups { get; set; } = new HashSet<CustomerRestrictionGroup>();

        public virtual ICollection<Dealer> Dealers { get; set; } = new HashSet<Dealer>();

        public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();

        public virtual ICollection<Product> StyleChildren { get; set; } = new HashSet<Product>();

        public virtual ICollection<ProductImage> ProductImages { get; set; } = new HashSet<ProductImage>();

        public virtual ICollection<ProductKitSection> ProductKitSections { get; set; } = new HashSet<ProductKitSection>();

        public virtual ICollection<ProductWarehouse> ProductWarehouses { get; set; } = new HashSet<ProductWarehouse>();

        /// <summary>
        /// The static image with the lowest SortOrder, or null when the product has none.
        /// </summary>
        [NotMapped]
        public virtual ProductImage PrimaryImage => this.ProductImages.OrderBy(o => o.SortOrder).FirstOrDefault(o => o.ImageType == "Static");

        /// <summary>
        /// The values that DefaultVisibility takes, stored by name.
        /// </summary>
        public enum ProductDefaultVisibility
        {
            /// <summary>
            /// The values are stored by name, so renaming a member would stop rows that hold the
            /// old name from matching it; the members' order and numeric values do not reach the
            /// database.
            /// </summary>
            Show,
            Hide,
            Visible,
            CatalogAndSearchResults,
            Everywhere
        }

        /// <summary>
        /// Archived, as a category, once DeactivateOn has passed; archiving stamps the current time.
        /// </summary>
        public void Archive()
        {
            // As with Category, a product archived this way counts as archived only once the clock
            // moves past the stamped instant.
            this.DeactivateOn = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;
        }

        public System.Linq.Expressions.Expression<Func<Product, bool>> Archived()
        {
            // Captured once when the expression is built, so a query run later still compares
            // against that moment.
            var now = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;
            // Example: with DeactivateOn at 10:00, a now of 10:01 is archived but 10:00 is not; a
            // null DeactivateOn is never archived.
            return o => o.DeactivateOn != null && now > o.DeactivateOn.Value;
        }

        public void Restore()
        {
            // Clearing the date makes the product unarchived whatever the clock says.
            this.DeactivateOn = null;
        }
    }
}
