/*
 * Describes how a product is stored in Elasticsearch through the NEST client, and allows copying
 * one product into another. The NEST attributes on each property give the field name in the index
 * and whether that field is indexed. They also choose the field type: text, keyword, number, date,
 * boolean or nested. Some text fields name an index analyzer and a separate search analyzer. The
 * copy constructor copies every public property by reflection, using a list of properties cached
 * in a static field. The explicit ISearchProductObject.ChildProducts returns the nested child list
 * as interface-typed items, and returns null when ChildProducts is null. CustomProperties and
 * Attributes carry no mapping attribute.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Product;

    using Nest;

    /// <summary>
    /// Document type that contains properties and methods specific to the Elasticsearch engine.
    /// </summary>
    [ElasticsearchType(RelationName = "product")]
    public class ElasticsearchProduct : ISearchProductObject, ISearchObject
    {
        /// <summary>
        /// Holds every public property of ElasticsearchProduct, as returned by reflection. It is
        /// filled on the first copy construction and then reused by later copies, so the reflection
        /// cost is paid only once per process. A parameterless construction never reads or fills
        /// it. The list is taken from the type as it stands. A new public property with both a
        /// getter and a setter is therefore copied with no other change. A new public property with
        /// a getter but no setter would make the SetValue call in the copy loop throw an
        /// ArgumentException. The explicit interface ChildProducts is not public, so reflection
        /// does not return it, and the copy never tries to set it.
        /// </summary>
        private static PropertyInfo[] properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="ElasticsearchProduct"/> class.
        /// </summary>
        public ElasticsearchProduct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElasticsearchProduct"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <exception cref="System.ArgumentNullException">source</exception>
        public ElasticsearchProduct(ElasticsearchProduct source)
        {
            // The null check runs before any reflection or assignment. A null source therefore
            // fails at once, with no half-copied object and no change to the cached property list.
            if (source == null)
            {
                // Names the parameter "source", so the caller sees which argument was missing.
                throw new ArgumentNullException("source");
            }

            // Lazily fills the shared cache. Only the first copy construction in a process pays
            // for GetProperties, and every later copy reuses the same array.
            if (properties == null)
            {
                // GetProperties with no binding flags returns the public properties declared on
                // this type. These are the same properties that NEST maps through their
                // attributes, together with CustomProperties and Attributes.
                properties = typeof(ElasticsearchProduct).GetProperties();
            }

            // Walks the cached properties in the order reflection returned them. No property's
            // value depends on another, so the order does not change the result. Field
            // initializers such as ImageAltText = new List<string>() have already run before this
            // loop. The loop then overwrites them with the source's values. So if the source holds
            // null in ImageAltText, ProductUnitOfMeasures, CustomProperties or Attributes, the
            // copy holds null there too and does not keep the empty default.
            foreach (var property in properties)
            {
                // Each value is read from the source and assigned as is. Value-type properties
                // such as prices, Guids, bools and nullable dates end up as independent values.
                // Reference-type properties such as the lists, the dictionaries and ChildProducts
                // are shared: the copy points at the same collection instances as the source.
                // Adding to Categories on the copy is therefore visible through the source as
                // well. Code that needs separate collections must create new ones after
                // construction.
                property.SetValue(this, property.GetValue(source));
            }
        }

        /// <inheritdoc />
        [Text(Name = "imageAltText", Index = true)]
        public List<string> ImageAltText { get; set; } = new List<string>();

        /// <inheritdoc />
        [Keyword(Name = "productUnitOfMeasures", Index = false)]
        public List<string> ProductUnitOfMeasures { get; set; } = new List<string>();

        /// <inheritdoc />
        [Number(Name = "basicListPrice", Index = true)]
        public decimal BasicListPrice { get; set; }

        /// <inheritdoc />
        [Date(Name = "basicSaleEndDate", Index = false)]
        public DateTime? BasicSaleEndDate { get; set; }

        /// <inheritdoc />
        [Number(Name = "basicSalePrice", Index = true)]
        public decimal BasicSalePrice { get; set; }

        /// <inheritdoc />
        [Date(Name = "basicSaleStartDate", Index = false)]
        public DateTime? BasicSaleStartDate { get; set; }

        /// <inheritdoc />
        [Number(Name = "boost", Index = true)]
        public float Boost { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "categories", Index = true)]
        public List<string> Categories { get; set; }

        /// <inheritdoc />
        [Text(Name = "categoryNames", Index = true)]
        public List<string> CategoryNames { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "categoryTree", Index = true)]
        public List<string> CategoryTree { get; set; }

        /// <inheritdoc />
        [Text(Name = "content", Index = true)]
        public string Content { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "customerNames", Index = true)]
        public List<string> CustomerNames { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "customerNamesDisplay", Index = false)]
        public List<string> CustomerNamesDisplay { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "customerUnitOfMeasures", Index = false)]
        public List<string> CustomerUnitOfMeasures { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "customers", Index = true)]
        public List<string> Customers { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "id", Index = false)]
        public string Id { get; set; }

        /// <inheritdoc />
        [Boolean(Name = "isSponsored", Index = true)]
        public bool IsSponsored { get; set; }

        /// <inheritdoc />
        [Text(Name = "erpNumber", Index = true, Analyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ErpNumber { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "erpNumberSort", Index = true)]
        public string ErpNumberSort { get; set; }

        /// <inheritdoc />
        [Text(Name = "erpNumberWithoutSpecialCharacters", Index = true, Analyzer = "braretiaLowercaseAnalyzer")]
        public string ErpNumberWithoutSpecialCharacters { get; set; }

        /// <inheritdoc />
        [Text(Name = "erpNumberNgram", Index = true, Analyzer = "BraretiaNgramAnalyzer", SearchAnalyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ErpNumberNgram { get; set; }

        /// <inheritdoc />
        [Text(Name = "erpNumberNgramWithoutSpecialCharacters", Index = true, Analyzer = "BraretiaNgramAnalyzer", SearchAnalyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ErpNumberNgramWithoutSpecialCharacters { get; set; }

        /// <inheritdoc />
        [Text(Name = "filterNames", Index = true)]
        public List<string> FilterNames { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "filters", Index = true)]
        public List<string> Filters { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "websiteFilters", Index = true)]
        public List<string> WebsiteFilters { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "attributeFilters", Index = true)]
        public List<string> AttributeFilters { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "websiteAttributeFilters", Index = true)]
        public List<string> WebsiteAttributeFilters { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "languageCode", Index = true)]
        public string LanguageCode { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "largeImagePath", Index = false)]
        public string LargeImagePath { get; set; }

        /// <inheritdoc />
        [Text(Name = "manufacturerItem", Index = true, Analyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ManufacturerItem { get; set; }

        /// <inheritdoc />
        [Text(Name = "manufacturerItemWithoutSpecialCharacters", Index = true, Analyzer = "braretiaLowercaseAnalyzer")]
        public string ManufacturerItemWithoutSpecialCharacters { get; set; }

        /// <inheritdoc />
        [Text(Name = "manufacturerItemNgram", Index = true, Analyzer = "BraretiaNgramAnalyzer", SearchAnalyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ManufacturerItemNgram { get; set; }

        /// <inheritdoc />
        [Text(Name = "manufacturerItemNgramWithoutSpecialCharacters", Index = true, Analyzer = "BraretiaNgramAnalyzer", SearchAnalyzer = "braretiaStandardLowercaseAnalyzer")]
        public string ManufacturerItemNgramWithoutSpecialCharacters { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "mediumImagePath", Index = false)]
        public string MediumImagePath { get; set; }

        /// <inheritdoc />
        [Date(Name = "modifiedOn", Index = false)]
        public DateTime? ModifiedOn { get; set; }

        /// <inheritdoc />
        [Text(Name = "name", Index = true)]
        public string Name { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "nameSort", Index = true)]
        public string NameSort { get; set; }

        /// <inheritdoc />
        [Number(Name = "price", Index = true)]
        public decimal Price { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "priceFacet", Index = true)]
        public int? PriceFacet { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "productId", Index = true)]
        public Guid ProductId { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "productUrlSegment", Index = true)]
        public string ProductUrlSegment { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "restrictionGroups", Index = true)]
        public List<string> RestrictionGroups { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "defaultVisibility", Index = true)]
        public string DefaultVisibility { get; set; }

        /// <inheritdoc />
        [Text(Name = "searchLookup", Index = true)]
        public string SearchLookup { get; set; }

        /// <inheritdoc />
        [Number(Name = "shippingWeight", Index = false)]
        public decimal ShippingWeight { get; set; }

        /// <inheritdoc />
        [Text(Name = "shortDescription", Index = true)]
        public string ShortDescription { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "shortDescriptionSort", Index = true)]
        public string ShortDescriptionSort { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "smallImagePath", Index = false)]
        public string SmallImagePath { get; set; }

        /// <inheritdoc />
        [Number(Name = "sortOrder", Index = true)]
        public int SortOrder { get; set; }

        /// <inheritdoc />
        [Text(Name = "specifications", Index = true)]
        public string Specifications { get; set; }

        /// <inheritdoc />
        [Text(Name = "spellingCorrection", Index = true, Analyzer = "braretiaLowercaseAnalyzer")]
        public string SpellingCorrection { get; set; }

        /// <inheritdoc />
        [Text(Name = "styledChildren", Index = true)]
        public List<string> StyledChildren { get; set; }

        /// <inheritdoc />
        [Nested(Name = "childProducts")]
        public List<ElasticsearchChildProduct> ChildProducts { get; set; }

        /// <inheritdoc />
        List<ISearchChildProductObject> ISearchProductObject.ChildProducts => ChildProducts?.Select(o => (ISearchChildProductObject)o).ToList();

        /// <inheritdoc />
        [Keyword(Name = "unitOfMeasure", Index = false)]
        public string UnitOfMeasure { get; set; }

        /// <inheritdoc />
        [Text(Name = "productCode", Index = true)]
        public string ProductCode { get; set; }

        /// <inheritdoc />
        [Text(Name = "erpDescription", Index = true)]
        public string ErpDescription { get; set; }

        /// <inheritdoc />
        [Text(Name = "metaDescription", Index = true)]
        public string MetaDescription { get; set; }

        /// <inheritdoc />
        [Text(Name = "metaKeywords", Index = true)]
        public string MetaKeywords { get; set; }

        /// <inheritdoc />
        [Text(Name = "pageTitle", Index = true)]
        public string PageTitle { get; set; }

        /// <inheritdoc />
        [Text(Name = "modelNumber", Index = true)]
        public string ModelNumber { get; set; }

        /// <inheritdoc />
        [Text(Name = "sku", Index = true)]
        public string Sku { get; set; }

        /// <inheritdoc />
        [Text(Name = "upcCode", Index = true)]
        public string UpcCode { get; set; }

        /// <inheritdoc />
        [Text(Name = "unspsc", Index = true)]
        public string Unspsc { get; set; }

        /// <inheritdoc />
        [Text(Name = "packDescription", Index = true)]
        public string PackDescription { get; set; }

        /// <inheritdoc />
        [Text(Name = "unitOfMeasureDescription", Index = true)]
        public string UnitOfMeasureDescription { get; set; }

        /// <inheritdoc />
        [Text(Name = "isStocked", Index = true)]
        public bool IsStocked { get; set; }

        /// <inheritdoc />
        [Text(Name = "isStockedAtWarehouseLevel", Index = true)]
        public bool IsStockedAtWarehouseLevel { get; set; }

        /// <inheritdoc />
        [Text(Name = "vendor", Index = true)]
        public string Vendor { get; set; }

        /// <inheritdoc />
        [Text(Name = "brandName", Index = true)]
        public string BrandName { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandNameSort", Index = true)]
        public string BrandNameSort { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandNameFirstCharacter", Index = true)]
        public string BrandNameFirstCharacter { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandFacet", Index = true)]
        public string BrandFacet { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "productLineFacet", Index = true)]
        public string ProductLineFacet { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandProductLineFacet", Index = true)]
        public string BrandProductLineFacet { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandId", Index = true)]
        public Guid? BrandId { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandUrlSegment", Index = false)]
        public string BrandUrlSegment { get; set; }

        /// <inheritdoc />
        [Number(Name = "brandSearchBoost", Index = false)]
        public decimal BrandSearchBoost { get; set; }

        /// <inheritdoc />
        [Boolean(Name = "brandIsSponsored", Index = true)]
        public bool? BrandIsSponsored { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandManufacturer", Index = true)]
        public string BrandManufacturer { get; set; }

        /// <inheritdoc />
        [Number(Name = "brandSortOrder", Index = true)]
        public int BrandSortOrder { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "productLineId", Index = true)]
        public Guid? ProductLineId { get; set; }

        /// <inheritdoc />
        [Text(Name = "productLineName", Index = true)]
        public string ProductLineName { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "productLineUrlSegment", Index = false)]
        public string ProductLineUrlSegment { get; set; }

        /// <inheritdoc />
        [Number(Name = "productLineSearchBoost", Index = false)]
        public decimal ProductLineSearchBoost { get; set; }

        /// <inheritdoc />
        [Boolean(Name = "productLineIsFeatured", Index = true)]
        public bool? ProductLineIsFeatured { get; set; }

        /// <inheritdoc />
        [Boolean(Name = "productLineIsSponsored", Index = true)]
        public bool? ProductLineIsSponsored { get; set; }

        /// <inheritdoc />
        [Text(Name = "documentNames", Index = true)]
        public List<string> DocumentNames { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "version", Index = true)]
        public Guid Version { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "websites", Index = true)]
        public List<string> Websites { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "personas", Index = true)]
        public List<string> Personas { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "customersFrequentlyPurchased", Index = true)]
        public List<string> CustomersFrequentlyPurchased { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "customersLessFrequentlyPurchased", Index = true)]
        public List<string> CustomersLessFrequentlyPurchased { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "styleClassId", Index = false)]
        public Guid? StyleClassId { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "configurationType", Index = false)]
        public string ConfigurationType { get; set; }

        /// <inheritdoc />
        [Boolean(Name = "trackInventory", Index = false)]
        public bool TrackInventory { get; set; }

        /// <inheritdoc />
        [Boolean(Name = "isDiscontinued", Index = true)]
        public bool IsDiscontinued { get; set; }

        /// <inheritdoc />
        [Boolean(Name = "isQuoteRequired", Index = true)]
        public bool IsQuoteRequired { get; set; }

        /// <inheritdoc />
        [Number(Name = "minimumOrderQty", Index = false)]
        public int MinimumOrderQty { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandLogoSmallImagePath", Index = false)]
        public string BrandLogoSmallImagePath { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandLogoLargeImagePath", Index = false)]
        public string BrandLogoLargeImagePath { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "brandLogoAltText", Index = false)]
        public string BrandLogoAltText { get; set; }

        /// <inheritdoc />
        [Boolean(Name = "brandLogoSmallImagePathExists", Index = true)]
        public bool BrandLogoSmallImagePathExists { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "unitOfMeasureDisplay", Index = false)]
        public string UnitOfMeasureDisplay { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "salePriceLabel", Index = false)]
        public string SalePriceLabel { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "cantBuy", Index = false)]
        public bool CantBuy { get; set; }

        /// <inheritdoc />
        [Keyword(Name = "allowZeroPricing", Index = false)]
        public bool AllowZeroPricing { get; set; }

        /// <inheritdoc />
        [Text(Name = "stockedWarehouses", Index = true)]
        public List<string> StockedWarehouses { get; set; }

        /// <inheritdoc />
        public Dictionary<string, string> CustomProperties { get; set; } = new Dictionary<string, string>();

        /// <inheritdoc />
        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();
    }
}
