/*
 * Holds one product as a search document in which every field, even a single fact such as a name
 * or price, is stored as a list. The attributes give each property a field name, a data kind
 * (keyword, text, number, date or boolean), an index flag and, for some text fields, analyzer
 * names or HTML stripping. The explicit interface members turn each list into one value by taking
 * its first element. They fall back to null, Guid.Empty, 0 or false when the list is null or
 * empty. Newtonsoft.Json extension data keeps any JSON properties that match no declared member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Jalnotec.Search.Shared.Field.Attributes;
using Newtonsoft.Json;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product
{
    /// <summary>
    /// Because both interfaces are implemented explicitly, the single-value views are reached only
    /// through an ISearchObject or ISearchProductObject reference. Code holding a HawksearchProduct
    /// directly sees the list properties of the same name instead.
    /// </summary>
    public class HawksearchProduct : ISearchObject, ISearchProductObject
    {
        string ISearchObject.Id
        {
            // A null list yields null through the null-conditional operator, and an empty list
            // yields null through FirstOrDefault. For a list such as ["a", "b"] the result is "a",
            // and later elements are ignored.
            get { return this.Id?.FirstOrDefault(); }
        }

        string ISearchProductObject.ErpNumber
        {
            // Same rule as the identifier: null or empty gives null, otherwise the first element.
            // The sort and ngram ERP number views below read their own separate lists, so they
            // need not agree with this one.
            get { return this.ErpNumber?.FirstOrDefault(); }
        }

        Guid ISearchProductObject.ProductId
        {
            // On List<Guid>, FirstOrDefault gives Guid.Empty for an empty list. The ?. turns the
            // expression into Guid?, so a null list gives null, which ?? replaces with Guid.Empty.
            // Both missing cases therefore read as Guid.Empty.
            get { return this.ProductId?.FirstOrDefault() ?? Guid.Empty; }
        }

        Guid ISearchProductObject.Version
        {
            // Follows the ProductId rule: a null or empty list reads as Guid.Empty.
            get { return this.Version?.FirstOrDefault() ?? Guid.Empty; }
        }

        List<string> ISearchProductObject.StyledChildren
        {
            // Returns the list instance itself rather than its first element or a copy. Changes a
            // caller makes through the interface are visible on this object, and a null list stays
            // null.
            get { return this.StyledChildren; }
        }

        bool ISearchProductObject.IsSponsored
        {
            // A null list, an empty list and a stored false all read as false, so callers cannot
            // tell an absent flag from an explicit false.
            get { return this.IsSponsored?.FirstOrDefault() ?? false; }
        }

        string ISearchProductObject.ErpNumberSort
        {
            get { return this.ErpNumberSort?.FirstOrDefault(); }
        }

        string ISearchProductObject.ErpNumberNgram
        {
            get { return this.ErpNumberNgram?.FirstOrDefault(); }
        }

        string ISearchProductObject.ErpNumberNgramWithoutSpecialCharacters
        {
            get { return this.ErpNumberNgramWithoutSpecialCharacters?.FirstOrDefault(); }
        }

        string ISearchProductObject.LanguageCode
        {
            get { return this.LanguageCode?.FirstOrDefault(); }
        }

        string ISearchProductObject.ManufacturerItemNgram
        {
            get { return this.ManufacturerItemNgram?.FirstOrDefault(); }
        }

        string ISearchProductObject.ManufacturerItemNgramWithoutSpecialCharacters
        {
            get { return this.ManufacturerItemNgramWithoutSpecialCharacters?.FirstOrDefault(); }
        }

        string ISearchProductObject.Name
        {
            get { return this.Name?.FirstOrDefault(); }
        }

        string ISearchProductObject.NameSort
        {
            get { return this.NameSort?.FirstOrDefault(); }
        }

        decimal ISearchProductObject.Price
        {
            // Returns the first stored price, or 0 when the list is null or empty. For [19.99,
            // 24.50] the result is 19.99, and a product with no price list cannot be told apart
            // from one priced at zero.
            get { return this.Price?.FirstOrDefault() ?? 0; }
        }

        int? ISearchProductObject.PriceFacet
        {
            // The list holds int? values, so the result is null when the list is null, when it is
            // empty, or when its first element is itself null.
            get { return this.PriceFacet?.FirstOrDefault(); }
        }

        string ISearchProductObject.ProductUrlSegment
        {
            get { return this.ProductUrlSegment?.FirstOrDefault(); }
        }

        string ISearchProductObject.DefaultVisibility
        {
            get { return this.DefaultVisibility?.FirstOrDefault(); }
        }

        string ISearchProductObject.ShortDescription
        {
            get { return this.ShortDescription?.FirstOrDefault(); }
        }

        string ISearchProductObject.ShortDescriptionSort
        {
            get { return this.ShortDescriptionSort?.FirstOrDefault(); }
        }

        int ISearchProductObject.SortOrder
        {
            // Reads as 0 when no sort order is stored, the same value an explicit zero gives.
            get { return this.SortOrder?.FirstOrDefault() ?? 0; }
        }

        string ISearchProductObject.SpellingCorrection
        {
            get { return this.SpellingCorrection?.FirstOrDefault(); }
        }

        bool ISearchProductObject.IsStocked
        {
            get { return this.IsStocked?.FirstOrDefault() ?? false; }
        }

        bool ISearchProductObject.IsStockedAtWarehouseLevel
        {
            get { return this.IsStockedAtWarehouseLevel?.FirstOrDefault() ?? false; }
        }

        string ISearchProductObject.BrandName
        {
            get { return this.BrandName?.FirstOrDefault(); }
        }

        string ISearchProductObject.BrandNameSort
        {
            get { return this.BrandNameSort?.FirstOrDefault(); }
        }

        string ISearchProductObject.BrandNameFirstCharacter
        {
            get { return this.BrandNameFirstCharacter?.FirstOrDefault(); }
        }

        string ISearchProductObject.BrandFacet
        {
            get { return this.BrandFacet?.FirstOrDefault(); }
        }

        string ISearchProductObject.ProductLineFacet
        {
            get { return this.ProductLineFacet?.FirstOrDefault(); }
        }

        string ISearchProductObject.BrandProductLineFacet
        {
            get { return this.BrandProductLineFacet?.FirstOrDefault(); }
        }

        Guid? ISearchProductObject.BrandId
        {
            // Unlike ProductId, no fallback is applied. A null list, an empty list or a null first
            // element all give null rather than Guid.Empty.
            get { return this.BrandId?.FirstOrDefault(); }
        }

        string ISearchProductObject.BrandUrlSegment
        {
            get { return this.BrandUrlSegment?.FirstOrDefault(); }
        }

        bool? ISearchProductObject.BrandIsSponsored
        {
            // Nullable like the underlying List<bool?>, so an absent value stays null here,
            // whereas IsSponsored collapses absence to false.
            get { return this.BrandIsSponsored?.FirstOrDefault(); }
        }

        string ISearchProductObject.BrandManufacturer
        {
            get { return this.BrandManufacturer?.FirstOrDefault(); }
        }

        int ISearchProductObject.BrandSortOrder
        {
            // Missing brand sort order reads as 0.
            get { return this.BrandSortOrder?.FirstOrDefault() ?? 0; }
        }

        Guid? ISearchProductObject.ProductLineId
        {
            // Like BrandId, this stays null when nothing is stored.
            get { return this.ProductLineId?.FirstOrDefault(); }
        }

        string ISearchProductObject.ProductLineName
        {
            get { return this.ProductLineName?.FirstOrDefault(); }
        }

        string ISearchProductObject.ProductLineUrlSegment
        {
            get { return this.ProductLineUrlSegment?.FirstOrDefault(); }
        }

        bool? ISearchProductObject.ProductLineIsFeatured
        {
            get { return this.ProductLineIsFeatured?.FirstOrDefault(); }
        }

        bool? ISearchProductObject.ProductLineIsSponsored
        {
            get { return this.ProductLineIsSponsored?.FirstOrDefault(); }
        }

        bool ISearchProductObject.BrandLogoSmallImagePathExists
        {
            // Collapses to false when missing. Only this exists-flag, not the logo paths
            // themselves, is exposed through the interface.
            get { return this.BrandLogoSmallImagePathExists?.FirstOrDefault() ?? false; }
        }

        string ISearchProductObject.SalePriceLabel
        {
            get { return this.SalePriceLabel?.FirstOrDefault(); }
        }

        bool ISearchProductObject.CantBuy
        {
            // Null or empty reads as false.
            get { return this.CantBuy?.FirstOrDefault() ?? false; }
        }

        bool ISearchProductObject.AllowZeroPricing
        {
            // Null or empty reads as false, like the other non-nullable boolean views.
            get { return this.AllowZeroPricing?.FirstOrDefault() ?? false; }
        }

        #region Keyword

        /// <summary>
        /// The only property marked as primary key. It is declared with Index = false, while the
        /// interface's Id reads its first element.
        /// </summary>
        [Keyword(Name = "id", IsPrimaryKey = true, Index = false)]
        public List<string> Id { get; set; }

        /// <summary>
        /// Basic list and sale prices are indexed numbers. Their sale start and end dates are
        /// nullable dates with Index = false.
        /// </summary>
        [Number(Name = "basicListPrice", Index = true)]
        public List<decimal> BasicListPrice { get; set; }

        [Date(Name = "basicSaleEndDate", Index = false)]
        public List<DateTime?> BasicSaleEndDate { get; set; }

        [Number(Name = "basicSalePrice", Index = true)]
        public List<decimal> BasicSalePrice { get; set; }

        [Date(Name = "basicSaleStartDate", Index = false)]
        public List<DateTime?> BasicSaleStartDate { get; set; }

        [Number(Name = "boost", Index = true)]
        public List<float> Boost { get; set; }

        [Keyword(Name = "categories", Index = true)]
        public List<string> Categories { get; set; }

        [Keyword(Name = "categoryIds", Index = true)]
        public List<string> CategoryIds { get; set; }

        [Text(Name = "categoryNames", Index = true)]
        public List<string> CategoryNames { get; set; }

        [Keyword(Name = "categoryTree", Index = true)]
        public List<string> CategoryTree { get; set; }

        /// <summary>
        /// StripHtml is set here and on specifications. Those are the only two fields carrying that
        /// flag.
        /// </summary>
        [Text(Name = "content", Index = true, StripHtml = true)]
        public List<string> Content { get; set; }

        [Keyword(Name = "customerNames", Index = true)]
        public List<string> CustomerNames { get; set; }

        [Keyword(Name = "customerNamesDisplay", Index = false)]
        public List<string> CustomerNamesDisplay { get; set; }

        [Keyword(Name = "customerUnitOfMeasures", Index = false)]
        public List<string> CustomerUnitOfMeasures { get; set; }

        [Keyword(Name = "customers", Index = true)]
        public List<string> Customers { get; set; }

        [Boolean(Name = "isSponsored", Index = true)]
        public List<bool> IsSponsored { get; set; }

        /// <summary>
        /// The ERP number is spread over several fields with different settings. This one is text
        /// with the lowercase analyzer; the next is a keyword used for sorting, then a variant
        /// without special characters and two ngram variants. Each list is filled independently by
        /// whatever code builds the document.
        /// </summary>
        [Text(Name = "erpNumber", Index = true, Analyzer = "CustomAnalyzers.LowercaseAnalyzer")]
        public List<string> ErpNumber { get; set; }

        [Keyword(Name = "erpNumberSort", Index = true)]
        public List<string> ErpNumberSort { get; set; }

        [Text(Name = "erpNumberWithoutSpecialCharacters", Index = true,
            Analyzer = "CustomAnalyzers.LowercaseAnalyzer")]
        public List<string> ErpNumberWithoutSpecialCharacters { get; set; }

        /// <summary>
        /// The ngram fields name an ngram analyzer and, separately, a lowercase search analyzer, so
        /// the attribute carries a different analyzer name for each side.
        /// </summary>
        [Text(Name = "erpNumberNgram", Index = true, Analyzer = "CustomAnalyzers.NgramAnalyzer",
            SearchAnalyzer = "CustomAnalyzers.LowercaseAnalyzer")]
        public List<string> ErpNumberNgram { get; set; }

        [Text(Name = "erpNumberNgramWithoutSpecialCharacters", Index = true,
            Analyzer = "CustomAnalyzers.NgramAnalyzer", SearchAnalyzer = "CustomAnalyzers.LowercaseAnalyzer")]
        public List<string> ErpNumberNgramWithoutSpecialCharacters { get; set; }

        [Text(Name = "filterNames", Index = true)]
        public List<string> FilterNames { get; set; }

        [Keyword(Name = "filters", Index = true)]
        public List<string> Filters { get; set; }

        [Keyword(Name = "filterIds", Index = true)]
        public List<string> FilterIds { get; set; }

        [Keyword(Name = "websiteFilters", Index = true)]
        public List<string> WebsiteFilters { get; set; }

        [Keyword(Name = "languageCode", Index = true)]
        public List<string> LanguageCode { get; set; }

        [Keyword(Name = "largeImagePath", Index = false)]
        public List<string> LargeImagePath { get; set; }

        /// <summary>
        /// Manufacturer item numbers repeat the ERP number pattern: a lowercase text field, a
        /// variant without special characters, and two ngram variants with a lowercase search
        /// analyzer.
        /// </summary>
        [Text(Name = "manufacturerItem", Index = true, Analyzer = "CustomAnalyzers.LowercaseAnalyzer")]
        public List<string> ManufacturerItem { get; set; }

        [Text(Name = "manufacturerItemWithoutSpecialCharacters", Index = true,
            Analyzer = "CustomAnalyzers.LowercaseAnalyzer")]
        public List<string> ManufacturerItemWithoutSpecialCharacters { get; set; }

        [Text(Name = "manufacturerItemNgram", Index = true, Analyzer = "CustomAnalyzers.NgramAnalyzer",
            SearchAnalyzer = "CustomAnalyzers.LowercaseAnalyzer")]
        public List<string> ManufacturerItemNgram { get; set; }

        [Text(Name = "manufacturerItemNgramWithoutSpecialCharacters", Index = true,
            Analyzer = "CustomAnalyzers.NgramAnalyzer", SearchAnalyzer = "CustomAnalyzers.LowercaseAnalyzer")]
        public List<string> ManufacturerItemNgramWithoutSpecialCharacters { get; set; }

        [Keyword(Name = "mediumImagePath", Index = false)]
        public List<string> MediumImagePath { get; set; }

        [Date(Name = "modifiedOn", Index = false)]
        public List<DateTime?> ModifiedOn { get; set; }

        /// <summary>
        /// The name is stored as indexed text. The nameSort keyword below holds a separate list
        /// that the interface's NameSort reads.
        /// </summary>
        [Text(Name = "name", Index = true)]
        public List<string> Name { get; set; }

        [Keyword(Name = "nameSort", Index = true)]
        public List<string> NameSort { get; set; }

        [Number(Name = "price", Index = true)]
        public List<decimal> Price { get; set; }

        /// <summary>
        /// Declared with the Keyword attribute even though its elements are nullable integers. The
        /// interface view returns the first element as int?.
        /// </summary>
        [Keyword(Name = "priceFacet", Index = true)]
        public List<int?> PriceFacet { get; set; }

        /// <summary>
        /// Product identifiers are keyword fields holding Guid values. The interface maps a missing
        /// one to Guid.Empty.
        /// </summary>
        [Keyword(Name = "productId", Index = true)]
        public List<Guid> ProductId { get; set; }

        [Keyword(Name = "productUrlSegment", Index = false)]
        public List<string> ProductUrlSegment { get; set; }

        [Keyword(Name = "restrictionGroups", Index = true)]
        public List<string> RestrictionGroups { get; set; }

        [Keyword(Name = "defaultVisibility", Index = true)]
        public List<string> DefaultVisibility { get; set; }

        [Text(Name = "searchLookup", Index = true)]
        public List<string> SearchLookup { get; set; }

        /// <summary>
        /// Shipping weight is a number with Index = false, unlike the price fields above, which are
        /// indexed.
        /// </summary>
        [Number(Name = "shippingWeight", Index = false)]
        public List<decimal> ShippingWeight { get; set; }

        [Text(Name = "shortDescription", Index = true)]
        public List<string> ShortDescription { get; set; }

        [Keyword(Name = "shortDescriptionSort", Index = true)]
        public List<string> ShortDescriptionSort { get; set; }

        [Keyword(Name = "smallImagePath", Index = false)]
        public List<string> SmallImagePath { get; set; }

        /// <summary>
        /// Indexed number. Its first element feeds the interface's SortOrder, with 0 when absent.
        /// </summary>
        [Number(Name = "sortOrder", Index = true)]
        public List<int> SortOrder { get; set; }

        [Text(Name = "specifications", Index = true, StripHtml = true)]
        public List<string> Specifications { get; set; }

        [Text(Name = "spellingCorrection", Index = true, Analyzer = "CustomAnalyzers.LowercaseAnalyzer")]
        public List<string> SpellingCorrection { get; set; }

        /// <summary>
        /// Declared as text. The interface exposes the whole list rather than a first element.
        /// </summary>
        [Text(Name = "styledChildren", Index = true)]
        public List<string> StyledChildren { get; set; }

        [Keyword(Name = "unitOfMeasure", Index = false)]
        public List<string> UnitOfMeasure { get; set; }

        [Text(Name = "productCode", Index = true)]
        public List<string> ProductCode { get; set; }

        [Text(Name = "erpDescription", Index = true)]
        public List<string> ErpDescription { get; set; }

        [Text(Name = "metaDescription", Index = true)]
        public List<string> MetaDescription { get; set; }

        [Text(Name = "metaKeywords", Index = true)]
        public List<string> MetaKeywords { get; set; }

        [Text(Name = "pageTitle", Index = true)]
        public List<string> PageTitle { get; set; }

        [Text(Name = "modelNumber", Index = true)]
        public List<string> ModelNumber { get; set; }

        [Text(Name = "sku", Index = true)]
        public List<string> Sku { get; set; }

        [Text(Name = "upcCode", Index = true)]
        public List<string> UpcCode { get; set; }

        [Text(Name = "unspsc", Index = true)]
        public List<string> Unspsc { get; set; }

        [Text(Name = "packDescription", Index = true)]
        public List<string> PackDescription { get; set; }

        [Text(Name = "unitOfMeasureDescription", Index = true)]
        public List<string> UnitOfMeasureDescription { get; set; }

        [Boolean(Name = "isStocked", Index = true)]
        public List<bool> IsStocked { get; set; }

        [Boolean(Name = "isStockedAtWarehouseLevel", Index = true)]
        public List<bool> IsStockedAtWarehouseLevel { get; set; }

        [Text(Name = "vendor", Index = true)]
        public List<string> Vendor { get; set; }

        [Text(Name = "brandName", Index = true)]
        public List<string> BrandName { get; set; }

        [Keyword(Name = "brandNameSort", Index = true)]
        public List<string> BrandNameSort { get; set; }

        [Keyword(Name = "brandNameFirstCharacter", Index = true)]
        public List<string> BrandNameFirstCharacter { get; set; }

        [Keyword(Name = "brandFacet", Index = true)]
        public List<string> BrandFacet { get; set; }

        [Keyword(Name = "productLineFacet", Index = true)]
        public List<string> ProductLineFacet { get; set; }

        [Keyword(Name = "brandProductLineFacet", Index = true)]
        public List<string> BrandProductLineFacet { get; set; }

        /// <summary>
        /// Nullable Guid elements, so a stored null brand identifier survives into the interface
        /// view as null.
        /// </summary>
        [Keyword(Name = "brandId", Index = true)]
        public List<Guid?> BrandId { get; set; }

        [Keyword(Name = "brandUrlSegment", Index = false)]
        public List<string> BrandUrlSegment { get; set; }

        [Number(Name = "brandSearchBoost", Index = false)]
        public List<decimal> BrandSearchBoost { get; set; }

        /// <summary>
        /// Brand and product line flags below use List&lt;bool?&gt;, keeping null distinct from
        /// false in the interface views.
        /// </summary>
        [Boolean(Name = "brandIsSponsored", Index = true)]
        public List<bool?> BrandIsSponsored { get; set; }

        [Keyword(Name = "brandManufacturer", Index = true)]
        public List<string> BrandManufacturer { get; set; }

        [Number(Name = "brandSortOrder", Index = true)]
        public List<int> BrandSortOrder { get; set; }

        [Keyword(Name = "productLineId", Index = true)]
        public List<Guid?> ProductLineId { get; set; }

        [Text(Name = "productLineName", Index = true)]
        public List<string> ProductLineName { get; set; }

        [Keyword(Name = "productLineUrlSegment", Index = false)]
        public List<string> ProductLineUrlSegment { get; set; }

        [Number(Name = "productLineSearchBoost", Index = false)]
        public List<decimal> ProductLineSearchBoost { get; set; }

        [Boolean(Name = "productLineIsFeatured", Index = true)]
        public List<bool?> ProductLineIsFeatured { get; set; }

        [Boolean(Name = "productLineIsSponsored", Index = true)]
        public List<bool?> ProductLineIsSponsored { get; set; }

        [Text(Name = "documentNames", Index = true)]
        public List<string> DocumentNames { get; set; }

        /// <summary>
        /// Keyword field of Guid values. The interface returns Guid.Empty when none is stored.
        /// </summary>
        [Keyword(Name = "version", Index = true)]
        public List<Guid> Version { get; set; }

        /// <summary>
        /// This is mainly for multisite only,
        /// </summary>
        [Keyword(Name = "websites", Index = true)]
        public List<string> Websites { get; set; }

        /// <summary>
        /// This is for the personas of the returned products
        /// </summary>
        [Keyword(Name = "personas", Index = true)]
        public List<string> Personas { get; set; }

        /// <summary>
        /// This is for the returned products that are frequently purchased by the given customer
        /// </summary>
        [Keyword(Name = "customersFrequentlyPurchased", Index = true)]
        public List<string> CustomersFrequentlyPurchased { get; set; }

        /// <summary>
        /// This is for the returned products that are less frequently purchased by the given customer
        /// </summary>
        [Keyword(Name = "customersLessFrequentlyPurchased", Index = true)]
        public List<string> CustomersLessFrequentlyPurchased { get; set; }

        /// <summary>
        /// From here to the end of the region most fields are stored with Index = false. Exceptions
        /// include the discontinued, quote-required and logo-exists flags and the stocked
        /// warehouses text.
        /// </summary>
        [Keyword(Name = "styleClassId", Index = false)]
        public List<Guid?> StyleClassId { get; set; }

        [Keyword(Name = "configurationType", Index = false)]
        public List<string> ConfigurationType { get; set; }

        [Boolean(Name = "trackInventory", Index = false)]
        public List<bool> TrackInventory { get; set; }

        [Boolean(Name = "isDiscontinued", Index = true)]
        public List<bool> IsDiscontinued { get; set; }

        [Boolean(Name = "isQuoteRequired", Index = true)]
        public List<bool> IsQuoteRequired { get; set; }

        [Number(Name = "minimumOrderQty", Index = false)]
        public List<int> MinimumOrderQty { get; set; }

        /// <summary>
        /// The logo paths and alt text are unindexed keywords. Only brandLogoSmallImagePathExists
        /// is indexed and exposed through the interface.
        /// </summary>
        [Keyword(Name = "brandLogoSmallImagePath", Index = false)]
        public List<string> BrandLogoSmallImagePath { get; set; }

        [Keyword(Name = "brandLogoLargeImagePath", Index = false)]
        public List<string> BrandLogoLargeImagePath { get; set; }

        [Keyword(Name = "brandLogoAltText", Index = false)]
        public List<string> BrandLogoAltText { get; set; }

        [Boolean(Name = "brandLogoSmallImagePathExists", Index = true)]
        public List<bool> BrandLogoSmallImagePathExists { get; set; }

        [Keyword(Name = "unitOfMeasureDisplay", Index = false)]
        public List<string> UnitOfMeasureDisplay { get; set; }

        [Keyword(Name = "salePriceLabel", Index = false)]
        public List<string> SalePriceLabel { get; set; }

        /// <summary>
        /// Declared with the Keyword attribute while holding booleans, unlike the
        /// Boolean-attributed flags. Its interface view still reads false when missing.
        /// </summary>
        [Keyword(Name = "cantBuy", Index = false)]
        public List<bool> CantBuy { get; set; }

        [Keyword(Name = "allowZeroPricing", Index = false)]
        public List<bool> AllowZeroPricing { get; set; }

        /// <summary>
        /// Stocked warehouses are indexed as text, separate from the two IsStocked flags.
        /// </summary>
        [Text(Name = "stockedWarehouses", Index = true)]
        public List<string> StockedWarehouses { get; set; }

        #endregion Keyword

        /// <summary>
        /// Starts as a one-element list holding "product", so a newly built instance carries that
        /// type value without the caller setting it.
        /// </summary>
        [Keyword(Name = "type", Index = true)]
        public List<string> Type { get; set; } = new List<string> { "product" };

        /// <summary>
        /// This list and the next start empty rather than null, unlike the other list properties,
        /// which stay null until assigned.
        /// </summary>
        [Text(Name = "imageAltText", Index = true)]
        public List<string> ImageAltText { get; set; } = new List<string>();

        [Keyword(Name = "productUnitOfMeasures", Index = false)]
        public List<string> ProductUnitOfMeasures { get; set; } = new List<string>();

        /// <summary>
        /// On deserialization, Newtonsoft.Json puts any JSON property that matches no member into
        /// this dictionary. It writes those entries back as top-level properties on serialization,
        /// so unknown fields survive a round trip.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object> ExtensionProperties { get; set; } = new Dictionary<string, object>();
    }
}
