/*
 * Holds the flat per-product values that the indexer pipeline turns into Elasticsearch documents.
 * Instances are either filled through setters after the parameterless constructor or converted
 * from a SearchIndexableProduct by the internal constructor, which copies the values one property
 * at a time. Most collection-like values, such as categories, customers, websites and filters, are
 * kept as single strings here.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index
{
    using System;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index;

    /// <summary>
    /// Every property is a string or a value type, so an instance shares no mutable state with the
    /// object it was copied from.
    /// </summary>
    public class IndexableProduct
    {
        /// <summary>
        /// Leaves every property at its type default: null for strings and nullable types, zero or
        /// false otherwise.
        /// </summary>
        public IndexableProduct()
        {            
        }

        /// <summary>
        /// Internal, so only this assembly can convert a SearchIndexableProduct. Each property is
        /// assigned from the source property of the same name, except RootFilters. A property added
        /// to this class stays at its default after conversion unless a line is also added here.
        /// </summary>
        internal IndexableProduct(SearchIndexableProduct product)
        {
            this.ActivateOn = product.ActivateOn;
            this.BasicListPrice = product.BasicListPrice;
            this.BasicSaleEndDate = product.BasicSaleEndDate;
            this.BasicSalePrice = product.BasicSalePrice;
            this.BasicSaleStartDate = product.BasicSaleStartDate;
            this.Categories = product.Categories;
            this.CategoryNames = product.CategoryNames;
            this.CategorySearchBoost = product.CategorySearchBoost;
            this.FilterNames = product.FilterNames;
            this.Filters = product.Filters;
            this.AttributeFilters = product.AttributeFilters;
            this.CategoryTree = product.CategoryTree;
            this.Content = product.Content;
            this.CustomerNames = product.CustomerNames;
            this.Customers = product.Customers;
            this.DeactivateOn = product.DeactivateOn;
            this.ErpNumber = product.ErpNumber;            
            this.IsSponsored = product.IsSponsored;            
            this.LanguageCode = product.LanguageCode;
            this.LargeImagePath = product.LargeImagePath;
            this.MediumImagePath = product.MediumImagePath;
            this.SmallImagePath = product.SmallImagePath;
            this.ManufacturerItem = product.ManufacturerItem;
            this.ModifiedOn = product.ModifiedOn;
            this.Name = product.Name;
            this.Price = product.Price;
            this.PriceFacet = product.PriceFacet;
            this.ProductId = product.ProductId;
            this.RestrictionGroups = product.RestrictionGroups;
            this.DefaultVisibility = product.DefaultVisibility;
            this.SearchLookup = product.SearchLookup;
            this.ShippingWeight = product.ShippingWeight;
            this.ShortDescription = product.ShortDescription;
            this.ShortDescriptionSort = product.ShortDescriptionSort;
            this.SortOrder = product.SortOrder;
            this.Boost = product.Boost;
            this.SearchBoost = product.SearchBoost;
            this.Specifications = product.Specifications;
            this.StyledChildren = product.StyledChildren;
            this.ChildProducts = product.ChildProducts;            
            this.UnitOfMeasure = product.UnitOfMeasure;
            this.UnitOfMeasureDisplay = product.UnitOfMeasureDisplay;
            this.ProductUnitOfMeasures = product.ProductUnitOfMeasures;
            this.UrlSegment = product.UrlSegment;
            this.Version = product.Version;
            this.Websites = product.Websites;
            this.Personas = product.Personas;
            this.CustomProperties = product.CustomProperties;
            this.Attributes = product.Attributes;
            this.ProductCode = product.ProductCode;
            this.ErpDescription = product.ErpDescription;
            this.MetaDescription = product.MetaDescription;
            this.MetaKeywords = product.MetaKeywords;
            this.PageTitle = product.PageTitle;
            this.ModelNumber = product.ModelNumber;
            this.Sku = product.Sku;
            this.UpcCode = product.UpcCode;
            this.Unspsc = product.Unspsc;
            this.PackDescription = product.PackDescription;
            this.UnitOfMeasureDescription = product.UnitOfMeasureDescription;
            this.ConfigurationType = product.ConfigurationType;
            this.IsStocked = product.IsStocked;
            this.IsStockedAtWarehouseLevel = product.IsStockedAtWarehouseLevel;
            this.StockedWarehouses = product.StockedWarehouses;
            this.Vendor = product.Vendor;
            this.TrackInventory = product.TrackInventory;
            this.IsDiscontinued = product.IsDiscontinued;
            this.IsQuoteRequired = product.IsQuoteRequired;
            this.MinimumOrderQty = product.MinimumOrderQty;
            this.StyleClassId = product.StyleClassId;
            this.BrandId = product.BrandId;
            this.BrandName = product.BrandName;
            this.BrandNameFirstCharacter = product.BrandNameFirstCharacter;
            this.BrandManufacturer = product.BrandManufacturer;
            this.BrandSearchBoost = product.BrandSearchBoost;
            this.BrandIsSponsored = product.BrandIsSponsored;
            this.BrandUrlSegment = product.BrandUrlSegment;
            this.BrandLogoSmallImagePath = product.BrandLogoSmallImagePath;
            this.BrandLogoLargeImagePath = product.BrandLogoLargeImagePath;
            this.BrandLogoAltText = product.BrandLogoAltText;
            this.BrandSortOrder = product.BrandSortOrder;            
            this.ProductLineName = product.ProductLineName;
            this.ProductLineId = product.ProductLineId;
            this.ProductLineUrlSegment = product.ProductLineUrlSegment;
            this.ProductLineSearchBoost = product.ProductLineSearchBoost;
            this.ProductLineIsFeatured = product.ProductLineIsFeatured;
            this.ProductLineIsSponsored = product.ProductLineIsSponsored;            
            this.DocumentNames = product.DocumentNames;
            this.ImageAltText = product.ImageAltText;
            this.CustomersFrequentlyPurchased = product.CustomersFrequentlyPurchased;
            this.CustomersLessFrequentlyPurchased = product.CustomersLessFrequentlyPurchased;
            this.SalePriceLabel = product.SalePriceLabel;
            this.CantBuy = product.CantBuy;
            this.AllowZeroPricing = product.AllowZeroPricing;
        }

        /// <summary>
        /// Not nullable, unlike DeactivateOn, so an activation time is always present while a
        /// deactivation time may be missing.
        /// </summary>
        public DateTimeOffset ActivateOn { get; set; }

        public decimal BasicListPrice { get; set; }

        /// <summary>
        /// The sale window bounds are nullable, so either end can be open.
        /// </summary>
        public DateTimeOffset? BasicSaleEndDate { get; set; }

        public decimal BasicSalePrice { get; set; }

        public DateTimeOffset? BasicSaleStartDate { get; set; }

        public string Categories { get; set; }

        public string CategoryNames { get; set; }

        /// <summary>
        /// The only nullable boost here. Boost, SearchBoost, BrandSearchBoost and
        /// ProductLineSearchBoost are plain decimals and read as zero when never set.
        /// </summary>
        public decimal? CategorySearchBoost { get; set; }

        public string CategoryTree { get; set; }

        public string Content { get; set; }

        public string CustomerNames { get; set; }

        public string Customers { get; set; }

        public DateTimeOffset? DeactivateOn { get; set; }

        public string ErpNumber { get; set; }

        public string FilterNames { get; set; }

        public string Filters { get; set; }

        /// <summary>
        /// The one property the converting constructor does not assign, so it stays null after
        /// conversion until a caller sets it.
        /// </summary>
        public string RootFilters { get; set; }

        public string AttributeFilters { get; set; }

        public bool IsSponsored { get; set; }

        public string LanguageCode { get; set; }

        public string LargeImagePath { get; set; }

        public string ManufacturerItem { get; set; }

        public string MediumImagePath { get; set; }

        public DateTimeOffset? ModifiedOn { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Plain decimal, so an unset price reads as zero, while PriceFacet below can be null.
        /// </summary>
        public decimal Price { get; set; }

        public int? PriceFacet { get; set; }

        /// <summary>
        /// Never null, unlike StyleClassId, BrandId and ProductLineId, which can be null.
        /// </summary>
        public Guid ProductId { get; set; }

        public string RestrictionGroups { get; set; }

        public string DefaultVisibility { get; set; }

        public string SearchLookup { get; set; }

        public decimal ShippingWeight { get; set; }

        public string ShortDescription { get; set; }        

        public string ShortDescriptionSort { get; set; }

        public string SmallImagePath { get; set; }

        public int SortOrder { get; set; }

        public decimal Boost { get; set; }

        public decimal SearchBoost { get; set; }        

        public string Specifications { get; set; }

        public string StyledChildren { get; set; }

        public string ChildProducts { get; set; }

        public string UnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public string ProductUnitOfMeasures { get; set; }

        public string UrlSegment { get; set; }

        /// <summary>
        /// A Guid value copied like the others, separate from ProductId.
        /// </summary>
        public Guid Version { get; set; }

        public string Websites { get; set; }

        public string Personas { get; set; }

        public string CustomProperties { get; set; }        

        public string Attributes { get; set; }

        public string ProductCode { get; set; }

        public string ErpDescription { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string PageTitle { get; set; }

        public string ModelNumber { get; set; }

        public string Sku { get; set; }

        public string UpcCode { get; set; }

        public string Unspsc { get; set; }

        public string PackDescription { get; set; }

        public string UnitOfMeasureDescription { get; set; }

        public string ConfigurationType { get; set; }

        public bool IsStocked { get; set; }

        public bool IsStockedAtWarehouseLevel { get; set; }

        public string Vendor { get; set; }

        public bool TrackInventory { get; set; }

        public bool IsDiscontinued { get; set; }

        public bool IsQuoteRequired { get; set; }

        /// <summary>
        /// Plain int, so it reads as zero when not set.
        /// </summary>
        public int MinimumOrderQty { get; set; }

        /// <summary>
        /// Nullable Guid: null means no style class value was supplied.
        /// </summary>
        public Guid? StyleClassId { get; set; }

        public Guid? BrandId { get; set; }

        public string BrandName { get; set; }

        public string BrandNameFirstCharacter { get; set; }

        public string BrandManufacturer { get; set; }

        public decimal BrandSearchBoost { get; set; }

        /// <summary>
        /// Three-state: null is distinct from false, as it is for ProductLineIsFeatured and
        /// ProductLineIsSponsored.
        /// </summary>
        public bool? BrandIsSponsored { get; set; }

        public string BrandUrlSegment { get; set; }

        public string BrandLogoSmallImagePath { get; set; }
        public string BrandLogoLargeImagePath { get; set; }

        public string BrandLogoAltText { get; set; }

        /// <summary>
        /// Plain int, so it reads as zero when not set, like SortOrder.
        /// </summary>
        public int BrandSortOrder { get; set; }

        public string ProductLineName { get; set; }

        public Guid? ProductLineId { get; set; }

        public string ProductLineUrlSegment { get; set; }

        public decimal ProductLineSearchBoost { get; set; }

        public bool? ProductLineIsFeatured { get; set; }

        public bool? ProductLineIsSponsored { get; set; }

        public string DocumentNames { get; set; }

        public string ImageAltText { get; set; }

        public string CustomersFrequentlyPurchased { get; set; }
        public string CustomersLessFrequentlyPurchased { get; set; }

        public string SalePriceLabel { get; set; }
        /// <summary>
        /// CantBuy and AllowZeroPricing are plain booleans and read as false when not set.
        /// </summary>
        public bool CantBuy { get; set; }
        public bool AllowZeroPricing { get; set; }
        /// <summary>
        /// Copied by the converting constructor even though it is declared last.
        /// </summary>
        public string StockedWarehouses { get; set; }
    }
}
