/*
 * Maps one indexable product record onto a Google Cloud Retail search product. Execute reads the
 * indexable product from the parameter and fills typed fields, price info, images and a keyed
 * attribute set. It then stores the finished product on the result it was given and returns that
 * same result. Delimited strings are split by static helpers on SearchIndexableProduct and by
 * ExtractChildProducts and ParseVariantChildren here, while TruncateAndLog caps Title and
 * Description. The only instance state is the catalog settings, which are read only for fallback
 * image paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Google.Cloud.Retail.V2;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Results;
using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index;
using Google.Protobuf.WellKnownTypes;
using Jalnotec.Search.GoogleCloudRetailSearch.Models;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch;
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Pipes.CreateGoogleCloudRetailSearchProduct
{
    /// <summary>
    /// Execute keeps all of its work in locals, so the only instance state is the settings captured
    /// by the constructor.
    /// </summary>
    public sealed class CreateGoogleCloudRetailSearchProduct : IPipe<CreateGoogleCloudRetailSearchProductParameter, CreateGoogleCloudRetailSearchProductResult>
    {
        /// <summary>
        /// Supplies the NotFound large, medium and small image paths used when a product has no
        /// image path of its own.
        /// </summary>
        private readonly CatalogGeneralSettings _catalogSettings;
        
        /// <summary>
        /// Only stores the settings; their image paths are read later, inside Execute, and only
        /// when the fallback images are needed.
        /// </summary>
        public CreateGoogleCloudRetailSearchProduct(
            CatalogGeneralSettings catalogSettings)
        {
            this._catalogSettings = catalogSettings;
        }
        
        /// <summary>
        /// Fixed value of 100, returned the same for every instance.
        /// </summary>
        public int Order => 100;
        
        /// <summary>
        /// Builds the search product from parameter.IndexableProduct and parameter.Version.
        /// Attribute writes receive parameter.LogMessage, and Title and Description truncation
        /// receive parameter.LogWarning. The same result object comes back, with SearchProduct set
        /// only when an indexable product is present.
        /// </summary>
        public CreateGoogleCloudRetailSearchProductResult Execute(
            IUnitOfWork unitOfWork,
            CreateGoogleCloudRetailSearchProductParameter parameter,
            CreateGoogleCloudRetailSearchProductResult result)
        {
            // Removes every character that is not an ASCII letter, digit or space, so "AB-12/x 9"
            // becomes "AB12x 9"; used for the special-character-free ERP number and manufacturer
            // item values.
            Func<string, string> replaceSpecialCharacters = (Func<string, string>)(input =>
            {
                return Regex.Replace(input, "[^a-zA-Z0-9 ]", string.Empty);
            });

            SearchIndexableProduct searchIndexableProduct = parameter.IndexableProduct;

            // With no indexable product there is nothing to map, so the result goes back untouched
            // and SearchProduct keeps whatever value it already had.
            if (((object)searchIndexableProduct == (object)null)) return result;

            // Typed fields are filled in one initializer. ErpNumber, Name and ShortDescription are
            // lowercased directly, so they must be non-null, while brand values use ?. and become
            // null when missing. Delimited strings are split by the SearchIndexableProduct
            // helpers, with duplicates removed from CategoryNames, Websites, Personas and the
            // merged filter lists. StyledChildren is parsed twice: once as a plain list and once,
            // through an array, into VariantChildren. Title is the short description capped at
            // 1000 characters, and Description is the HTML-stripped content capped at 5000; both
            // warn through parameter.LogWarning.
            GoogleCloudRetailSearchProduct cloudRetailSearchProduct = new GoogleCloudRetailSearchProduct()
            {
                Id = searchIndexableProduct.ProductId.ToString(),
                Name = searchIndexableProduct.Name,
                Uri = searchIndexableProduct.UrlSegment,
                PrimaryProudctId = searchIndexableProduct.StyleParentId,
                LanguageCode = searchIndexableProduct.LanguageCode.ToLower(),
                Categories = SearchIndexableProduct.ExtractCategoryList(searchIndexableProduct.Categories),
                DefaultVisibility = searchIndexableProduct.DefaultVisibility,
                ErpNumber = searchIndexableProduct.ErpNumber,
                ErpNumberSort = searchIndexableProduct.ErpNumber.ToLower(),
                ErpNumberNgram = searchIndexableProduct.ErpNumber,
                ErpNumberNgramWithoutSpecialCharacters = replaceSpecialCharacters(searchIndexableProduct.ErpNumber),
                IsSponsored = searchIndexableProduct.IsSponsored,
                ManufacturerItemNgram = searchIndexableProduct.ManufacturerItem,
                ManufacturerItemNgramWithoutSpecialCharacters = replaceSpecialCharacters(searchIndexableProduct.ManufacturerItem),
                NameSort = searchIndexableProduct.Name.ToLower(),
                Price = searchIndexableProduct.Price,
                PriceFacet = searchIndexableProduct.PriceFacet,
                ProductId = searchIndexableProduct.ProductId,
                ProductUrlSegment = searchIndexableProduct.UrlSegment,
                ShortDescription = searchIndexableProduct.ShortDescription,
                ShortDescriptionSort = searchIndexableProduct.ShortDescription.ToLower(),
                SortOrder = searchIndexableProduct.SortOrder,
                CategoryNames = SearchIndexableProduct.ExtractList(searchIndexableProduct.CategoryNames, true).Distinct<string>().ToList<string>(),
                CategoryTree = SearchIndexableProduct.ExtractList(searchIndexableProduct.CategoryTree, true),
                Customers = SearchIndexableProduct.ExtractList(searchIndexableProduct.Customers, true),
                RestrictionGroups = SearchIndexableProduct.ExtractList(searchIndexableProduct.RestrictionGroups, true),
                StyledChildren = SearchIndexableProduct.ExtractStyledChildrenList(searchIndexableProduct.StyledChildren),
                ChildProducts = ExtractChildProducts(searchIndexableProduct.ChildProducts),
                Websites = SearchIndexableProduct.ExtractList(searchIndexableProduct.Websites, true).Distinct<string>().ToList<string>(),
                Personas = SearchIndexableProduct.ExtractList(searchIndexableProduct.Personas, true).Distinct<string>().ToList<string>(),
                FilterNames = SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct.FilterNames),
                Filters = searchIndexableProduct.RootFilters != null ? SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct.Filters).Concat<string>((IEnumerable<string>)SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct.RootFilters)).Distinct<string>().ToList<string>() : SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct.Filters),
                WebsiteFilters = SearchIndexableProduct.ExtractList(searchIndexableProduct.Filters, false).Concat<string>((IEnumerable<string>)SearchIndexableProduct.ExtractList(searchIndexableProduct.RootFilters, false)).Distinct<string>().ToList<string>(),
                AttributeFilters = SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct.AttributeFilters),
                WebsiteAttributeFilters = SearchIndexableProduct.ExtractList(searchIndexableProduct.AttributeFilters, false),
                Version = parameter.Version,
                IsStocked = searchIndexableProduct.IsStocked,
                IsStockedAtWarehouseLevel = searchIndexableProduct.IsStockedAtWarehouseLevel,
                BrandId = searchIndexableProduct.BrandId,
                BrandName = searchIndexableProduct.BrandName,
                BrandNameSort = searchIndexableProduct.BrandName?.ToLower(),
                BrandNameFirstCharacter = searchIndexableProduct.BrandNameFirstCharacter?.ToLower(),
                BrandFacet = searchIndexableProduct.BrandName?.ToLower() + Convert.ToChar(254) + string.Format("{0}{1}", (object)searchIndexableProduct.BrandName, (object)Convert.ToChar(254)) + string.Format("{0}{1}", (object)searchIndexableProduct.BrandId, (object)Convert.ToChar(254)) + string.Format("{0}", (object)searchIndexableProduct.BrandSortOrder),
                ProductLineFacet = searchIndexableProduct.ProductLineName?.ToLower() + searchIndexableProduct.ProductLineName + searchIndexableProduct.ProductLineId.ToString(),
                BrandProductLineFacet = searchIndexableProduct.BrandId.ToString() + searchIndexableProduct.ProductLineId?.ToString(),
                BrandUrlSegment = searchIndexableProduct.BrandUrlSegment,
                BrandIsSponsored = searchIndexableProduct.BrandIsSponsored,
                BrandManufacturer = searchIndexableProduct.BrandManufacturer,
                BrandSortOrder = searchIndexableProduct.BrandSortOrder,
                ProductLineId = searchIndexableProduct.ProductLineId,
                ProductLineName = searchIndexableProduct.ProductLineName,
                ProductLineUrlSegment = searchIndexableProduct.ProductLineUrlSegment,
                ProductLineIsFeatured = searchIndexableProduct.ProductLineIsFeatured,
                ProductLineIsSponsored = searchIndexableProduct.ProductLineIsSponsored,
                DocumentNames = SearchIndexableProduct.ExtractList(searchIndexableProduct.DocumentNames, true),
                ImageAltText = SearchIndexableProduct.ExtractList(searchIndexableProduct.ImageAltText, true),
                CustomersFrequentlyPurchased = SearchIndexableProduct.ExtractList(searchIndexableProduct.CustomersFrequentlyPurchased, true),
                CustomersLessFrequentlyPurchased = SearchIndexableProduct.ExtractList(searchIndexableProduct.CustomersLessFrequentlyPurchased, true),
                BrandLogoSmallImagePathExists = !string.IsNullOrWhiteSpace(searchIndexableProduct.BrandLogoSmallImagePath),
                SalePriceLabel = searchIndexableProduct.SalePriceLabel,
                CantBuy = searchIndexableProduct.CantBuy,
                AllowZeroPricing = searchIndexableProduct.AllowZeroPricing,
                StockedWarehouses = SearchIndexableProduct.ExtractList(searchIndexableProduct.StockedWarehouses, true).ToList<string>(),            
                VariantChildren = this.ParseVariantChildren((IList<string>)SearchIndexableProduct.ExtractStyledChildrenList(searchIndexableProduct.StyledChildren).ToArray<string>()),
                Title = this.TruncateAndLog(searchIndexableProduct.ShortDescription, 1000, "Retail Search supports Title length up to 1000 characters. Try reducing the length of this field otherwise a truncated value will be stored on the Retail Search catalog", parameter.LogWarning),
                Description = this.TruncateAndLog(SearchIndexableProduct.StripHtmlTags(searchIndexableProduct.Content), 5000, "Retail Search supports Description length up to 5000 characters. Try reducing the length of this field otherwise a truncated value will be stored on the Retail Search catalog", parameter.LogWarning),
                GoogleCategories = SearchIndexableProduct.ExtractHierarchyFromList(searchIndexableProduct.CategoryHierarchy)
                    .Where(x => x.IsNotBlank()).ToList()
            };

            // Blank hierarchy entries were already filtered out above; if none remain, the single
            // value "Uncategorized" is stored so GoogleCategories is never empty.
            if (!cloudRetailSearchProduct.GoogleCategories.Any())
                cloudRetailSearchProduct.GoogleCategories = new List<string>() { "Uncategorized" };

            // PriceInfo takes float prices, so the basic sale price becomes Price and the basic
            // list price becomes OriginalPrice through a cast to float.
            cloudRetailSearchProduct.PriceInfo = new PriceInfo();
            cloudRetailSearchProduct.PriceInfo.Price = (float)searchIndexableProduct.BasicSalePrice;
            cloudRetailSearchProduct.PriceInfo.OriginalPrice = (float)searchIndexableProduct.BasicListPrice;

            // The expiry is set only when a sale end date exists. UtcDateTime turns the offset
            // value into a UTC DateTime, which is the kind Timestamp.FromDateTime requires.
            if(searchIndexableProduct.BasicSaleEndDate != null)
                cloudRetailSearchProduct.PriceInfo.PriceExpireTime = Timestamp.FromDateTime(searchIndexableProduct.BasicSaleEndDate.Value.UtcDateTime);


            // The product's own images are added in the order small, medium, large, and any path
            // that is null or empty is skipped; a product with only a large path therefore gets
            // one image.
            if (!searchIndexableProduct.SmallImagePath.IsNullOrEmpty())
            {
                cloudRetailSearchProduct.Images.Add(new Image()
                {
                    Uri = searchIndexableProduct.SmallImagePath
                });
            }

            if (!searchIndexableProduct.MediumImagePath.IsNullOrEmpty())
            {
                cloudRetailSearchProduct.Images.Add(new Image()
                {
                    Uri = searchIndexableProduct.MediumImagePath
                });
            }

            if (!searchIndexableProduct.LargeImagePath.IsNullOrEmpty())
            {
                cloudRetailSearchProduct.Images.Add(new Image()
                {
                    Uri = searchIndexableProduct.LargeImagePath
                });
            }

            // Fallback used only when none of the three product paths was set. The catalog's
            // NotFound images are added in the order large, medium, small, which is the reverse of
            // the order used for the product's own images.
            if (cloudRetailSearchProduct.Images.IsNullOrEmpty())
            {
                cloudRetailSearchProduct.Images.Add(new Image()
                {
                    Uri = this._catalogSettings.NotFoundLargeImagePath
                });

                cloudRetailSearchProduct.Images.Add(new Image()
                {
                    Uri = this._catalogSettings.NotFoundMediumImagePath
                });

                cloudRetailSearchProduct.Images.Add(new Image()
                {
                    Uri = this._catalogSettings.NotFoundSmallImagePath
                });
            }
            
            // Each call below writes one named value into Attributes, and the text calls pass
            // parameter.LogMessage along. Content and Specifications have their HTML stripped
            // before they are stored.
            cloudRetailSearchProduct.Attributes.AddText("Content", SearchIndexableProduct.StripHtmlTags(searchIndexableProduct.Content), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("DefaultVisibility", searchIndexableProduct.DefaultVisibility, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("ErpNumber", searchIndexableProduct.ErpNumber, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("ErpNumberSort", searchIndexableProduct.ErpNumber.ToLower(), parameter.LogMessage);
            // The value is lowercased before special characters are removed, so "AB-12" is stored
            // as "ab12", while the typed ErpNumberNgramWithoutSpecialCharacters keeps the original
            // case.
            cloudRetailSearchProduct.Attributes.AddText("ErpNumberWithoutSpecialCharacters", replaceSpecialCharacters(searchIndexableProduct.ErpNumber.ToLower()), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddBool("IsSponsored", new bool?(searchIndexableProduct.IsSponsored));
            cloudRetailSearchProduct.Attributes.AddText("ManufacturerItem", searchIndexableProduct.ManufacturerItem, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddNumber("Price", new decimal?(searchIndexableProduct.Price));
            cloudRetailSearchProduct.Attributes.AddText("PriceFacet", searchIndexableProduct?.PriceFacet?.ToString(), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddNumber("ShippingWeight", searchIndexableProduct?.ShippingWeight);
            cloudRetailSearchProduct.Attributes.AddText("ShortDescriptionSort", searchIndexableProduct?.ShortDescription.ToLower(), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddNumber("SortOrder", searchIndexableProduct != null ? new int?(searchIndexableProduct.SortOrder) : new int?());
            cloudRetailSearchProduct.Attributes.AddText("Specifications", SearchIndexableProduct.StripHtmlTags(searchIndexableProduct?.Specifications), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("UnitOfMeasure", searchIndexableProduct?.UnitOfMeasure, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("UnitOfMeasureDisplay", searchIndexableProduct?.UnitOfMeasureDisplay, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("RestrictionGroups", SearchIndexableProduct.ExtractList(searchIndexableProduct?.RestrictionGroups, true), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("Personas", SearchIndexableProduct.ExtractList(searchIndexableProduct?.Personas ?? string.Empty, true).Distinct<string>().ToList<string>(), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("FilterNames", SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct?.FilterNames ?? string.Empty), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("FilterNames", SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct?.FilterNames ?? string.Empty), parameter.LogMessage);
            // When RootFilters is present, the website lists from Filters and RootFilters are
            // merged and duplicates are removed; otherwise only the Filters list is stored.
            // WebsiteFilters on the next line always concatenates both sources.
            cloudRetailSearchProduct.Attributes.AddText("Filters", searchIndexableProduct?.RootFilters != null ? SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct?.Filters ?? string.Empty).Concat<string>((IEnumerable<string>)SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct?.RootFilters ?? string.Empty)).Distinct<string>().ToList<string>() : SearchIndexableProduct.ExtractWebsiteList(searchIndexableProduct?.Filters), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("WebsiteFilters", SearchIndexableProduct.ExtractList(searchIndexableProduct?.Filters ?? string.Empty, false).Concat<string>((IEnumerable<string>)SearchIndexableProduct.ExtractList(searchIndexableProduct?.RootFilters ?? string.Empty, false)).Distinct<string>().ToList<string>(), parameter.LogMessage);
            // Same guid as the typed Version field, taken from the parameter rather than from the
            // product record.
            cloudRetailSearchProduct.Attributes.AddGuid("Version", new Guid?(parameter.Version));
            cloudRetailSearchProduct.Attributes.AddText("ProductCode", searchIndexableProduct.ProductCode, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("ErpDescription", searchIndexableProduct.ErpDescription, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("MetaDescription", searchIndexableProduct.MetaDescription, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("MetaKeywords", searchIndexableProduct.MetaKeywords, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("PageTitle", searchIndexableProduct.PageTitle, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("ModelNumber", searchIndexableProduct.ModelNumber, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("Sku", searchIndexableProduct.Sku, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("UpcCode", searchIndexableProduct.UpcCode, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("Unspsc", searchIndexableProduct.Unspsc, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("PackDescription", searchIndexableProduct.PackDescription, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("UnitOfMeasureDescription", searchIndexableProduct.UnitOfMeasureDescription, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddBool("IsStocked", new bool?(searchIndexableProduct.IsStocked));
            cloudRetailSearchProduct.Attributes.AddText("Vendor", searchIndexableProduct.Vendor, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddBool("IsStockedAtWarehouseLevel", new bool?(searchIndexableProduct.IsStockedAtWarehouseLevel));
            cloudRetailSearchProduct.Attributes.AddBool("IsQuoteRequired", new bool?(searchIndexableProduct.IsQuoteRequired));
            cloudRetailSearchProduct.Attributes.AddNumber("MinimumOrderQty", new int?(searchIndexableProduct.MinimumOrderQty));
            cloudRetailSearchProduct.Attributes.AddGuid("BrandId", searchIndexableProduct.BrandId);
            cloudRetailSearchProduct.Attributes.AddText("BrandName", searchIndexableProduct.BrandName, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("BrandNameSort", searchIndexableProduct.BrandName, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("BrandNameFirstCharacter", searchIndexableProduct.BrandNameFirstCharacter, parameter.LogMessage);
            // BrandFacet packs four parts joined by character 254: the lowercased brand name, the
            // brand name as stored, the brand id and the brand sort order. For the name "Blue" and
            // sort order 3 the value is "blue", separator, "Blue", separator, id, separator, "3".
            // A null brand name leaves the first two parts empty but keeps all three separators.
            cloudRetailSearchProduct.Attributes.AddText("BrandFacet", searchIndexableProduct.BrandName?.ToLower() + Convert.ToChar(254).ToString() + string.Format("{0}{1}", (object)searchIndexableProduct.BrandName, (object)Convert.ToChar(254)) + string.Format("{0}{1}", (object)searchIndexableProduct.BrandId, (object)Convert.ToChar(254)) + string.Format("{0}", (object)searchIndexableProduct.BrandSortOrder), parameter.LogMessage);
            // ProductLineFacet and BrandProductLineFacet join their parts with no separator.
            // Nullable ToString gives an empty string when there is no value, so a missing product
            // line id adds nothing to either facet.
            cloudRetailSearchProduct.Attributes.AddText("ProductLineFacet", searchIndexableProduct.ProductLineName?.ToLower() + searchIndexableProduct.ProductLineName + searchIndexableProduct.ProductLineId.ToString(), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("BrandProductLineFacet", searchIndexableProduct.BrandId.ToString() + searchIndexableProduct.ProductLineId?.ToString(), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("BrandUrlSegment", searchIndexableProduct.BrandUrlSegment, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddBool("BrandIsSponsored", searchIndexableProduct.BrandIsSponsored);
            cloudRetailSearchProduct.Attributes.AddNumber("BrandSortOrder", new int?(searchIndexableProduct.BrandSortOrder));
            cloudRetailSearchProduct.Attributes.AddGuid("ProductLineId", searchIndexableProduct.ProductLineId);
            cloudRetailSearchProduct.Attributes.AddText("ProductLineName", searchIndexableProduct.ProductLineName, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("ProductLineUrlSegment", searchIndexableProduct.ProductLineUrlSegment, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddNumber("ProductLineSearchBoost", new decimal?(searchIndexableProduct.ProductLineSearchBoost));
            cloudRetailSearchProduct.Attributes.AddBool("ProductLineIsFeatured", searchIndexableProduct.ProductLineIsFeatured);
            cloudRetailSearchProduct.Attributes.AddBool("ProductLineIsSponsored", searchIndexableProduct.ProductLineIsSponsored);
            cloudRetailSearchProduct.Attributes.AddText("DocumentNames", SearchIndexableProduct.ExtractList(searchIndexableProduct.DocumentNames, true), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("ImageAltText", searchIndexableProduct.ImageAltText, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("ConfigurationType", searchIndexableProduct.ConfigurationType, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddBool("TrackInventory", new bool?(searchIndexableProduct.TrackInventory));
            cloudRetailSearchProduct.Attributes.AddBool("IsDiscontinued", new bool?(searchIndexableProduct.IsDiscontinued));
            cloudRetailSearchProduct.Attributes.AddText("BrandLogoSmallImagePath", searchIndexableProduct.BrandLogoSmallImagePath, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("BrandLogoLargeImagePath", searchIndexableProduct.BrandLogoLargeImagePath, parameter.LogMessage);
            // True only when the small logo path contains a non-whitespace character, matching the
            // typed field of the same name set above.
            cloudRetailSearchProduct.Attributes.AddBool("BrandLogoSmallImagePathExists", new bool?(!string.IsNullOrWhiteSpace(searchIndexableProduct.BrandLogoSmallImagePath)));
            cloudRetailSearchProduct.Attributes.AddText("ProductUnitOfMeasures", SearchIndexableProduct.ExtractList(searchIndexableProduct?.ProductUnitOfMeasures, false), parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("BrandLogoAltText", searchIndexableProduct.BrandLogoAltText, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddText("SalePriceLabel", searchIndexableProduct.SalePriceLabel, parameter.LogMessage);
            cloudRetailSearchProduct.Attributes.AddBool("CantBuy", new bool?(searchIndexableProduct.CantBuy));
            cloudRetailSearchProduct.Attributes.AddBool("AllowZeroPricing", new bool?(searchIndexableProduct.AllowZeroPricing));
            // The stocked warehouses are written as a text list so the catalog can filter on them.
            cloudRetailSearchProduct.Attributes.AddText("StockedWarehouses", SearchIndexableProduct.ExtractList(searchIndexableProduct.StockedWarehouses, true), parameter.LogMessage);
            // The product's own attributes, and after them its custom properties, are unpacked
            // into key/value pairs and written as text attributes after all the fixed keys.
            foreach (KeyValuePair<string, string> keyValuePair in SearchIndexableProduct.ExtractAttributes(searchIndexableProduct.Attributes))
                cloudRetailSearchProduct.Attributes.AddText(keyValuePair.Key, keyValuePair.Value, parameter.LogMessage);
            foreach (KeyValuePair<string, string> customProperty in SearchIndexableProduct.ExtractCustomProperties(searchIndexableProduct.CustomProperties))
                cloudRetailSearchProduct.Attributes.AddText(customProperty.Key, customProperty.Value, parameter.LogMessage);

            // Attributes are capped at 200 entries. When there are more, the first 200 in the
            // dictionary's enumeration order are copied into a new dictionary and the rest are
            // dropped.
            if (cloudRetailSearchProduct.Attributes.Count > 200)

                cloudRetailSearchProduct.Attributes = cloudRetailSearchProduct.Attributes.Take(200).ToDictionary(x => x.Key, x => x.Value);

            // The product is attached only here, after every field, image and attribute has been
            // set.
            result.SearchProduct = cloudRetailSearchProduct;
            return result;
        }

        /// <summary>
        /// Returns the content unchanged when it fits, otherwise its first length characters. The
        /// message goes to the callback when one is given, and otherwise to LogHelper as a warning.
        /// For example, a 1200-character short description with length 1000 logs once and keeps
        /// characters 0 to 999. Content must be non-null, because its Length is read first.
        /// </summary>
        private string TruncateAndLog(string content, int length, string message, Action<string> logMessage)
        {
            if (content.Length > length)
            {
                if (logMessage != null)
                {
                    logMessage(message);
                }
                else
                {
                    LogHelper.For(this).Warn(message);
                }

                return content.Substring(0, length);
            }

            return content;
        }

        /// <summary>
        /// Splits the string on character 252 into entries, skipping empty ones, then splits each
        /// entry on character 253 into fields. Only entries with exactly four fields become a
        /// child; any other entry is dropped without a log. A null string yields an empty list.
        /// </summary>
        private static List<ISearchChildProductObject> ExtractChildProducts(string content)
        {
            List<ISearchChildProductObject> objectList = new List<ISearchChildProductObject>();
            foreach (string str1 in (content != null ? content.Split(new char[1]
            {
                Convert.ToChar(252)
            }, StringSplitOptions.RemoveEmptyEntries) : null) ?? new string[0])
            {
                string[] strArray = (str1 != null ? str1.Split(Convert.ToChar(253)) : null) ?? new string[0];
                if (strArray.Length == 4)
                {
                    // Fields are read in the order id, default visibility, restriction groups,
                    // filters. The fourth field is read twice: its website list goes to
                    // AttributeFilters and its ExtractList form goes to WebsiteAttributeFilters.
                    List<string> restrictionGroups = SearchIndexableProduct.ExtractList(strArray[2], true);
                    List<string> filters = SearchIndexableProduct.ExtractWebsiteList(strArray[3]);
                    List<string> attributeFilters = SearchIndexableProduct.ExtractList(strArray[3], false);
                    objectList.Add(new GoogleCloudRetailSearchChildProduct()
                    {
                        Id = strArray[0],
                        DefaultVisibility = strArray[1],
                        RestrictionGroups = restrictionGroups,
                        AttributeFilters = filters,
                        WebsiteAttributeFilters = attributeFilters
                    });
                }
            }
            return objectList;
        }
        
        /// <summary>
        /// Variant children arrive as a flat list in which every 15 consecutive entries describe
        /// one child. Each VariantChildDto receives its start index and the whole list, so 30
        /// entries give DTOs starting at 0 and 15. A count that is not a multiple of 15, such as
        /// 31, yields no children at all, and an empty list also yields none. Being an iterator, it
        /// runs lazily and again on each enumeration.
        /// </summary>
        private IEnumerable<VariantChildDto> ParseVariantChildren(IList<string> variantChildren)
        {
            if (variantChildren.Count() % 15 != 0)
            {
                yield break;
            }
            for (int childIndex = 0; childIndex < variantChildren.Count; childIndex += 15)
            {
                yield return new VariantChildDto(childIndex, variantChildren);
            }
        }
    }
}
