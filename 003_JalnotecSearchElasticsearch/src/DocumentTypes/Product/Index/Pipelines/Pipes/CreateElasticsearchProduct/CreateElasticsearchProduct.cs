/*
 * Turns one flat IndexableProduct row into an Elasticsearch product document at pipe order 100.
 * Most fields are copied as they are, and the sort fields are lowercased copies. Multi-valued
 * columns arrive as single strings, which the static Extract helpers split on separator
 * characters: 0xff between entries, 0xfe between fields, and 0xfc and 0xfd for child products.
 * Execute builds the document in one object initializer, then fills the three customer lists from
 * CustomerNames and returns the result object it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Pipes.CreateElasticsearchProduct
{
    public sealed class CreateElasticsearchProduct : IPipe<CreateElasticsearchProductParameter, CreateElasticsearchProductResult>
    {
        /// <summary>
        /// SetSpellingCorrection has Order 200 and reads the document created here, so this pipe's
        /// lower order has to stay below that one.
        /// </summary>
        public int Order => 100;

        public CreateElasticsearchProductResult Execute(IUnitOfWork unitOfWork, CreateElasticsearchProductParameter parameter, CreateElasticsearchProductResult result)
        {
            // ErpNumber, Name, ShortDescription and LanguageCode are lowercased or run through
            // Regex with no null check, so each must be non-null or the pipe throws; the brand
            // name fields use ?. and may be null.
            var indexableProduct = parameter.IndexableProduct;

            // Only ASCII letters, digits and spaces are kept, so "AB-12/3" becomes "AB123" and
            // accented letters are dropped. A null ErpNumber makes Regex.Replace throw; a null
            // ManufacturerItem stays null.
            string erpNumberWithoutSpecialCharacters = Regex.Replace(indexableProduct.ErpNumber, "[^a-zA-Z0-9 ]", string.Empty);
            // Each cleaned value is written twice, to a plain field and an Ngram field, next to
            // the raw value, which is also written twice.
            string manufacturerItemNumberWithoutSpecialCharacters = indexableProduct.ManufacturerItem == null ? null : Regex.Replace(indexableProduct.ManufacturerItem, "[^a-zA-Z0-9 ]", string.Empty);

            // Boost multiplies SearchBoost by the category boost (1 when that is null), and by the
            // brand and product line boosts only when BrandId or ProductLineId is set. For
            // example, 2 × 1 × 1.5 × 1 gives 3 for a product with a 1.5 brand boost and no product
            // line. Id joins ProductId and LanguageCode, so each language gets its own document
            // id. BrandFacet joins the lowercased name, name, id and sort order with char 254,
            // while ProductLineFacet joins its parts with no separator. Filters merges in
            // RootFilters only when RootFilters is non-null.
            result.ElasticsearchProduct = new Models.ElasticsearchProduct
            {
                BasicListPrice = indexableProduct.BasicListPrice,
                BasicSaleEndDate = indexableProduct.BasicSaleEndDate?.DateTime,
                BasicSalePrice = indexableProduct.BasicSalePrice,
                BasicSaleStartDate = indexableProduct.BasicSaleStartDate?.DateTime,
                Boost = Convert.ToSingle(indexableProduct.SearchBoost * (indexableProduct.CategorySearchBoost ?? 1) * (indexableProduct.BrandId != null ? indexableProduct.BrandSearchBoost : 1) * (indexableProduct.ProductLineId != null ? indexableProduct.ProductLineSearchBoost : 1)),
                Content = StripHtmlTags(indexableProduct.Content),
                DefaultVisibility = indexableProduct.DefaultVisibility,
                ErpNumber = indexableProduct.ErpNumber,
                ErpNumberSort = indexableProduct.ErpNumber.ToLower(),
                ErpNumberWithoutSpecialCharacters = erpNumberWithoutSpecialCharacters,
                ErpNumberNgram = indexableProduct.ErpNumber,
                ErpNumberNgramWithoutSpecialCharacters = erpNumberWithoutSpecialCharacters,
                Id = indexableProduct.ProductId + indexableProduct.LanguageCode,
                IsSponsored = indexableProduct.IsSponsored,
                LanguageCode = indexableProduct.LanguageCode.ToLower(),
                LargeImagePath = indexableProduct.LargeImagePath ?? string.Empty,
                ManufacturerItem = indexableProduct.ManufacturerItem,
                ManufacturerItemWithoutSpecialCharacters = manufacturerItemNumberWithoutSpecialCharacters,
                ManufacturerItemNgram = indexableProduct.ManufacturerItem,
                ManufacturerItemNgramWithoutSpecialCharacters = manufacturerItemNumberWithoutSpecialCharacters,
                MediumImagePath = indexableProduct.MediumImagePath ?? string.Empty,
                ModifiedOn = indexableProduct.ModifiedOn?.DateTime,
                Name = indexableProduct.Name,
                NameSort = indexableProduct.Name.ToLower(),
                Price = indexableProduct.Price,
                PriceFacet = indexableProduct.PriceFacet,
                ProductId = indexableProduct.ProductId,
                ProductUrlSegment = indexableProduct.UrlSegment,
                SearchLookup = indexableProduct.SearchLookup,
                ShippingWeight = indexableProduct.ShippingWeight,
                ShortDescription = indexableProduct.ShortDescription,
                ShortDescriptionSort = indexableProduct.ShortDescription.ToLower(),
                SmallImagePath = indexableProduct.SmallImagePath ?? string.Empty,
                SortOrder = indexableProduct.SortOrder,
                Specifications = StripHtmlTags(indexableProduct.Specifications),
                UnitOfMeasure = indexableProduct.UnitOfMeasure,
                UnitOfMeasureDisplay = indexableProduct.UnitOfMeasureDisplay,
                CategoryNames = ExtractList(indexableProduct.CategoryNames).Distinct().ToList(),
                CategoryTree = ExtractList(indexableProduct.CategoryTree),
                Customers = ExtractList(indexableProduct.Customers),
                RestrictionGroups = ExtractList(indexableProduct.RestrictionGroups),
                StyledChildren = ExtractStyledChildrenList(indexableProduct.StyledChildren),
                ChildProducts = ExtractChildProducts(indexableProduct.ChildProducts),
                Websites = ExtractList(indexableProduct.Websites).Distinct().ToList(),
                Personas = ExtractList(indexableProduct.Personas).Distinct().ToList(),

                Categories = ExtractCategoryList(indexableProduct.Categories),
                FilterNames = ExtractWebsiteList(indexableProduct.FilterNames),
                Filters = indexableProduct.RootFilters != null ? ExtractWebsiteList(indexableProduct.Filters).Concat(ExtractWebsiteList(indexableProduct.RootFilters)).Distinct().ToList() : ExtractWebsiteList(indexableProduct.Filters),
                WebsiteFilters = ExtractList(indexableProduct.Filters, false).Concat(ExtractList(indexableProduct.RootFilters, false)).Distinct().ToList(),

                AttributeFilters = ExtractWebsiteList(indexableProduct.AttributeFilters),
                WebsiteAttributeFilters = ExtractList(indexableProduct.AttributeFilters, false),

                Version = parameter.Version,
                ProductCode = indexableProduct.ProductCode,
                ErpDescription = indexableProduct.ErpDescription,
                MetaDescription = indexableProduct.MetaDescription,
                MetaKeywords = indexableProduct.MetaKeywords,
                PageTitle = indexableProduct.PageTitle,
                ModelNumber = indexableProduct.ModelNumber,
                Sku = indexableProduct.Sku,
                UpcCode = indexableProduct.UpcCode,
                Unspsc = indexableProduct.Unspsc,
                PackDescription = indexableProduct.PackDescription,
                UnitOfMeasureDescription = indexableProduct.UnitOfMeasureDescription,
                IsStocked = indexableProduct.IsStocked,
                IsStockedAtWarehouseLevel = indexableProduct.IsStockedAtWarehouseLevel,
                Vendor = indexableProduct.Vendor,
                IsQuoteRequired = indexableProduct.IsQuoteRequired,
                MinimumOrderQty = indexableProduct.MinimumOrderQty,
                BrandId = indexableProduct.BrandId,
                BrandName = indexableProduct.BrandName,
                BrandNameSort = indexableProduct.BrandName?.ToLower(),
                BrandNameFirstCharacter = indexableProduct.BrandNameFirstCharacter?.ToLower(),
                BrandFacet = indexableProduct.BrandName?.ToLower() + Convert.ToChar(254) + indexableProduct.BrandName + Convert.ToChar(254) + indexableProduct.BrandId + Convert.ToChar(254) + indexableProduct.BrandSortOrder,
                ProductLineFacet = indexableProduct.ProductLineName?.ToLower() + indexableProduct.ProductLineName + indexableProduct.ProductLineId,
                BrandProductLineFacet = indexableProduct.BrandId + (indexableProduct.ProductLineId.HasValue ? indexableProduct.ProductLineId.ToString() : null),
                BrandUrlSegment = indexableProduct.BrandUrlSegment,
                BrandSearchBoost = indexableProduct.BrandSearchBoost,
                BrandIsSponsored = indexableProduct.BrandIsSponsored,
                BrandManufacturer = indexableProduct.BrandManufacturer,
                ProductLineId = indexableProduct.ProductLineId,
                ProductLineName = indexableProduct.ProductLineName,
                ProductLineUrlSegment = indexableProduct.ProductLineUrlSegment,
                ProductLineSearchBoost = indexableProduct.ProductLineSearchBoost,
                ProductLineIsFeatured = indexableProduct.ProductLineIsFeatured,
                ProductLineIsSponsored = indexableProduct.ProductLineIsSponsored,
                DocumentNames = ExtractList(indexableProduct.DocumentNames),
                ImageAltText = ExtractList(indexableProduct.ImageAltText),
                CustomersFrequentlyPurchased = ExtractList(indexableProduct.CustomersFrequentlyPurchased),
                CustomersLessFrequentlyPurchased = ExtractList(indexableProduct.CustomersLessFrequentlyPurchased),
                ConfigurationType = indexableProduct.ConfigurationType ?? string.Empty,
                StyleClassId = indexableProduct.StyleClassId,
                TrackInventory = indexableProduct.TrackInventory,
                IsDiscontinued = indexableProduct.IsDiscontinued,
                BrandLogoSmallImagePath = indexableProduct.BrandLogoSmallImagePath ?? string.Empty,
                BrandLogoLargeImagePath = indexableProduct.BrandLogoLargeImagePath ?? string.Empty,
                BrandLogoSmallImagePathExists = !string.IsNullOrWhiteSpace(indexableProduct.BrandLogoSmallImagePath),
                BrandLogoAltText = indexableProduct.BrandLogoAltText ?? string.Empty,
                ProductUnitOfMeasures = ExtractList(indexableProduct.ProductUnitOfMeasures, makeLowerCase: false),
                CustomProperties = ExtractCustomProperties(indexableProduct.CustomProperties),
                Attributes = ExtractAttributes(indexableProduct.Attributes),
                SalePriceLabel = indexableProduct.SalePriceLabel,
                CantBuy = indexableProduct.CantBuy,
                AllowZeroPricing = indexableProduct.AllowZeroPricing,
                StockedWarehouses = ExtractList(indexableProduct.StockedWarehouses).ToList()
            };

            // CustomerNames feeds three separate document lists, so it is parsed after the
            // initializer, which then writes those lists onto the new document.
            ExtractCustomerSpecificData(indexableProduct.CustomerNames, result.ElasticsearchProduct);

            return result;
        }

        /// <summary>
        /// Unlike ExtractList, this keeps both case and empty entries. An empty string gives a list
        /// with one empty string, and "a", 0xff, 0xff, "b" gives a, an empty string, then b. Null
        /// gives an empty list.
        /// </summary>
        private static List<string> ExtractStyledChildrenList(string content)
        {
            return (content?.Split((char)0xff).ToList()) ?? new List<string>();
        }

        /// <summary>
        /// Lowercases by default and splits on char 0xff, dropping empty entries. For example,
        /// "Red", 0xff, "Blue" gives red and blue, and null gives an empty list. Pass makeLowerCase
        /// false to keep the raw values, as WebsiteFilters and ProductUnitOfMeasures do.
        /// </summary>
        internal static List<string> ExtractList(string content, bool makeLowerCase = true)
        {
            if (makeLowerCase)
            {
                content = content?.ToLower();
            }

            return (content?.Split((char)0xff, StringSplitOptions.RemoveEmptyEntries).ToList()) ?? new List<string>();
        }

        /// <summary>
        /// Each 0xff entry holds a customer id, a name, an optional unit of measure and an optional
        /// "Styled" marker, separated by 0xfe. For example, "C1", 0xfe, "Acme", 0xfe, "EA" yields
        /// the facet c1acme, the display value c1Acme and the unit value c1EA.
        /// </summary>
        private static void ExtractCustomerSpecificData(string content, Models.ElasticsearchProduct elasticsearchProduct)
        {
            var customerNameFacets = new List<string>();
            var customerNamesDisplay = new List<string>();
            var customerUnitOfMeasures = new List<string>();

            string[] contentParts = content?.Split((char)0xff, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
            foreach (string contentPart in contentParts)
            {
                // The split keeps empty fields so that each value stays at its fixed position;
                // entries with fewer than two fields are skipped entirely.
                string[] details = contentPart?.Split((char)0xfe) ?? Array.Empty<string>();
                if (details.Length >= 2)
                {
                    // An entry counts as styled only when it has exactly four fields and the
                    // fourth is "Styled". A styled entry adds a name facet but no display name and
                    // no unit of measure.
                    bool isStyled = details.Length == 4 && details[3] == "Styled";

                    // The lowercased id is put directly in front of each value with no separator,
                    // so the reader of these lists must know the id's length to split it off.
                    string customerId = details[0].ToLowerInvariant();
                    if (details.Length >= 2 && details[1].IsNotBlank())
                    {
                        string customerName = details[1];
                        customerNameFacets.Add(customerId + customerName.ToLowerInvariant());
                        if (!isStyled)
                        {
                            customerNamesDisplay.Add(customerId + customerName);
                        }
                    }

                    if (details.Length >= 3 && details[2].IsNotBlank() && !isStyled)
                    {
                        string customerUnitOfMeasure = details[2];
                        customerUnitOfMeasures.Add(customerId + customerUnitOfMeasure);
                    }
                }
            }

            // All three lists are assigned even when the input is null or empty, so these document
            // fields are never null after Execute.
            elasticsearchProduct.CustomerNames = customerNameFacets;
            elasticsearchProduct.CustomerNamesDisplay = customerNamesDisplay;
            elasticsearchProduct.CustomerUnitOfMeasures = customerUnitOfMeasures;
        }

        /// <summary>
        /// Lowercases only the first 72 characters of each entry and keeps the case of the rest.
        /// Every entry must be at least 72 characters long, or Substring throws
        /// ArgumentOutOfRangeException; null input gives an empty list.
        /// </summary>
        internal static List<string> ExtractCategoryList(string content)
        {
            string[] categoryNameValuePairs = content?.Split((char)0xff, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();

            return categoryNameValuePairs.Select(o => o.Substring(0, 72).ToLower() + o.Substring(72)).ToList();
        }

        /// <summary>
        /// Drops the first 36 characters of each entry and removes duplicates, without lowercasing.
        /// An entry shorter than 36 characters makes Substring throw. Callers that need the full
        /// entries use ExtractList with makeLowerCase false on the same string.
        /// </summary>
        internal static List<string> ExtractWebsiteList(string content)
        {
            string[] categoryNameValuePairs = content?.Split((char)0xff, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();

            return categoryNameValuePairs.Select(l => l.Substring(36)).Distinct().ToList();
        }

        /// <summary>
        /// Splits entries on 0xff and each entry on 0xfe with empty parts removed, keeping only
        /// entries with exactly two parts. For example, a key with an empty value collapses to one
        /// part and is skipped. Keys go through ToCamelCase, and a later duplicate key overwrites
        /// an earlier one.
        /// </summary>
        private static Dictionary<string, string> ExtractAttributes(string content)
        {
            var result = new Dictionary<string, string>();

            string[] keyValuePairs = content?.Split((char)0xff, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
            foreach (string keyValuePair in keyValuePairs)
            {
                string[] items = keyValuePair?.Split((char)0xfe, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
                if (items.Length == 2)
                {
                    result[items[0].ToCamelCase()] = items[1];
                }
            }

            return result;
        }

        /// <summary>
        /// Parses CustomProperties exactly as ExtractAttributes parses Attributes: two-part entries
        /// only, camel-cased keys, and the last duplicate wins.
        /// </summary>
        private static Dictionary<string, string> ExtractCustomProperties(string content)
        {
            var result = new Dictionary<string, string>();

            string[] keyValuePairs = content?.Split((char)0xff, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
            foreach (string keyValuePair in keyValuePairs)
            {
                string[] items = keyValuePair?.Split((char)0xfe, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
                if (items.Length == 2)
                {
                    result[items[0].ToCamelCase()] = items[1];
                }
            }

            return result;
        }

        /// <summary>
        /// Child products are separated by 0xfc and their fields by 0xfd, and only entries with
        /// exactly five fields are kept. Field 2 goes through ExtractList as restriction groups.
        /// Field 3 is parsed twice, like the parent's AttributeFilters and WebsiteAttributeFilters.
        /// </summary>
        private static List<Models.ElasticsearchChildProduct> ExtractChildProducts(string content)
        {
            var results = new List<Models.ElasticsearchChildProduct>();

            string[] childProducts = content?.Split((char)0xfc, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();

            foreach (string childProduct in childProducts)
            {
                string[] items = childProduct?.Split((char)0xfd) ?? Array.Empty<string>();
                if (items.Length == 5)
                {
                    var restrictionGroups = ExtractList(items[2]);
                    var attributeFilters = ExtractWebsiteList(items[3]);
                    var websiteAttributeFilters = ExtractList(items[3], makeLowerCase: false);
                    results.Add(new Models.ElasticsearchChildProduct { Id = items[0], DefaultVisibility = items[1], RestrictionGroups = restrictionGroups, AttributeFilters = attributeFilters, WebsiteAttributeFilters = websiteAttributeFilters });
                }
            }

            return results;
        }

        /// <summary>
        /// Returns null, empty or whitespace input unchanged. For example, "&lt;b&gt;A&lt;/b&gt;
        /// &lt;i&gt;B&lt;/i&gt;" becomes " A   B " after tag replacement, "A   B" after Trim, and
        /// "A B" after the whitespace collapse.
        /// </summary>
        internal static string StripHtmlTags(string content)
        {
            if (content.IsBlank())
            {
                return content;
            }

            // will remove the html tags and translate any non-breaking space into a normal space and strip out any extra spaces that results from this
            return Regex.Replace(Regex.Replace(content, "<[^>]+>|&nbsp;", " ").Trim(), @"\s{2,}", " ");
        }
    }
}
