/*
 * Turns one SearchIndexableProduct from the indexing pipeline into the ElasticsearchProduct
 * document that is written to the index. Execute copies most fields straight across. It also
 * derives lower-cased sort keys, punctuation-free and n-gram copies of identifiers, a combined
 * boost, packed facet strings and deduplicated lists, and it unpacks delimited list fields through
 * SearchIndexableProduct helpers. Child products arrive packed in one string, and
 * ExtractChildProducts decodes them. The finished document is left on the result, where later
 * pipes such as SetSpellingCorrection read and extend it.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Pipes.CreateElasticsearchProduct
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Results;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index;

    /// <summary>
    /// A stateless pipe with no fields: everything it needs comes from the parameter, so one
    /// instance can build any number of products.
    /// </summary>
    public sealed class CreateElasticsearchProduct : IPipe<CreateElasticsearchProductParameter, CreateElasticsearchProductResult>
    {
        /// <summary>
        /// Must stay below SetSpellingCorrection's Order of 200, because that pipe dereferences
        /// result.ElasticsearchProduct, which is set here.
        /// </summary>
        public int Order => 100;

        /// <summary>
        /// The document is built in a single expression, so if any field throws,
        /// result.ElasticsearchProduct is not assigned. ErpNumber, Name, ShortDescription and
        /// LanguageCode must be non-null, because Regex.Replace or ToLower is called on them
        /// directly. ManufacturerItem, BrandName and BrandNameFirstCharacter are guarded and may be
        /// null. Null image paths, brand logo paths, brand logo alt text and ConfigurationType are
        /// stored as empty strings. BrandLogoSmallImagePathExists is true only when that path has a
        /// non-whitespace character.
        /// </summary>
        public CreateElasticsearchProductResult Execute(Jalnotec.Core.Interfaces.Data.IUnitOfWork unitOfWork, CreateElasticsearchProductParameter parameter, CreateElasticsearchProductResult result)
        {
            // Nullable dates go through DateTimeOffset.DateTime, which keeps the clock time and
            // drops the offset, so 10:00 at +02:00 is stored as 10:00. CategoryNames, Websites and
            // Personas are deduplicated with Distinct. BrandFacet packs the lower-cased brand
            // name, the brand name, the brand id and the brand sort order with character 254
            // between them: "Acme" with sort order 5 gives "acme", "Acme", the id and "5", and a
            // null brand leaves the name parts empty. ProductLineFacet and BrandProductLineFacet
            // join their parts directly, with nothing between them.
            var indexableProduct = parameter.IndexableProduct;
            // The pattern removes every character that is not an ASCII letter, digit or space, so
            // "AB-12/3 x" becomes "AB123 x" and "Café" becomes "Caf". The result fills both the
            // plain and the n-gram stripped fields.
            var erpNumberWithoutSpecialCharacters = Regex.Replace(indexableProduct.ErpNumber, "[^a-zA-Z0-9 ]", string.Empty);
            // Same stripping as the ERP number; a null ManufacturerItem stays null.
            var manufacturerItemWithoutSpecialCharacters = indexableProduct.ManufacturerItem == null ? null : Regex.Replace(indexableProduct.ManufacturerItem, "[^a-zA-Z0-9 ]", string.Empty);

            // Deconstructs the three customer-specific values from one call. They are assigned
            // unchanged to CustomerNames, CustomerNamesDisplay and CustomerUnitOfMeasures.
            var (customerNames, customerNamesDisplay, customerUnitOfMeasures) = indexableProduct.ExtractCustomerSpecificData();

            // Boost multiplies SearchBoost by the category boost, using 1 when that is null. It
            // applies BrandSearchBoost only when BrandId is set and ProductLineSearchBoost only
            // when ProductLineId is set. For example, SearchBoost 2, no category boost, a brand
            // boosted 1.5 and no product line give 2 × 1 × 1.5 × 1 = 3. Filters appends the
            // website-scoped RootFilters and deduplicates only when RootFilters is non-null,
            // whereas WebsiteFilters always concatenates both lists. Id joins ProductId and
            // LanguageCode, so each language of a product is a separate document.
            var elasticsearchProduct = new ElasticsearchProduct
                                       { BasicListPrice             = indexableProduct.BasicListPrice,
                                         BasicSaleEndDate           = indexableProduct.BasicSaleEndDate?.DateTime,
                                         BasicSalePrice             = indexableProduct.BasicSalePrice,
                                         BasicSaleStartDate         = indexableProduct.BasicSaleStartDate?.DateTime,
                                         Boost                      = System.Convert.ToSingle(indexableProduct.SearchBoost * (indexableProduct.CategorySearchBoost ?? 1) * (indexableProduct.BrandId != null ? indexableProduct.BrandSearchBoost : 1) * (indexableProduct.ProductLineId != null ? indexableProduct.ProductLineSearchBoost : 1)),
                                         Content                    = SearchIndexableProduct.StripHtmlTags(indexableProduct.Content),
                                         DefaultVisibility          = indexableProduct.DefaultVisibility,
                                         ErpNumber                  = indexableProduct.ErpNumber,
                                         ErpNumberSort              = indexableProduct.ErpNumber.ToLower(),
                                         ErpNumberWithoutSpecialCharacters = erpNumberWithoutSpecialCharacters,
                                         ErpNumberNgram             = indexableProduct.ErpNumber,
                                         ErpNumberNgramWithoutSpecialCharacters = erpNumberWithoutSpecialCharacters,
                                         Id                         = indexableProduct.ProductId + indexableProduct.LanguageCode,
                                         IsSponsored                = indexableProduct.IsSponsored,
                                         LanguageCode               = indexableProduct.LanguageCode.ToLower(),
                                         LargeImagePath             = indexableProduct.LargeImagePath ?? string.Empty,
                                         ManufacturerItem           = indexableProduct.ManufacturerItem,
                                         ManufacturerItemWithoutSpecialCharacters = manufacturerItemWithoutSpecialCharacters,
                                         ManufacturerItemNgram      = indexableProduct.ManufacturerItem,
                                         ManufacturerItemNgramWithoutSpecialCharacters = manufacturerItemWithoutSpecialCharacters,
                                         MediumImagePath            = indexableProduct.MediumImagePath ?? string.Empty,
                                         ModifiedOn                 = indexableProduct.ModifiedOn?.DateTime,
                                         Name                       = indexableProduct.Name,
                                         NameSort                   = indexableProduct.Name.ToLower(),
                                         Price                      = indexableProduct.Price,
                                         PriceFacet                 = indexableProduct.PriceFacet,
                                         ProductId                  = indexableProduct.ProductId,
                                         ProductUrlSegment          = indexableProduct.UrlSegment,
                                         SearchLookup               = indexableProduct.SearchLookup,
                                         ShippingWeight             = indexableProduct.ShippingWeight,
                                         ShortDescription           = indexableProduct.ShortDescription,
                                         ShortDescriptionSort       = indexableProduct.ShortDescription.ToLower(),
                                         SmallImagePath             = indexableProduct.SmallImagePath ?? string.Empty,
                                         SortOrder                  = indexableProduct.SortOrder,
                                         Specifications             = SearchIndexableProduct.StripHtmlTags(indexableProduct.Specifications),
                                         UnitOfMeasure              = indexableProduct.UnitOfMeasure,
                                         UnitOfMeasureDisplay       = indexableProduct.UnitOfMeasureDisplay,
                                         CategoryNames              = SearchIndexableProduct.ExtractList(indexableProduct.CategoryNames).Distinct().ToList(),
                                         CategoryTree               = SearchIndexableProduct.ExtractList(indexableProduct.CategoryTree),
                                         Customers                  = SearchIndexableProduct.ExtractList(indexableProduct.Customers),
                                         RestrictionGroups          = SearchIndexableProduct.ExtractList(indexableProduct.RestrictionGroups),
                                         StyledChildren             = SearchIndexableProduct.ExtractStyledChildrenList(indexableProduct.StyledChildren),
                                         ChildProducts              = ExtractChildProducts(indexableProduct.ChildProducts),
                                         Websites                   = SearchIndexableProduct.ExtractList(indexableProduct.Websites).Distinct().ToList(),
                                         Personas                   = SearchIndexableProduct.ExtractList(indexableProduct.Personas).Distinct().ToList(),
                                         Categories                 = SearchIndexableProduct.ExtractCategoryList(indexableProduct.Categories),
                                         FilterNames                = SearchIndexableProduct.ExtractWebsiteList(indexableProduct.FilterNames),
                                         Filters                    = indexableProduct.RootFilters != null
                                             ? SearchIndexableProduct.ExtractWebsiteList(indexableProduct.Filters).Concat(SearchIndexableProduct.ExtractWebsiteList(indexableProduct.RootFilters)).Distinct().ToList()
                                             : SearchIndexableProduct.ExtractWebsiteList(indexableProduct.Filters),
                                         WebsiteFilters             = SearchIndexableProduct.ExtractList(indexableProduct.Filters, false)
                                             .Concat(SearchIndexableProduct.ExtractList(indexableProduct.RootFilters, false)).Distinct().ToList(),
                                         AttributeFilters           = SearchIndexableProduct.ExtractWebsiteList(indexableProduct.AttributeFilters),
                                         WebsiteAttributeFilters    = SearchIndexableProduct.ExtractList(indexableProduct.AttributeFilters, false),
                                         Version                    = parameter.Version,
                                         ProductCode                = indexableProduct.ProductCode,
                                         ErpDescription             = indexableProduct.ErpDescription,
                                         MetaDescription            = indexableProduct.MetaDescription,
                                         MetaKeywords               = indexableProduct.MetaKeywords,
                                         PageTitle                  = indexableProduct.PageTitle,
                                         ModelNumber                = indexableProduct.ModelNumber,
                                         Sku                        = indexableProduct.Sku,
                                         UpcCode                    = indexableProduct.UpcCode,
                                         Unspsc                     = indexableProduct.Unspsc,
                                         PackDescription            = indexableProduct.PackDescription,
                                         UnitOfMeasureDescription   = indexableProduct.UnitOfMeasureDescription,
                                         IsStocked                  = indexableProduct.IsStocked,
                                         IsStockedAtWarehouseLevel  = indexableProduct.IsStockedAtWarehouseLevel,
                                         Vendor                     = indexableProduct.Vendor,
                                         IsQuoteRequired            = indexableProduct.IsQuoteRequired,
                                         MinimumOrderQty            = indexableProduct.MinimumOrderQty,
                                         BrandId                    = indexableProduct.BrandId,
                                         BrandName                  = indexableProduct.BrandName,
                                         BrandNameSort              = indexableProduct.BrandName?.ToLower(),
                                         BrandNameFirstCharacter    = indexableProduct.BrandNameFirstCharacter?.ToLower(),
                                         BrandFacet                 = $"{indexableProduct.BrandName?.ToLower()}{(char)254}" + $"{indexableProduct.BrandName}{(char)254}" + $"{indexableProduct.BrandId}{(char)254}" + $"{indexableProduct.BrandSortOrder}",
                                         ProductLineFacet           = $"{indexableProduct.ProductLineName?.ToLower()}" + $"{indexableProduct.ProductLineName}" + $"{indexableProduct.ProductLineId}",
                                         BrandProductLineFacet      = $"{indexableProduct.BrandId}" + $"{indexableProduct.ProductLineId}",
                                         BrandUrlSegment            = indexableProduct.BrandUrlSegment,
                                         BrandSearchBoost           = indexableProduct.BrandSearchBoost,
                                         BrandIsSponsored           = indexableProduct.BrandIsSponsored,
                                         BrandManufacturer          = indexableProduct.BrandManufacturer,
                                         BrandSortOrder             = indexableProduct.BrandSortOrder,
                                         ProductLineId              = indexableProduct.ProductLineId,
                                         ProductLineName            = indexableProduct.ProductLineName,
                                         ProductLineUrlSegment      = indexableProduct.ProductLineUrlSegment,
                                         ProductLineSearchBoost     = indexableProduct.ProductLineSearchBoost,
                                         ProductLineIsFeatured      = indexableProduct.ProductLineIsFeatured,
                                         ProductLineIsSponsored     = indexableProduct.ProductLineIsSponsored,
                                         DocumentNames              = SearchIndexableProduct.ExtractList(indexableProduct.DocumentNames),
                                         ImageAltText               = SearchIndexableProduct.ExtractList(indexableProduct.ImageAltText),
                                         CustomersFrequentlyPurchased = SearchIndexableProduct.ExtractList(indexableProduct.CustomersFrequentlyPurchased),
                                         CustomersLessFrequentlyPurchased = SearchIndexableProduct.ExtractList(indexableProduct.CustomersLessFrequentlyPurchased),
                                         ConfigurationType          = indexableProduct.ConfigurationType ?? string.Empty,
                                         StyleClassId               = indexableProduct.StyleClassId,
                                         TrackInventory             = indexableProduct.TrackInventory,
                                         IsDiscontinued             = indexableProduct.IsDiscontinued,
                                         BrandLogoSmallImagePath    = indexableProduct.BrandLogoSmallImagePath ?? string.Empty,
                                         BrandLogoLargeImagePath    = indexableProduct.BrandLogoLargeImagePath ?? string.Empty,
                                         BrandLogoSmallImagePathExists = !string.IsNullOrWhiteSpace(indexableProduct.BrandLogoSmallImagePath),
                                         BrandLogoAltText           = indexableProduct.BrandLogoAltText ?? string.Empty,
                                         CustomerNames              = customerNames,
                                         CustomerNamesDisplay       = customerNamesDisplay,
                                         CustomerUnitOfMeasures     = customerUnitOfMeasures,
                                         ProductUnitOfMeasures      = SearchIndexableProduct.ExtractList(indexableProduct.ProductUnitOfMeasures, false),
                                         CustomProperties           = SearchIndexableProduct.ExtractCustomProperties(indexableProduct.CustomProperties),
                                         Attributes                 = SearchIndexableProduct.ExtractAttributes(indexableProduct.Attributes),
                                         SalePriceLabel             = indexableProduct.SalePriceLabel,
                                         CantBuy                    = indexableProduct.CantBuy,
                                         AllowZeroPricing           = indexableProduct.AllowZeroPricing,
                                         StockedWarehouses          = SearchIndexableProduct.ExtractList(indexableProduct.StockedWarehouses).ToList()
                                       };

            // Later pipes on this result, such as SetSpellingCorrection, read the document from
            // here and may add to it.
            result.ElasticsearchProduct = elasticsearchProduct;
            
            return result;
        }

        /// <summary>
        /// Decodes the packed ChildProducts string into child documents. Records are separated by
        /// character 252, and fields within a record by character 253. A null or empty string
        /// yields an empty list, never null, and the children keep the order of their records in
        /// the input.
        /// </summary>
        private static List<ElasticsearchChildProduct> ExtractChildProducts(string content)
        {
            var collection = new List<ElasticsearchChildProduct>();

            const char separatorChar = (char)252;
            const char fieldSeparatorChar = (char)253;
            // The separators are wrapped in arrays to match the String.Split overloads used below,
            // one of which also takes StringSplitOptions.
            var separator = new[] { separatorChar };
            var fieldSeparator = new[] { fieldSeparatorChar };

            // RemoveEmptyEntries drops empty records, so a trailing or doubled record separator
            // adds no child.
            var lines = content?.Split(separator, System.StringSplitOptions.RemoveEmptyEntries) ?? System.Array.Empty<string>();

            foreach (var line in lines)
            {
                // Fields are split without RemoveEmptyEntries, so empty fields keep their
                // position. A record with an empty visibility field still has four entries.
                var fields = line?.Split(fieldSeparator) ?? System.Array.Empty<string>();

                // Only records with exactly four fields become children. A record with three or
                // five fields is skipped without any error.
                if (fields.Length == 4)
                {
                    // Field 2 holds restriction groups. Field 3 is read twice, once through
                    // ExtractWebsiteList and once through ExtractList with false, giving the same
                    // two filter forms the parent document stores in AttributeFilters and
                    // WebsiteAttributeFilters.
                    var restrictionGroups = SearchIndexableProduct.ExtractList(fields[2]);
                    var attributeFilters = SearchIndexableProduct.ExtractWebsiteList(fields[3]);
                    var websiteAttributeFilters = SearchIndexableProduct.ExtractList(fields[3], false);

                    // Field 0 becomes the child Id and field 1 its DefaultVisibility, both as raw
                    // strings.
                    var childProduct = new ElasticsearchChildProduct
                                       { Id = fields[0], DefaultVisibility = fields[1], RestrictionGroups = restrictionGroups, AttributeFilters = attributeFilters, WebsiteAttributeFilters = websiteAttributeFilters };

                    collection.Add(childProduct);
                }
            }

            return collection;
        }
    }
}
