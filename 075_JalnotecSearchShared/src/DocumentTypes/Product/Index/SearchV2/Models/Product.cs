/*
 * Loads the product catalogue for search indexing from one multi-result-set SQL batch and turns it
 * into Product objects plus the list of languages. The batch runs on SQL Server through SqlClient,
 * or through DbConnectionFactory otherwise. ReadFromDatabase walks the result sets strictly in
 * order through one DeduperRecord. Languages come first, then lookup sets such as vendors, brands,
 * translations, categories, attributes and purchase history, each built into dictionaries. Last
 * come the product rows, whose constructor reads columns in order and joins them against those
 * dictionaries. Products share a by-id map and a styled-children map that are filled only after
 * every product exists, and the returned array keeps only active top-level products that pass the
 * discontinued and index-status filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime;
using Jalnotec.Core.EntityFramework;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models;

[DebuggerDisplay("{" + nameof(Id) + "} {" + nameof(ERPNumber) + "} {" + nameof(ShortDescription) + "}")]
internal sealed class Product : Model
{
    /// <summary>
    /// Positions into restrictionGroupIdLookup rather than Guids; RestrictionGroups maps them back
    /// to Guids each time it is enumerated.
    /// </summary>
    private readonly int[] restrictionGroupIds;
    /// <summary>
    /// The Lookup array of the RestrictionGroupIdsByProductId passed in, held by reference, so
    /// every product built in one read points at the same array.
    /// </summary>
    private readonly Guid[] restrictionGroupIdLookup;
    /// <summary>
    /// Shared by every product of one read and filled only after all products are constructed, so
    /// StyledChildren gives nothing useful until ReadFromDatabase has grouped the children.
    /// </summary>
    private readonly Dictionary<Product, Product[]> styledChildrenByProduct;
    /// <summary>
    /// Shared map of every product read, including ones later left out of the result, filled after
    /// construction; StyleParent resolves through it.
    /// </summary>
    private readonly Dictionary<Guid, Product> productsById;

    public bool IsDiscontinued { get; }

    public bool TrackInventory { get; }

    public Vendor Vendor { get; }

    public Brand Brand { get; }

    public ProductLine ProductLine { get; }

    public LocalizedString UnitOfMeasure { get; }

    public LocalizedString UnitOfMeasureDescription { get; }

    public DenseString Name { get; }

    public DenseString ERPNumber { get; }

    public LocalizedString ShortDescription { get; }

    public int SortOrder { get; }

    public decimal SearchBoost { get; }

    public DenseString ManufacturerItem { get; }

    public decimal BasicListPrice { get; }

    public decimal BasicSalePrice { get; }

    public DateTimeOffset? BasicSaleStartDate { get; }

    public DateTimeOffset? BasicSaleEndDate { get; }

    public decimal ShippingWeight { get; }

    public DateTimeOffset? ActivateOn { get; }

    public DateTimeOffset? DeactivateOn { get; }

    public DenseString SearchLookup { get; }

    public DenseString DefaultVisibility { get; }

    public LocalizedString UrlSegment { get; }

    public DateTimeOffset ModifiedOn { get; }

    public bool IsSponsored { get; }

    public DenseString ProductCode { get; }

    public DenseString ErpDescription { get; }

    public DenseString MetaDescription { get; }

    public DenseString MetaKeywords { get; }

    public DenseString PageTitle { get; }

    public DenseString ModelNumber { get; }

    public DenseString Sku { get; }

    public DenseString UpcCode { get; }

    public DenseString Unspsc { get; }

    public DenseString PackDescription { get; }

    public bool IsStocked { get; }

    public bool IsStockedAtWarehouseLevel { get; }

    public bool IsQuoteRequired { get; }

    public int MinimumOrderQty { get; }

    public Guid? StyleClassId { get; }

    public DenseString ConfigurationType { get; }

    public decimal Price { get; }

    public int? PriceFacet { get; }

    public Guid ContentManagerId { get; }

    public bool CantBuy { get; }

    public LocalizedString SalePriceLabel { get; }

    public bool IsActive { get; }

    public bool AllowZeroPricing { get; }

    public int IndexStatus { get; }

    public DenseString[] DocumentNames { get; }

    public StyleTraitValue[] StyleTraitValues { get; }

    public ProductUnitOfMeasure[] ProductUnitOfMeasures { get; }

    public CustomerProduct[] CustomerProducts { get; }

    public ProductWarehouse[] ProductWarehouses { get; }

    /// <summary>
    /// Lazily maps each stored index through the shared lookup, so each enumeration repeats the
    /// mapping. Example: stored indexes 0 and 2 yield the Guids at lookup positions 0 and 2.
    /// </summary>
    public IEnumerable<Guid> RestrictionGroups => restrictionGroupIds.Select(x => restrictionGroupIdLookup[x]);

    public CustomProperty[] CustomProperties { get; }

    public DenseDictionary<Language, DenseString> Content { get; }

    public DenseDictionary<Language, DenseString>[] Specifications { get; }

    public ProductImage[] ProductImages { get; }

    public Category[] Categories { get; }

    /// <summary>
    /// Looked up by this product's reference in the shared map on every access, so it reflects
    /// whatever ReadFromDatabase has added by then; only children that pass the filter there are
    /// ever added.
    /// </summary>
    public Product[] StyledChildren => styledChildrenByProduct.GetValueOrEmpty(this);

    public Guid? StyleParentId { get; }

    /// <summary>
    /// Resolved through the shared by-id map on every access rather than stored, so it depends on
    /// that map having been filled after construction.
    /// </summary>
    public Product StyleParent => productsById.GetValueOrDefault(StyleParentId);

    public ProductAttributeValue[] ProductAttributeValues { get; }

    public Dictionary<DenseString, Guid[]> CustomerIdsByCustomerNumber { get; }

    public KeyValuePair<DenseString, int>[] PurchaseHistory { get; }

    /// <summary>
    /// Builds one product from the current row of the product result set. Because the reader runs
    /// with SequentialAccess, the columns are read strictly in the order below, after the ones the
    /// base Model constructor consumes from the same record; adding, removing or moving a read here
    /// needs the same change in both query scripts. The dictionary arguments are the lookups built
    /// earlier in ReadFromDatabase.
    /// </summary>
    private Product(
        DeduperRecord record,
        Dictionary<Guid, Vendor> vendorsById,
        Dictionary<Guid, Brand> brandsById,
        Dictionary<Guid, ProductLine> productLinesById,
        Dictionary<Guid, DenseString[]> documentNamesByProductId,
        Dictionary<Guid, StyleTraitValue[]> styleTraitValuesByProductId,
        Dictionary<Guid, ProductUnitOfMeasure[]> productUnitOfMeasuresByProductId,
        Dictionary<Guid, CustomerProduct[]> customerProductByProductId,
        Dictionary<Guid, ProductWarehouse[]> productWarehousesByProductId,
        RestrictionGroupIdsByProductId restrictionGroupIdsByProductId,
        Dictionary<Guid, CustomProperty[]> customPropertiesByProductId,
        DenseDictionary<Guid, DenseDictionary<Language, DenseString>> contentByContentManagerIdLanguage,
        Dictionary<Guid, Guid[]> specificationContentMangerIdsByProductId,
        Dictionary<Guid, ProductImage[]> productImagesByProductId,
        DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productShortDescriptionTranslationsByProductLanguage,
        DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productUrlSegmentTranslationsByProductLanguage,
        DenseDictionary<Guid, DenseDictionary<Language, DenseString>> productSalePriceLabelTranslationsByProductLanguage,
        DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> unitOfMeasureTranslationByKeywordLanguage,
        Dictionary<Guid, Category[]> categoriesByProductId,
        Dictionary<Guid, ProductAttributeValue[]> productAttributeValuesByProductId,
        Dictionary<Product, Product[]> styledChildrenByProduct,
        Dictionary<DenseString, Guid[]> customerIdsByCustomerNumber,
        Dictionary<Guid, KeyValuePair<DenseString, int>[]> productPurchaseHistoryByProductId,
        Dictionary<Guid, Product> productsById) : base(record)
    {
        // Kept by reference, not copied: ReadFromDatabase fills both maps after every product
        // exists.
        this.styledChildrenByProduct = styledChildrenByProduct;
        this.productsById = productsById;

        IsDiscontinued = record.GetBoolean();
        TrackInventory = record.GetBoolean();
        // The vendor, brand and product line keys are nullable Guids resolved against dictionaries
        // built earlier in the read.
        Vendor = vendorsById.GetValueOrDefault(record.GetNullableGuid());
        Brand = brandsById.GetValueOrDefault(record.GetNullableGuid());
        ProductLine = productLinesById.GetValueOrDefault(record.GetNullableGuid());
        // Unit-of-measure texts use the keyword-keyed translation table and take no owning
        // product, unlike ShortDescription, UrlSegment and SalePriceLabel, which pass this along
        // with product-keyed tables.
        UnitOfMeasure = new LocalizedString(record, unitOfMeasureTranslationByKeywordLanguage);
        UnitOfMeasureDescription = new LocalizedString(record, unitOfMeasureTranslationByKeywordLanguage);
        Name = record.GetDenseString();
        ERPNumber = record.GetDenseString();
        ShortDescription = new LocalizedString(record, productShortDescriptionTranslationsByProductLanguage, this);
        SortOrder = record.GetInt32();
        SearchBoost = record.GetDecimal();
        ManufacturerItem = record.GetDenseString();
        BasicListPrice = record.GetDecimal();
        BasicSalePrice = record.GetDecimal();
        BasicSaleStartDate = record.GetNullableDateTimeOffset();
        BasicSaleEndDate = record.GetNullableDateTimeOffset();
        ShippingWeight = record.GetDecimal();
        ActivateOn = record.GetNullableDateTimeOffset();
        DeactivateOn = record.GetNullableDateTimeOffset();
        SearchLookup = record.GetDenseString();
        DefaultVisibility = record.GetDenseString();
        UrlSegment = new LocalizedString(record, productUrlSegmentTranslationsByProductLanguage, this);
        ModifiedOn = record.GetDateTimeOffset();
        IsSponsored = record.GetBoolean();
        ProductCode = record.GetDenseString();
        ErpDescription = record.GetDenseString();
        MetaDescription = record.GetDenseString();
        MetaKeywords = record.GetDenseString();
        PageTitle = record.GetDenseString();
        ModelNumber = record.GetDenseString();
        Sku = record.GetDenseString();
        UpcCode = record.GetDenseString();
        Unspsc = record.GetDenseString();
        PackDescription = record.GetDenseString();
        IsStocked = record.GetBoolean();
        IsStockedAtWarehouseLevel = record.GetBoolean();
        IsQuoteRequired = record.GetBoolean();
        MinimumOrderQty = record.GetInt32();
        StyleClassId = record.GetNullableGuid();
        // Both style ids are read here, but only StyleParentId takes part in the parent and child
        // wiring and in the final top-level filter.
        StyleParentId = record.GetNullableGuid();
        ConfigurationType = record.GetDenseString();
        // The row's price is scaled by QtyPerBaseUnitOfMeasure of the first unit of measure marked
        // IsDefault for this product, or by 1 when none is default. Example: a row value of 2.50
        // with a default unit whose quantity is 12 gives a Price of 30.00; with no default unit it
        // stays 2.50. This lookup does not touch the record, so the column order is undisturbed.
        Price = record.GetDecimal() * productUnitOfMeasuresByProductId.GetValueOrEmpty(Id)
            .Where(puom => puom.IsDefault)
            .Select(puom => puom.QtyPerBaseUnitOfMeasure)
            .DefaultIfEmpty(1)
            .First();
        PriceFacet = record.GetNullableInt32();
        ContentManagerId = record.GetGuid();
        CantBuy = record.GetBoolean();
        SalePriceLabel = new LocalizedString(record, productSalePriceLabelTranslationsByProductLanguage, this);
        // IsActive and IndexStatus are only stored here; ReadFromDatabase applies them in its
        // final filter.
        IsActive = record.GetBoolean();
        AllowZeroPricing = record.GetBoolean();
        IndexStatus = record.GetInt32();
        // Nothing more is read from the record after this point; the remaining members are joins
        // on Id, each falling back to an empty array or dictionary when the product has no rows.
        DocumentNames = documentNamesByProductId.GetValueOrEmpty(Id);
        StyleTraitValues = styleTraitValuesByProductId.GetValueOrEmpty(Id);
        ProductUnitOfMeasures = productUnitOfMeasuresByProductId.GetValueOrEmpty(Id);
        CustomerProducts = customerProductByProductId.GetValueOrEmpty(Id);
        ProductWarehouses = productWarehousesByProductId.GetValueOrEmpty(Id);
        // Stores only this product's indexes and keeps the shared lookup, so RestrictionGroups can
        // turn them into Guids later.
        restrictionGroupIds = restrictionGroupIdsByProductId.Values.GetValueOrEmpty(Id);
        restrictionGroupIdLookup = restrictionGroupIdsByProductId.Lookup;
        CustomProperties = customPropertiesByProductId.GetValueOrEmpty(Id);
        // Content is keyed by ContentManagerId, not by product id, and is empty when that content
        // manager has no rows with a known language.
        Content = contentByContentManagerIdLanguage.GetValueOrDefault(ContentManagerId) ?? DenseDictionary<Language, DenseString>.Empty;
        // Each linked specification id maps to its content dictionary or to an empty one, so the
        // array keeps one slot per link in link order; a product with no links gets an empty
        // array.
        Specifications = specificationContentMangerIdsByProductId.GetValueOrDefault(Id)?.Select(
                contentManagerId => contentByContentManagerIdLanguage.GetValueOrDefault(contentManagerId) ??
                                    DenseDictionary<Language, DenseString>.Empty).ToArray() ??
                         Array.Empty<DenseDictionary<Language, DenseString>>();
        ProductImages = productImagesByProductId.GetValueOrEmpty(Id);
        Categories = categoriesByProductId.GetValueOrEmpty(Id);
        ProductAttributeValues = productAttributeValuesByProductId.GetValueOrEmpty(Id);
        // The same customer-number map instance is handed to every product.
        CustomerIdsByCustomerNumber = customerIdsByCustomerNumber;
        PurchaseHistory = productPurchaseHistoryByProductId.GetValueOrEmpty(Id);
    }

    /// <summary>
    /// On SQL Server runs the embedded Query.sql batch directly with SqlClient; otherwise hands off
    /// to ReadFromPostgreSql. Both paths end in the overload that takes a DeduperRecord, which
    /// consumes the result sets in the batch's order.
    /// </summary>
    internal static (Product[] Products, Language[] Languages) ReadFromDatabase(
        Logger logger,
        string connectionString,
        int lookbackMonthsForPurchaseHistoryBoosting)
    {
        // IsSqlServer is a static switch on DbConnectionFactory; when it is false, the other
        // provider path runs with the same lookback argument.
        if (!DbConnectionFactory.IsSqlServer)
        {
            return ReadFromPostgreSql(logger, connectionString, lookbackMonthsForPurchaseHistoryBoosting);
        }

        // The manifest name is assembled from nameof pieces into the resource path of Query.sql.
        // GetManifestResourceStream returns null for a missing resource, and constructing the
        // StreamReader then throws.
        using var query = Assembly.GetExecutingAssembly().GetManifestResourceStream(
            $"{nameof(Jalnotec)}.{nameof(Search)}.{nameof(Shared)}.DocumentTypes.{nameof(Product)}.{nameof(Index
                )}.{nameof(SearchV2)}.Query.sql");
        using var reader = new StreamReader(query);
        using var connection = new SqlConnection(connectionString);
        using var command = new SqlCommand(reader.ReadToEnd(), connection);
        // Two hours expressed as 7200 seconds, since CommandTimeout takes whole seconds.
        command.CommandTimeout = (int)TimeSpan.FromHours(2).TotalSeconds;
        // Bound as a typed int parameter of the batch.
        command.Parameters.Add("@lookbackMonthsForPurchaseHistoryBoosting", SqlDbType.Int).Value =
            lookbackMonthsForPurchaseHistoryBoosting;
        connection.Open();
        logger.Log("Starting query batch.");

        // SequentialAccess streams each row, so every column must be read once and left to right;
        // all the record-reading code in this read follows that order. The reader and connection
        // stay open until this method returns, by which time ReadFromDatabase has materialized
        // everything into arrays and dictionaries.
        using var sqlDataReader = command.ExecuteReader(CommandBehavior.SequentialAccess);
        // SqlDataReader has its own GetDateTimeOffset, so that method is handed to DeduperRecord
        // as its DateTimeOffset reader.
        var deduper = new DeduperRecord(sqlDataReader, sqlDataReader.GetDateTimeOffset);

        return ReadFromDatabase(logger, deduper);
    }

    /// <summary>The same read on PostgreSQL, through the batch Query.PostgreSql.sql beside Query.sql.</summary>
    private static (Product[] Products, Language[] Languages) ReadFromPostgreSql(
        Logger logger,
        string connectionString,
        int lookbackMonthsForPurchaseHistoryBoosting)
    {
        using var query = Assembly.GetExecutingAssembly().GetManifestResourceStream(
            "Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Query.PostgreSql");
        using var reader = new StreamReader(query);
        // The connection and command come from DbConnectionFactory, so the parameter is added
        // through its helper and named without the @ prefix used on the SqlClient path.
        using var connection = DbConnectionFactory.Create(connectionString);
        using var command = connection.CreateCommand();
        // The whole script is sent as one command text, so all its result sets come back through
        // one reader.
        command.CommandText = reader.ReadToEnd();
        command.CommandTimeout = (int)TimeSpan.FromHours(2).TotalSeconds;
        DbConnectionFactory.AddParameter(command, "lookbackMonthsForPurchaseHistoryBoosting", lookbackMonthsForPurchaseHistoryBoosting);
        connection.Open();
        logger.Log("Starting query batch.");

        using var dataReader = command.ExecuteReader(CommandBehavior.SequentialAccess);
        // The general data reader has no GetDateTimeOffset, so GetFieldValue<DateTimeOffset> fills
        // that role for DeduperRecord.
        var deduper = new DeduperRecord(dataReader, dataReader.GetFieldValue<DateTimeOffset>);

        return ReadFromDatabase(logger, deduper);
    }

    /// <summary>
    /// Consumes the batch's result sets one after another through the same DeduperRecord: each
    /// deduper.Select reads the next set and is forced with ToDictionary, ToArray or ToHashSet
    /// before the following one starts. The order of the blocks is therefore tied to the SQL
    /// scripts. LogQuery is called after each set with its result and name.
    /// </summary>
    internal static (Product[] Products, Language[] Languages) ReadFromDatabase(Logger logger, DeduperRecord deduper)
    {
        // Languages come first because every translation set below resolves its language ids
        // through languagesById.
        var languagesById = deduper.Select(record => new Language(record)).ToDictionary(l => l.Id);
        logger.LogQuery(languagesById, nameof(languagesById), deduper);

        var vendorsById = deduper.Select(record => new Vendor(record)).ToDictionary(vendor => vendor.Id);
        logger.LogQuery(vendorsById, nameof(vendorsById), deduper);

        Dictionary<Guid, Brand> brandsById;
        {
            // Each ReadToIdLanguageDictionary call consumes one translation set keyed by entity id
            // and language, and the three brand sets must precede the brand rows that take them.
            var brandLogoAltTextTranslationsByBrandLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(brandLogoAltTextTranslationsByBrandLanguage, nameof(brandLogoAltTextTranslationsByBrandLanguage), deduper);

            var brandNameTranslationsByBrandLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(brandNameTranslationsByBrandLanguage, nameof(brandNameTranslationsByBrandLanguage), deduper);

            var brandUrlSegmentTranslationsByBrandLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(brandUrlSegmentTranslationsByBrandLanguage, nameof(brandUrlSegmentTranslationsByBrandLanguage), deduper);

            Brand[] brands = deduper.Select(
                    record => new Brand(
                        record,
                        brandLogoAltTextTranslationsByBrandLanguage,
                        brandNameTranslationsByBrandLanguage,
                        brandUrlSegmentTranslationsByBrandLanguage))
                .ToArray();
            brandsById = brands.ToDictionary(brand => brand.Id);
            logger.LogQuery(brandsById, nameof(brandsById), deduper);
        }

        Dictionary<Guid, ProductLine> productLinesById;
        {
            var productLineNameTranslationsByProductLineLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(productLineNameTranslationsByProductLineLanguage, nameof(productLineNameTranslationsByProductLineLanguage), deduper);

            var productLineUrlTranslationsByProductLineLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(productLineUrlTranslationsByProductLineLanguage, nameof(productLineUrlTranslationsByProductLineLanguage), deduper);

            productLinesById = deduper.Select(
                    record => new ProductLine(
                        record,
                        productLineNameTranslationsByProductLineLanguage,
                        productLineUrlTranslationsByProductLineLanguage))
                .ToDictionary(line => line.Id);
            logger.LogQuery(productLinesById, nameof(productLinesById), deduper);
        }

        // Rows are grouped per product, and GroupBy keeps row order within each group.
        var documentNamesByProductId = deduper.Select(
                record => KeyValuePair.Create(record.GetGuid(), record.GetDenseString()))
            .GroupBy(kv => kv.Key)
            .ToDictionary(
                group => group.Key,
                group => group.Select(kv => kv.Value).ToArray());
        logger.LogQuery(documentNamesByProductId, nameof(documentNamesByProductId), deduper);

        // Only membership is used: a product id in this set counts as having quantity on hand in
        // the discontinued rules for children and for the final result.
        var productIdsWithQuantityOnHand = deduper.Select(record => record.GetGuid()).ToHashSet();
        logger.LogQuery(productIdsWithQuantityOnHand, nameof(productIdsWithQuantityOnHand), deduper);

        Dictionary<Guid, StyleTraitValue[]> styleTraitValuesByProductId;
        {
            var styleTraitNameTranslationByKeywordLanguage = TranslationHelper.ReadToDenseStringLanguageDictionary(deduper, languagesById);
            logger.LogQuery(styleTraitNameTranslationByKeywordLanguage, nameof(styleTraitNameTranslationByKeywordLanguage), deduper);

            // Style traits are read before their values because each StyleTraitValue resolves its
            // trait through styleTraitById.
            var styleTraitById = deduper.Select(
                    record => new StyleTrait(record, styleTraitNameTranslationByKeywordLanguage))
                .ToDictionary(item => item.Id);
            logger.LogQuery(styleTraitById, nameof(styleTraitById), deduper);

            var styleTraitValueTranslationByKeywordLanguage = TranslationHelper.ReadToDenseStringLanguageDictionary(deduper, languagesById);
            logger.LogQuery(styleTraitValueTranslationByKeywordLanguage, nameof(styleTraitValueTranslationByKeywordLanguage), deduper);

            var styleTraitValueById = deduper.Select(
                    record => new StyleTraitValue(record, styleTraitValueTranslationByKeywordLanguage, styleTraitById))
                .ToDictionary(item => item.Id);
            logger.LogQuery(styleTraitValueById, nameof(styleTraitValueById), deduper);

            // Each row carries a product id then a value id; C# evaluates the arguments left to
            // right, which matches the sequential column order. Links whose value id is not in
            // styleTraitValueById are dropped before grouping.
            styleTraitValuesByProductId = deduper.Select(
                    record => KeyValuePair.Create(
                        record.GetGuid(),
                        styleTraitValueById.GetValueOrDefault(record.GetGuid())))
                .Where(kv => kv.Value != null)
                .GroupBy(kv => kv.Key)
                .ToDictionary(
                    group => group.Key,
                    group => group.Select(kv => kv.Value!).ToArray());
            logger.LogQuery(styleTraitValuesByProductId, nameof(styleTraitValuesByProductId), deduper);
        }

        // These unit-of-measure translations feed the per-product units below and are also passed
        // to each Product for its own UnitOfMeasure texts.
        var unitOfMeasureTranslationByKeywordLanguage = TranslationHelper.ReadToDenseStringLanguageDictionary(deduper, languagesById);
        logger.LogQuery(unitOfMeasureTranslationByKeywordLanguage, nameof(unitOfMeasureTranslationByKeywordLanguage), deduper);

        var productUnitOfMeasuresByProductId = deduper.Select(
                record => KeyValuePair.Create(
                    record.GetGuid(),
                    new ProductUnitOfMeasure(record, unitOfMeasureTranslationByKeywordLanguage)))
            .GroupBy(kv => kv.Key)
            .ToDictionary(
                group => group.Key,
                group => group.Select(kv => kv.Value).ToArray());
        logger.LogQuery(productUnitOfMeasuresByProductId, nameof(productUnitOfMeasuresByProductId), deduper);

        var customerProductByProductId = deduper.Select(
                record => KeyValuePair.Create(record.GetGuid(), new CustomerProduct(record)))
            .GroupBy(kv => kv.Key)
            .ToDictionary(
                group => group.Key,
                group => group.Select(kv => kv.Value).ToArray());
        logger.LogQuery(customerProductByProductId, nameof(customerProductByProductId), deduper);

        var productWarehousesByProductId = deduper.Select(
                record => KeyValuePair.Create(record.GetGuid(), new ProductWarehouse(record)))
            .GroupBy(kv => kv.Key)
            .ToDictionary(
                group => group.Key,
                group => group.Select(kv => kv.Value).ToArray());
        logger.LogQuery(productWarehousesByProductId, nameof(productWarehousesByProductId), deduper);

        // RestrictionGroupIdsByProductId takes the deduper itself and reads its rows in its
        // constructor; each Product later uses its Values and Lookup.
        var restrictionGroupIdsByProductId = new RestrictionGroupIdsByProductId(deduper);
        logger.LogQuery(restrictionGroupIdsByProductId.Values, nameof(restrictionGroupIdsByProductId), deduper);

        // Custom properties are grouped per product id, in row order.
        var customPropertiesByProductId = deduper.Select(
                record => KeyValuePair.Create(record.GetGuid(), new CustomProperty(deduper)))
            .GroupBy(kv => kv.Key)
            .ToDictionary(
                group => group.Key,
                group => group.Select(kv => kv.Value).ToArray());
        logger.LogQuery(customPropertiesByProductId, nameof(customPropertiesByProductId), deduper);

        // Each row is read into a tuple in column order, and rows whose language id is unknown are
        // dropped. For each content manager and language one value survives: rows marked IsDefault
        // first, then IsGlobalDefault, then the latest EffectiveOn, where a missing EffectiveOn
        // counts as MaxValue and so beats any dated row, then the highest ContentManagerVersionId.
        // Example: two rows with the same flags and no EffectiveOn, versions 3 and 7, keep the
        // value of version 7.
        var contentByContentManagerIdLanguage = deduper.Select(
                record => (
                    ContentManagerId: record.GetGuid(),
                    Language: languagesById.GetValueOrDefault(record.GetGuid()),
                    IsDefault: record.GetBoolean(),
                    IsGlobalDefault: record.GetBoolean(),
                    EffectiveOn: record.GetNullableDateTimeOffset(),
                    ContentManagerVersionId: record.GetInt32(),
                    Value: record.GetDenseString()))
            .Where(item => item.Language != null)
            .GroupBy(item => item.ContentManagerId)
            .ToDictionary(
                group => group.Key,
                group => group
                    .GroupBy(item => item.Language)
                    .ToDictionary(
                        subgroup => subgroup.Key!,
                        subgroup => subgroup
                            .OrderBy(item => item.IsDefault ? 0 : 1)
                            .ThenBy(item => item.IsGlobalDefault ? 0 : 1)
                            .ThenByDescending(item => item.EffectiveOn ?? DateTimeOffset.MaxValue)
                            .ThenByDescending(item => item.ContentManagerVersionId)
                            .Select(item => item.Value)
                            .First())
                    .Densify())
            .Densify();
        logger.LogQuery(contentByContentManagerIdLanguage, nameof(contentByContentManagerIdLanguage), deduper);

        // Each row links a product id, read first, to a specification's content manager id;
        // Product resolves these through contentByContentManagerIdLanguage.
        var specificationContentMangerIdsByProductId = deduper.Select(
                record => KeyValuePair.Create(
                    record.GetGuid(),
                    record.GetGuid()))
            .GroupBy(kv => kv.Key)
            .ToDictionary(
                group => group.Key,
                group => group.Select(kv => kv.Value).ToArray());
        logger.LogQuery(specificationContentMangerIdsByProductId, nameof(specificationContentMangerIdsByProductId), deduper);

        Dictionary<Guid, ProductImage[]> productImagesByProductId;
        {
            var productImageLargeImagePathTranslationsByProductImageLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(productImageLargeImagePathTranslationsByProductImageLanguage, nameof(productImageLargeImagePathTranslationsByProductImageLanguage), deduper);

            var productImageMediumImagePathTranslationsByProductImageLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(productImageMediumImagePathTranslationsByProductImageLanguage, nameof(productImageMediumImagePathTranslationsByProductImageLanguage), deduper);

            var productImageSmallImagePathTranslationsByProductImageLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(productImageSmallImagePathTranslationsByProductImageLanguage, nameof(productImageSmallImagePathTranslationsByProductImageLanguage), deduper);

            var productImageAltTextTranslationsByProductImageLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(productImageAltTextTranslationsByProductImageLanguage, nameof(productImageAltTextTranslationsByProductImageLanguage), deduper);

            // The four path and alt-text translation sets precede the image rows. Images are
            // grouped by ProductId and ordered by SortOrder, and ties keep row order because
            // OrderBy is stable.
            productImagesByProductId = deduper.Select(
                    record => new ProductImage(
                        record,
                        productImageLargeImagePathTranslationsByProductImageLanguage,
                        productImageMediumImagePathTranslationsByProductImageLanguage,
                        productImageSmallImagePathTranslationsByProductImageLanguage,
                        productImageAltTextTranslationsByProductImageLanguage))
                .GroupBy(image => image.ProductId)
                .ToDictionary(
                    group => group.Key,
                    group => group.OrderBy(image => image.SortOrder).ToArray());
            logger.LogQuery(productImagesByProductId, nameof(productImagesByProductId), deduper);
        }

        // These three sets are keyed by product id and go to each Product for its product-keyed
        // LocalizedString members.
        var productShortDescriptionTranslationsByProductLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
        logger.LogQuery(productShortDescriptionTranslationsByProductLanguage, nameof(productShortDescriptionTranslationsByProductLanguage), deduper);

        var productUrlSegmentTranslationsByProductLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
        logger.LogQuery(productUrlSegmentTranslationsByProductLanguage, nameof(productUrlSegmentTranslationsByProductLanguage), deduper);

        var productSalePriceLabelTranslationsByProductLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
        logger.LogQuery(productSalePriceLabelTranslationsByProductLanguage, nameof(productSalePriceLabelTranslationsByProductLanguage), deduper);

        // Created empty and passed to every Category constructor before it has any entries; it is
        // filled later from the category and attribute link rows.
        var sortOrdersByCategoryAttribute = new Dictionary<Category, DenseDictionary<AttributeType, int>>();
        {
            // Pairs of ids grouped by the first id, the category id, in row order, and handed to
            // every Category.
            var personasByCategoryId = deduper.Select(
                    record => KeyValuePair.Create(record.GetGuid(), record.GetGuid()))
                .GroupBy(kv => kv.Key)
                .ToDictionary(
                    group => group.Key,
                    group => group.Select(kv => kv.Value).ToArray());
            logger.LogQuery(personasByCategoryId, nameof(personasByCategoryId), deduper);

            var categoryShortDescriptionTranslationsByCategoryLanguage = TranslationHelper.ReadToIdLanguageDictionary(deduper, languagesById);
            logger.LogQuery(categoryShortDescriptionTranslationsByCategoryLanguage, nameof(categoryShortDescriptionTranslationsByCategoryLanguage), deduper);

            // The map being filled is passed to each Category constructor, so during construction
            // it holds only categories from earlier rows. Add throws on a repeated category id.
            var categoriesById = new Dictionary<Guid, Category>();
            foreach (var category in deduper.Select(
                         record => new Category(
                             record,
                             personasByCategoryId,
                             categoryShortDescriptionTranslationsByCategoryLanguage,
                             sortOrdersByCategoryAttribute,
                             categoriesById)))
            {
                categoriesById.Add(category.Id, category);
            }

            // A category is removed when it or anything SelfAndParents returns is inactive; ToList
            // snapshots the matches so removing them does not disturb the enumeration. Example: an
            // active child under an inactive parent is removed along with the parent.
            foreach (var category in
                     categoriesById.Values.Where(
                         category => category.SelfAndParents().Any(a => !a.IsActive)).ToList())
            {
                categoriesById.Remove(category.Id);
            }

            logger.LogQuery(categoriesById, nameof(categoriesById), deduper);

            // Links whose category is not in categoriesById, including those removed above, are
            // dropped, so products carry only categories whose whole chain is active.
            var categoriesByProductId = deduper.Select(
                    record => (record.GetGuid(), Category: categoriesById.GetValueOrDefault(record.GetGuid())))
                .Where(record => record.Category != null)
                .GroupBy(record => record.Item1)
                .ToDictionary(
                    group => group.Key,
                    group => group.Select(record => record.Category!).ToArray());
            logger.LogQuery(categoriesByProductId, nameof(categoriesByProductId), deduper);

            // Clears the deduper's cache, then sets CompactOnce so that the forced, blocking,
            // compacting full collection also compacts the large object heap; the runtime resets
            // that setting after the collection. Memory is logged before and after.
            logger.LogMemoryUsed("before GC");
            deduper.ClearDedupeCache();
            GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced, true, true);
            logger.LogMemoryUsed("after GC");

            // Names are compared with SqlStringComparer.Default, and the set is passed to every
            // AttributeType.
            var queryableAttributeNames = deduper.Select(record => record.GetDenseString()).ToHashSet(SqlStringComparer.Default);
            logger.LogQuery(queryableAttributeNames, nameof(queryableAttributeNames), deduper);

            var attributeTypesById = deduper.Select(
                    record => new AttributeType(record, queryableAttributeNames))
                .ToDictionary(av => av.Id);
            logger.LogQuery(attributeTypesById, nameof(attributeTypesById), deduper);

            // Holds, per attribute type id, the largest sort order seen across all categories. It
            // is filled as a side effect inside Select, and GroupBy buffers the whole sequence on
            // its first MoveNext, so the map is complete before the loop body first runs. Only
            // rows whose category and attribute type both resolved count.
            var maxAttributeTypeSortOrder = new Dictionary<Guid, int>();
            foreach (var group in deduper.Select(
                         record =>
                         {
                             var item = (
                                 Category: categoriesById.GetValueOrDefault(record.GetGuid()),
                                 AttributeType: attributeTypesById.GetValueOrDefault(record.GetGuid()),
                                 SortOrder: record.GetInt32());

                             if (item.Category != null && item.AttributeType != null)
                             {
                                 // The out value is the current maximum, and only a strictly
                                 // larger sort order replaces it. Example: sort orders 5, 9 and 4
                                 // for one type leave 9.
                                 if (maxAttributeTypeSortOrder.TryGetValue(item.AttributeType.Id, out int id))
                                 {
                                     if (item.SortOrder > id)
                                     {
                                         maxAttributeTypeSortOrder[item.AttributeType.Id] = item.SortOrder;
                                     }
                                 }
                                 else
                                 {
                                     maxAttributeTypeSortOrder.Add(item.AttributeType.Id, item.SortOrder);
                                 }
                             }

                             return item;
                         })
                     .Where(item => item.Category != null && item.AttributeType != null)
                     .GroupBy(item => item.Category))
            {
                // GroupBy yields each category once, so this Add cannot collide; within one
                // category, ToDictionary throws on a repeated attribute type.
                sortOrdersByCategoryAttribute.Add(group.Key, group
                    .ToDictionary(subgroup => subgroup.AttributeType!, subgroup => subgroup.SortOrder)
                    .Densify());
            }

            logger.LogQuery(sortOrdersByCategoryAttribute, nameof(sortOrdersByCategoryAttribute), deduper);

            var attributeValueTranslationByKeywordLanguage = TranslationHelper.ReadToDenseStringLanguageDictionary(deduper, languagesById);
            logger.LogQuery(attributeValueTranslationByKeywordLanguage, nameof(attributeValueTranslationByKeywordLanguage), deduper);

            // Attribute value translations precede the value rows, and values whose AttributeType
            // did not resolve are dropped.
            var productAttributeValuesByProductId = deduper.Select(
                    record => KeyValuePair.Create(
                        record.GetGuid(),
                        new ProductAttributeValue(record, attributeTypesById, attributeValueTranslationByKeywordLanguage)))
                .Where(kv => kv.Value.AttributeType != null)
                .GroupBy(kv => kv.Key)
                .ToDictionary(
                    group => group.Key,
                    group => group.Select(kv => kv.Value).ToArray());

            // Every entry in each category's SortOrdersByAttributeType is overwritten with that
            // attribute type's maximum sort order across all categories. ToArray snapshots the
            // entries so the map can be written while iterating. Example: a type at 3 in one
            // category and 8 in another becomes 8 in both. The indexer requires the type's id to
            // be in maxAttributeTypeSortOrder.
            foreach (var category in categoriesById.Values)
            {
                foreach (var sortOrder in category.SortOrdersByAttributeType.ToArray())
                {
                    category.SortOrdersByAttributeType[sortOrder.Key] = maxAttributeTypeSortOrder[sortOrder.Key.Id];
                }
            }

            logger.LogQuery(productAttributeValuesByProductId, nameof(productAttributeValuesByProductId), deduper);

            // The same cache clearing and compacting collection as above, repeated after the
            // attribute sets.
            logger.LogMemoryUsed("before GC");
            deduper.ClearDedupeCache();
            GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced, true, true);
            logger.LogMemoryUsed("after GC");

            // Customer numbers are right-trimmed, as are those in the purchase history below; one
            // number can map to several customer ids.
            var customerIdsByCustomerNumber = deduper.GroupBy(
                    record => record.GetDenseStringTrimRight(),
                    record => record.GetGuid())
                .ToDictionary(
                    group => group.Key,
                    group => group.ToArray());

            // Each row gives product id, right-trimmed customer number and quantity; per product,
            // the pairs keep row order and become that product's PurchaseHistory.
            var productPurchaseHistoryByProductId = deduper.Select(
                    record => (
                        ProductId: record.GetGuid(),
                        CustomerNumber: record.GetDenseStringTrimRight(),
                        QuantityAsInt32: record.GetInt32()))
                .GroupBy(item => item.ProductId)
                .ToDictionary(
                    group => group.Key,
                    group => group.Select(item => new KeyValuePair<DenseString, int>(item.CustomerNumber, item.QuantityAsInt32)).ToArray());
            logger.LogQuery(productPurchaseHistoryByProductId, nameof(productPurchaseHistoryByProductId), deduper);

            // Both maps start empty and every Product captures them through List; they are filled
            // only after all products exist.
            var styledChildrenByProduct = new Dictionary<Product, Product[]>();
            var productsById = new Dictionary<Guid, Product>();

            // List is a local function declared below and is passed as a method group, building
            // one Product per row of the product set. ToArray forces the whole set before the maps
            // are filled. Add throws on a repeated product id.
            var products = deduper.Select(List).ToArray();
            foreach (var product in products)
            {
                productsById.Add(product.Id, product);
            }

            // Children are grouped under their parent object, which needs productsById filled
            // first. A child is kept when it is not discontinued, or when it is discontinued but
            // has quantity on hand and tracks inventory, since && binds tighter than ||. Example:
            // a discontinued child with stock but TrackInventory false is left out. Children whose
            // parent object is not found are skipped.
            foreach (var group in products
                         .Where(p => p.StyleParent != null &&
                                     (!p.IsDiscontinued ||
                                      productIdsWithQuantityOnHand.Contains(p.Id) && p.TrackInventory))
                         .GroupBy(p => p.StyleParent))
            {
                styledChildrenByProduct.Add(group.Key!, group.ToArray());
            }

            logger.LogQuery(products, nameof(products), deduper);

            // Passes every lookup built above, including the shared maps that are still empty,
            // into the private constructor for one record.
            Product List(DeduperRecord record)
            {
                return new Product(
                    record,
                    vendorsById,
                    brandsById,
                    productLinesById,
                    documentNamesByProductId,
                    styleTraitValuesByProductId,
                    productUnitOfMeasuresByProductId,
                    customerProductByProductId,
                    productWarehousesByProductId,
                    restrictionGroupIdsByProductId,
                    customPropertiesByProductId,
                    contentByContentManagerIdLanguage,
                    specificationContentMangerIdsByProductId,
                    productImagesByProductId,
                    productShortDescriptionTranslationsByProductLanguage,
                    productUrlSegmentTranslationsByProductLanguage,
                    productSalePriceLabelTranslationsByProductLanguage,
                    unitOfMeasureTranslationByKeywordLanguage,
                    categoriesByProductId,
                    productAttributeValuesByProductId,
                    styledChildrenByProduct,
                    customerIdsByCustomerNumber,
                    productPurchaseHistoryByProductId,
                    productsById);
            }

            // The last result set lists ids of products to leave out of the result; ids not among
            // the products read are skipped. These products stay in productsById, so children can
            // still resolve them as StyleParent.
            var inactiveStyleParents = deduper.Select(record => productsById.GetValueOrDefault(record.GetGuid()))
                .Where(record => record != null)
                .ToList();
            logger.LogQuery(inactiveStyleParents, nameof(inactiveStyleParents), deduper);
            // RecordsReadInAllSets totals the rows the deduper read across every set, and the
            // format adds thousands separators.
            logger.Log($"Total records read from the database: {deduper.RecordsReadInAllSets:#,##0}.");
            logger.LogMemoryUsed();

            // Keeps only products with no StyleParentId that are active, not listed in
            // inactiveStyleParents, not at IndexStatus 2, and pass the same discontinued rule as
            // children. A product whose StyleParentId names a parent that was not read is
            // therefore in neither the result nor any StyledChildren. Kept children are reached
            // through their parent's StyledChildren.
            return (
                products.Except(inactiveStyleParents).Where(
                    p =>
                        p.StyleParentId == null &&
                        (!p.IsDiscontinued || productIdsWithQuantityOnHand.Contains(p.Id) && p.TrackInventory) &&
                        p.IsActive &&
                        p.IndexStatus != 2).ToArray(),
                languagesById.Values.ToArray());
        }
    }
}
