/*
 * Defines the shape and Elasticsearch mapping of a product document, and ToProductSearchResultDto
 * reads from the same class. Each property has a NEST attribute that sets its field name, its
 * field kind (text, keyword, number, date, boolean or nested) and whether it is indexed. Text
 * fields are analysed for full-text matching, some with named index and search analyzers. Keyword
 * fields serve exact filters, facets and sorting. Fields with Index = false stay in the stored
 * source for display but cannot be queried. Some values are stored in several forms, such as the
 * ERP and manufacturer item numbers under different analyzers and the sort copies of names, so one
 * value can be matched and ordered in different ways. ElasticsearchChildProduct holds per-child
 * visibility and filter data nested inside a product, and the copy constructor duplicates a
 * product property by property.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product
{
#pragma warning disable SA1201 // Elements must appear in the correct order
    using System;
    using System.Collections.Generic;
    using Nest;

    /// <summary>
    /// Child entry stored under a product's childProducts nested field. It carries its own
    /// restriction groups, default visibility and attribute filters, so a query can test them per
    /// child.
    /// </summary>
    public class ElasticsearchChildProduct
    {
        /// <summary>
        /// The child id is kept for retrieval only; with Index = false it cannot be searched or
        /// filtered on.
        /// </summary>
        [Keyword(Name = "id", Index = false)]
        public string Id { get; set; }

        /// <summary>
        /// These keyword fields share names with the product-level ones, but because they sit
        /// inside a nested field they are reached through a nested query on the childProducts path.
        /// </summary>
        [Keyword(Name = "restrictionGroups", Index = true)]
        public List<string> RestrictionGroups { get; set; }

        [Keyword(Name = "defaultVisibility", Index = true)]
        public string DefaultVisibility { get; set; }

        [Keyword(Name = "attributeFilters", Index = true)]
        public List<string> AttributeFilters { get; set; }

        [Keyword(Name = "websiteAttributeFilters", Index = true)]
        public List<string> WebsiteAttributeFilters { get; set; }
    }


    /// <summary>
    /// The mapping type name is product. Only the two lists and two dictionaries with initialisers
    /// start empty. Every other list property is null until set, so code reading them must allow
    /// for null.
    /// </summary>
    [ElasticsearchType(Name = "product")]
    public class ElasticsearchProduct
    {
        /// <summary>
        /// Public properties of ElasticsearchProduct, looked up on the first copy and reused for
        /// every later copy.
        /// </summary>
        private static System.Reflection.PropertyInfo[] properties;

        /// <summary>
        /// Constructor
        /// </summary>
        public ElasticsearchProduct()
        {
        }

        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="source"></param>
        public ElasticsearchProduct(ElasticsearchProduct source)
        {
            // A null source throws before any property is read.
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (properties == null)
            {
                // Type.GetProperties returns the public properties, so every public property added
                // to this class is copied and must have a public setter, or SetValue throws.
                properties = typeof(ElasticsearchProduct).GetProperties();
            }

            foreach (var property in properties)
            {
                // Values are copied as they are. Lists, dictionaries and ChildProducts are
                // references, so the copy and the source share the same collection instances, and
                // a change to a list through one shows in the other. The empty collections from
                // the initialisers are overwritten here.
                property.SetValue(this, property.GetValue(source));
            }
        }

        /// <summary>
        /// ToProductSearchResultDto uses only the first alt text entry, falling back to an empty
        /// string when the list is null or empty.
        /// </summary>
        [Text(Name = "imageAltText", Index = true)]
        public List<string> ImageAltText { get; set; } = new List<string>();

        /// <summary>
        /// Not indexed; each entry is passed to the SearchUnitOfMeasureDto constructor when a
        /// search result is built.
        /// </summary>
        [Keyword(Name = "productUnitOfMeasures", Index = false)]
        public List<string> ProductUnitOfMeasures { get; set; } = new List<string>();

        public Dictionary<string, string> CustomProperties { get; set; } = new Dictionary<string, string>();

        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Numeric fields can be range-queried and sorted; BasicListPrice and BasicSalePrice are
        /// passed straight to the search result.
        /// </summary>
        [Number(Name = "basicListPrice", Index = true)]
        public decimal BasicListPrice { get; set; }

        /// <summary>
        /// Sale dates are stored but not indexed, so they cannot drive date range filters; they are
        /// only copied to the search result.
        /// </summary>
        [Date(Name = "basicSaleEndDate", Index = false)]
        public DateTime? BasicSaleEndDate { get; set; }

        [Number(Name = "basicSalePrice", Index = true)]
        public decimal BasicSalePrice { get; set; }

        [Date(Name = "basicSaleStartDate", Index = false)]
        public DateTime? BasicSaleStartDate { get; set; }

        [Number(Name = "boost", Index = true)]
        public float Boost { get; set; }

        /// <summary>
        /// Each entry must begin with a 36-character Guid string, because ToProductSearchResultDto
        /// parses that prefix into CategoryIds.
        /// </summary>
        [Keyword(Name = "categories", Index = true)]
        public List<string> Categories { get; set; }

        [Text(Name = "categoryNames", Index = true)]
        public List<string> CategoryNames { get; set; }

        [Keyword(Name = "categoryTree", Index = true)]
        public List<string> CategoryTree { get; set; }

        [Text(Name = "content", Index = true)]
        public string Content { get; set; }

        [Keyword(Name = "customerNames", Index = true)]
        public List<string> CustomerNames { get; set; }

        /// <summary>
        /// customerNames is indexed for filtering, while customerNamesDisplay and
        /// customerUnitOfMeasures are stored only. Entries in these two start with a bill-to id,
        /// and ToProductSearchResultDto takes the text after their first 36 characters as the
        /// value.
        /// </summary>
        [Keyword(Name = "customerNamesDisplay", Index = false)]
        public List<string> CustomerNamesDisplay { get; set; }

        [Keyword(Name = "customerUnitOfMeasures", Index = false)]
        public List<string> CustomerUnitOfMeasures { get; set; }

        [Keyword(Name = "customers", Index = true)]
        public List<string> Customers { get; set; }

        [Keyword(Name = "id", Index = false)]
        public string Id { get; set; }

        /// <summary>
        /// The search result's IsSponsored is not taken from this stored flag;
        /// ToProductSearchResultDto uses its own argument instead.
        /// </summary>
        [Boolean(Name = "isSponsored", Index = true)]
        public bool IsSponsored { get; set; }

        /// <summary>
        /// The ERP number is stored in five forms: text under braretiaStandardLowercaseAnalyzer, a
        /// keyword copy for sorting, text under braretiaLowercaseAnalyzer, and two ngram text
        /// fields. Every analyzer named here must be defined in the index settings, or creating the
        /// mapping fails.
        /// </summary>
        [Text(Name = "erpNumber", Index = true, Analyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ErpNumber { get; set; }

        [Keyword(Name = "erpNumberSort", Index = true)]
        public string ErpNumberSort { get; set; }

        [Text(Name = "erpNumberWithoutSpecialCharacters", Index = true, Analyzer = "braretiaLowercaseAnalyzer")]
        public string ErpNumberWithoutSpecialCharacters { get; set; }

        /// <summary>
        /// Analyzer applies when the document is indexed and SearchAnalyzer when query text is
        /// analysed, so query strings go through braretiaStandardLowercaseAnalyzer rather than
        /// BraretiaNgramAnalyzer.
        /// </summary>
        [Text(Name = "erpNumberNgram", Index = true, Analyzer = "BraretiaNgramAnalyzer", SearchAnalyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ErpNumberNgram { get; set; }

        [Text(Name = "erpNumberNgramWithoutSpecialCharacters", Index = true, Analyzer = "BraretiaNgramAnalyzer", SearchAnalyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ErpNumberNgramWithoutSpecialCharacters { get; set; }

        [Text(Name = "filterNames", Index = true)]
        public List<string> FilterNames { get; set; }

        /// <summary>
        /// Filter lists and their website and attribute variants are keyword lists matched exactly;
        /// the two attribute lists also appear on each child product.
        /// </summary>
        [Keyword(Name = "filters", Index = true)]
        public List<string> Filters { get; set; }

        [Keyword(Name = "websiteFilters", Index = true)]
        public List<string> WebsiteFilters { get; set; }

        [Keyword(Name = "attributeFilters", Index = true)]
        public List<string> AttributeFilters { get; set; }

        [Keyword(Name = "websiteAttributeFilters", Index = true)]
        public List<string> WebsiteAttributeFilters { get; set; }

        [Keyword(Name = "languageCode", Index = true)]
        public string LanguageCode { get; set; }

        [Keyword(Name = "largeImagePath", Index = false)]
        public string LargeImagePath { get; set; }

        /// <summary>
        /// The manufacturer item number uses the same four analysed forms as the ERP number,
        /// without a sort copy.
        /// </summary>
        [Text(Name = "manufacturerItem", Index = true, Analyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ManufacturerItem { get; set; }

        [Text(Name = "manufacturerItemWithoutSpecialCharacters", Index = true, Analyzer = "braretiaLowercaseAnalyzer")]
        public string ManufacturerItemWithoutSpecialCharacters { get; set; }

        [Text(Name = "manufacturerItemNgram", Index = true, Analyzer = "BraretiaNgramAnalyzer", SearchAnalyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ManufacturerItemNgram { get; set; }

        [Text(Name = "manufacturerItemNgramWithoutSpecialCharacters", Index = true, Analyzer = "BraretiaNgramAnalyzer", SearchAnalyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ManufacturerItemNgramWithoutSpecialCharacters { get; set; }

        [Keyword(Name = "mediumImagePath", Index = false)]
        public string MediumImagePath { get; set; }

        [Date(Name = "modifiedOn", Index = false)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// name is analysed text for matching, and nameSort holds a keyword copy because analysed
        /// text fields cannot be sorted on directly.
        /// </summary>
        [Text(Name = "name", Index = true)]
        public string Name { get; set; }

        [Keyword(Name = "nameSort", Index = true)]
        public string NameSort { get; set; }

        [Number(Name = "price", Index = true)]
        public decimal Price { get; set; }

        /// <summary>
        /// PriceFacet is an integer stored under a keyword mapping, so it is matched and aggregated
        /// as an exact value.
        /// </summary>
        [Keyword(Name = "priceFacet", Index = true)]
        public int? PriceFacet { get; set; }

        /// <summary>
        /// Guid fields such as productId, brandId and productLineId are mapped as keyword, so they
        /// are matched as exact strings.
        /// </summary>
        [Keyword(Name = "productId", Index = true)]
        public Guid ProductId { get; set; }

        [Keyword(Name = "productUrlSegment", Index = true)]
        public string ProductUrlSegment { get; set; }

        [Keyword(Name = "restrictionGroups", Index = true)]
        public List<string> RestrictionGroups { get; set; }

        [Keyword(Name = "defaultVisibility", Index = true)]
        public string DefaultVisibility { get; set; }

        [Text(Name = "searchLookup", Index = true)]
        public string SearchLookup { get; set; }

        [Number(Name = "shippingWeight", Index = false)]
        public decimal ShippingWeight { get; set; }

        [Text(Name = "shortDescription", Index = true)]
        public string ShortDescription { get; set; }

        [Keyword(Name = "shortDescriptionSort", Index = true)]
        public string ShortDescriptionSort { get; set; }

        [Keyword(Name = "smallImagePath", Index = false)]
        public string SmallImagePath { get; set; }

        [Number(Name = "sortOrder", Index = true)]
        public int SortOrder { get; set; }

        [Text(Name = "specifications", Index = true)]
        public string Specifications { get; set; }

        [Text(Name = "spellingCorrection", Index = true, Analyzer = "braretiaLowercaseAnalyzer")]
        public string SpellingCorrection { get; set; }

        [Text(Name = "styledChildren", Index = true)]
        public List<string> StyledChildren { get; set; }

        /// <summary>
        /// Nested mapping keeps each child's fields together as its own hidden document, so a query
        /// can require one child to meet several conditions at once instead of mixing values from
        /// different children.
        /// </summary>
        [Nested(Name = "childProducts")]
        public List<ElasticsearchChildProduct> ChildProducts { get; set; }

        [Keyword(Name = "unitOfMeasure", Index = false)]
        public string UnitOfMeasure { get; set; }

        [Text(Name = "productCode", Index = true)]
        public string ProductCode { get; set; }

        [Text(Name = "erpDescription", Index = true)]
        public string ErpDescription { get; set; }

        [Text(Name = "metaDescription", Index = true)]
        public string MetaDescription { get; set; }

        [Text(Name = "metaKeywords", Index = true)]
        public string MetaKeywords { get; set; }

        [Text(Name = "pageTitle", Index = true)]
        public string PageTitle { get; set; }

        [Text(Name = "modelNumber", Index = true)]
        public string ModelNumber { get; set; }

        [Text(Name = "sku", Index = true)]
        public string Sku { get; set; }

        [Text(Name = "upcCode", Index = true)]
        public string UpcCode { get; set; }

        [Text(Name = "unspsc", Index = true)]
        public string Unspsc { get; set; }

        [Text(Name = "packDescription", Index = true)]
        public string PackDescription { get; set; }

        [Text(Name = "unitOfMeasureDescription", Index = true)]
        public string UnitOfMeasureDescription { get; set; }

        [Text(Name = "isStocked", Index = true)]
        public bool IsStocked { get; set; }

        [Text(Name = "isStockedAtWarehouseLevel", Index = true)]
        public bool IsStockedAtWarehouseLevel { get; set; }

        [Text(Name = "vendor", Index = true)]
        public string Vendor { get; set; }

        [Text(Name = "brandName", Index = true)]
        public string BrandName { get; set; }

        /// <summary>
        /// Brand and product line values have keyword sort, facet and first-character fields for
        /// exact grouping, while brandName and productLineName are analysed text for search.
        /// </summary>
        [Keyword(Name = "brandNameSort", Index = true)]
        public string BrandNameSort { get; set; }

        [Keyword(Name = "brandNameFirstCharacter", Index = true)]
        public string BrandNameFirstCharacter { get; set; }

        [Keyword(Name = "brandFacet", Index = true)]
        public string BrandFacet { get; set; }

        [Keyword(Name = "productLineFacet", Index = true)]
        public string ProductLineFacet { get; set; }

        [Keyword(Name = "brandProductLineFacet", Index = true)]
        public string BrandProductLineFacet { get; set; }

        [Keyword(Name = "brandId", Index = true)]
        public Guid? BrandId { get; set; }

        [Keyword(Name = "brandUrlSegment", Index = false)]
        public string BrandUrlSegment { get; set; }

        /// <summary>
        /// The brand and product line search boosts are not indexed, so they can only be read from
        /// the stored document.
        /// </summary>
        [Number(Name = "brandSearchBoost", Index = false)]
        public decimal BrandSearchBoost { get; set; }

        [Boolean(Name = "brandIsSponsored", Index = true)]
        public bool? BrandIsSponsored { get; set; }

        [Keyword(Name = "brandManufacturer", Index = true)]
        public string BrandManufacturer { get; set; }

        [Keyword(Name = "productLineId", Index = true)]
        public Guid? ProductLineId { get; set; }

        [Text(Name = "productLineName", Index = true)]
        public string ProductLineName { get; set; }

        [Keyword(Name = "productLineUrlSegment", Index = false)]
        public string ProductLineUrlSegment { get; set; }

        [Number(Name = "productLineSearchBoost", Index = false)]
        public decimal ProductLineSearchBoost { get; set; }

        [Boolean(Name = "productLineIsFeatured", Index = true)]
        public bool? ProductLineIsFeatured { get; set; }

        [Boolean(Name = "productLineIsSponsored", Index = true)]
        public bool? ProductLineIsSponsored { get; set; }

        [Text(Name = "documentNames", Index = true)]
        public List<string> DocumentNames { get; set; }

        [Keyword(Name = "version", Index = true)]
        public Guid Version { get; set; }

        [Keyword(Name = "websites", Index = true)]
        public List<string> Websites { get; set; }

        [Keyword(Name = "personas", Index = true)]
        public List<string> Personas { get; set; }

        /// <summary>
        /// Both purchase lists are indexed keyword lists, so they can be filtered on exactly.
        /// </summary>
        [Keyword(Name = "customersFrequentlyPurchased", Index = true)]
        public List<string> CustomersFrequentlyPurchased { get; set; }

        [Keyword(Name = "customersLessFrequentlyPurchased", Index = true)]
        public List<string> CustomersLessFrequentlyPurchased { get; set; }

        [Keyword(Name = "styleClassId", Index = false)]
        public Guid? StyleClassId { get; set; }

        [Keyword(Name = "configurationType", Index = false)]
        public string ConfigurationType { get; set; }

        /// <summary>
        /// trackInventory is stored but not indexed, while isDiscontinued and isQuoteRequired are
        /// indexed booleans that queries can filter on; all three are copied to the search result.
        /// </summary>
        [Boolean(Name = "trackInventory", Index = false)]
        public bool TrackInventory { get; set; }

        [Boolean(Name = "isDiscontinued", Index = true)]
        public bool IsDiscontinued { get; set; }

        [Boolean(Name = "isQuoteRequired", Index = true)]
        public bool IsQuoteRequired { get; set; }

        [Number(Name = "minimumOrderQty", Index = false)]
        public int MinimumOrderQty { get; set; }

        [Keyword(Name = "brandLogoSmallImagePath", Index = false)]
        public string BrandLogoSmallImagePath { get; set; }

        [Keyword(Name = "brandLogoLargeImagePath", Index = false)]
        public string BrandLogoLargeImagePath { get; set; }

        [Keyword(Name = "brandLogoAltText", Index = false)]
        public string BrandLogoAltText { get; set; }

        [Boolean(Name = "brandLogoSmallImagePathExists", Index = true)]
        public bool BrandLogoSmallImagePathExists { get; set; }

        [Keyword(Name = "unitOfMeasureDisplay", Index = false)]
        public string UnitOfMeasureDisplay { get; set; }

        /// <summary>
        /// SalePriceLabel, CantBuy and AllowZeroPricing are stored only and copied to the search
        /// result as they are.
        /// </summary>
        [Keyword(Name = "salePriceLabel", Index = false)]
        public string SalePriceLabel { get; set; }

        [Keyword(Name = "cantBuy", Index = false)]
        public bool CantBuy { get; set; }

        [Keyword(Name = "allowZeroPricing", Index = false)]
        public bool AllowZeroPricing { get; set; }

        [Text(Name = "stockedWarehouses", Index = true)]
        public List<string> StockedWarehouses { get; set; }
    }
#pragma warning restore SA1201 // Elements must appear in the correct order
}
