/*
 * Converts one SearchIndexableProduct into a HawksearchProduct document by copying each scalar
 * into a list-valued field and deriving normalized, lowercased sort, boost and facet fields.
 * Serialized collections are split through the SearchIndexableProduct Extract helpers, and
 * CategoryNames, Websites, Personas and WebsiteFilters are deduplicated with Distinct. Custom
 * properties and attributes are added as prefixed extension properties. The finished document is
 * stored on the shared result object, where SetSpellingCorrection, with a higher Order, reads it
 * to build its spelling text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Product;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Pipes.CreateHawksearchProduct
{
    public sealed class CreateHawksearchProduct : IPipe<CreateHawksearchProductParameter, CreateHawksearchProductResult>
    {
        /// <summary>
        /// Order 100 sits below SetSpellingCorrection's 200. That pipe dereferences
        /// result.SearchProduct without a null check, so it depends on this pipe having assigned it
        /// first.
        /// </summary>
        public int Order => 100;

        /// <summary>
        /// The document id concatenates ProductId and LanguageCode with no separator, so one
        /// product indexed in two languages yields two distinct ids. Boost multiplies SearchBoost
        /// by CategorySearchBoost (1 when null), by BrandSearchBoost only when BrandId is set, and
        /// by ProductLineSearchBoost only when ProductLineId is set. For example, SearchBoost 2, no
        /// category boost, brand boost 1.5 and no product line give 2 × 1 × 1.5 × 1 = 3, converted
        /// to float. Nullable DateTimeOffset dates are stored through .DateTime, which keeps the
        /// clock time and drops the offset.
        /// </summary>
        public CreateHawksearchProductResult Execute(IUnitOfWork unitOfWork, CreateHawksearchProductParameter parameter, CreateHawksearchProductResult result)
        {
            // ErpNumber, Name and ShortDescription must be non-null. ErpNumber goes through
            // Regex.Replace and ToLower, and Name and ShortDescription go through ToLower, with no
            // null check, so a null in any of them throws; BrandName and BrandNameFirstCharacter
            // use ?. and may be null. DefaultVisibility falls back to "Everywhere" when blank.
            // LargeImagePath, ConfigurationType, SalePriceLabel and the brand logo paths and alt
            // text replace null with an empty string before WrapInList.
            // BrandLogoSmallImagePathExists is true only for a path that is not null, empty or
            // whitespace.
            var indexable = parameter.IndexableProduct;

            // The pattern drops every character that is not an ASCII letter, digit or space, so
            // "AB-12/3.x" becomes "AB123x". This stripped form feeds both the plain and the n-gram
            // no-special-character fields.
            string erpNumberWithoutSpecialCharacter = Regex.Replace(indexable.ErpNumber, "[^a-zA-Z0-9 ]", string.Empty);
            // ManufacturerItem is optional, so a null is kept as null rather than passed to
            // Regex.Replace, which throws ArgumentNullException on a null input.
            string manufacturerItemWithoutSpecialCharacter = indexable.ManufacturerItem == null ? null : Regex.Replace(indexable.ManufacturerItem, "[^a-zA-Z0-9 ]", string.Empty);


            // BrandFacet joins lowercased brand name, brand name, brand id and brand sort order,
            // with the character of code 254 between each part. As an interpolated string it is
            // never null, so a product with no brand still gets the three separators.
            // ProductLineFacet concatenates lowercased name, name and id with no separator; for
            // example, name "Pro" gives "proPro" followed by the id. BrandProductLineFacet joins
            // brand id and product line id text the same way. Nulls in string concatenation become
            // empty text, so these facets are empty rather than null when their parts are missing.
            var searchProduct = new HawksearchProduct
            {
                BasicListPrice = indexable.BasicListPrice.IfNotNullWrapInList(),
                BasicSaleEndDate = indexable.BasicSaleEndDate == null ? null : new List<DateTime?> { indexable.BasicSaleEndDate.GetValueOrDefault().DateTime },
                BasicSalePrice = indexable.BasicSalePrice.IfNotNullWrapInList(),
                BasicSaleStartDate = indexable.BasicSaleStartDate == null ? null : new List<DateTime?> { indexable.BasicSaleStartDate.GetValueOrDefault().DateTime },
                Boost = Convert.ToSingle(indexable.SearchBoost * (indexable.CategorySearchBoost ?? 1) * (indexable.BrandId != null ? indexable.BrandSearchBoost : 1) * (indexable.ProductLineId != null ? indexable.ProductLineSearchBoost : 1)).IfNotNullWrapInList(),
                Content = SearchIndexableProduct.StripHtmlTags(indexable.Content).IfNotNullWrapInList(),
                DefaultVisibility = (!indexable.DefaultVisibility.IsBlank() ? indexable.DefaultVisibility : ProductDefaultVisibility.Everywhere.ToString()).IfNotNullWrapInList(),
                ErpNumber = indexable.ErpNumber.IfNotNullWrapInList(),
                ErpNumberSort = indexable.ErpNumber.ToLower().IfNotNullWrapInList(),
                ErpNumberWithoutSpecialCharacters = erpNumberWithoutSpecialCharacter.IfNotNullWrapInList(),
                ErpNumberNgram = indexable.ErpNumber.IfNotNullWrapInList(),
                ErpNumberNgramWithoutSpecialCharacters = erpNumberWithoutSpecialCharacter.IfNotNullWrapInList(),
                Id = $"{indexable.ProductId}{indexable.LanguageCode}".IfNotNullWrapInList(),
                IsSponsored = indexable.IsSponsored.IfNotNullWrapInList(),
                LanguageCode = indexable.LanguageCode.ToLower().IfNotNullWrapInList(),
                LargeImagePath = (indexable.LargeImagePath ?? string.Empty).WrapInList(),
                ManufacturerItem = indexable.ManufacturerItem.IfNotNullWrapInList(),
                ManufacturerItemWithoutSpecialCharacters = manufacturerItemWithoutSpecialCharacter.IfNotNullWrapInList(),
                ManufacturerItemNgram = indexable.ManufacturerItem.IfNotNullWrapInList(),
                ManufacturerItemNgramWithoutSpecialCharacters = manufacturerItemWithoutSpecialCharacter.IfNotNullWrapInList(),
                MediumImagePath = indexable.MediumImagePath.IfNotNullWrapInList(),
                ModifiedOn = indexable.ModifiedOn == null ? null : new List<DateTime?> { indexable.ModifiedOn.GetValueOrDefault().DateTime },
                Name = indexable.Name.IfNotNullWrapInList(),
                NameSort = indexable.Name.ToLower().IfNotNullWrapInList(),
                Price = (indexable.Price).IfNotNullWrapInList(),
                PriceFacet = (indexable.PriceFacet).IfNotNullWrapInList(),
                ProductId = (indexable.ProductId).IfNotNullWrapInList(),
                ProductUrlSegment = (indexable.UrlSegment).IfNotNullWrapInList(),
                SearchLookup = (indexable.SearchLookup).IfNotNullWrapInList(),
                ShippingWeight = (indexable.ShippingWeight).IfNotNullWrapInList(),
                ShortDescription = (indexable.ShortDescription).IfNotNullWrapInList(),
                ShortDescriptionSort = indexable.ShortDescription.ToLower().IfNotNullWrapInList(),
                SmallImagePath = indexable.SmallImagePath.IfNotNullWrapInList(),
                SortOrder = indexable.SortOrder.IfNotNullWrapInList(),
                Specifications = SearchIndexableProduct.StripHtmlTags(indexable.Specifications).IfNotNullWrapInList(),
                UnitOfMeasure = (indexable.UnitOfMeasure).IfNotNullWrapInList(),
                UnitOfMeasureDisplay = (indexable.UnitOfMeasureDisplay).IfNotNullWrapInList(),
                CategoryNames = SearchIndexableProduct.ExtractList(indexable.CategoryNames, true).Distinct().ToList(),
                CategoryTree = SearchIndexableProduct.ExtractList(indexable.CategoryTree, true),
                Customers = SearchIndexableProduct.ExtractList(indexable.Customers, true),
                RestrictionGroups = SearchIndexableProduct.ExtractList(indexable.RestrictionGroups, true),
                StyledChildren = SearchIndexableProduct.ExtractStyledChildrenList(indexable.StyledChildren),
                Websites = SearchIndexableProduct.ExtractList(indexable.Websites, true).Distinct().ToList(),
                Personas = SearchIndexableProduct.ExtractList(indexable.Personas, true).Distinct().ToList(),
                Categories = SearchIndexableProduct.ExtractCategoryList(indexable.Categories),
                CategoryIds = SearchIndexableProduct.ExtractCategoryIdList(indexable.Categories),
                FilterNames = SearchIndexableProduct.ExtractWebsiteList(indexable.FilterNames),
                Filters = SearchIndexableProduct.ExtractWebsiteList(indexable.Filters),
                FilterIds = SearchIndexableProduct.ExtractFilterIdList(indexable.Filters),
                WebsiteFilters = SearchIndexableProduct.ExtractList(indexable.Filters, false).Distinct().ToList(),
                Version = parameter.Version.IfNotNullWrapInList(),
                ProductCode = indexable.ProductCode.IfNotNullWrapInList(),
                ErpDescription = indexable.ErpDescription.IfNotNullWrapInList(),
                MetaDescription = indexable.MetaDescription.IfNotNullWrapInList(),
                MetaKeywords = indexable.MetaKeywords.IfNotNullWrapInList(),
                PageTitle = indexable.PageTitle.IfNotNullWrapInList(),
                ModelNumber = indexable.ModelNumber.IfNotNullWrapInList(),
                Sku = indexable.Sku.IfNotNullWrapInList(),
                UpcCode = indexable.UpcCode.IfNotNullWrapInList(),
                Unspsc = indexable.Unspsc.IfNotNullWrapInList(),
                PackDescription = indexable.PackDescription.IfNotNullWrapInList(),
                UnitOfMeasureDescription = indexable.UnitOfMeasureDescription.IfNotNullWrapInList(),
                IsStocked = indexable.IsStocked.IfNotNullWrapInList(),
                IsStockedAtWarehouseLevel = indexable.IsStockedAtWarehouseLevel.IfNotNullWrapInList(),
                Vendor = indexable.Vendor.IfNotNullWrapInList(),
                IsQuoteRequired = indexable.IsQuoteRequired.IfNotNullWrapInList(),
                MinimumOrderQty = indexable.MinimumOrderQty.IfNotNullWrapInList(),
                BrandId = indexable.BrandId.IfNotNullWrapInList(),
                BrandName = indexable.BrandName.IfNotNullWrapInList(),
                BrandNameSort = indexable.BrandName?.ToLower().IfNotNullWrapInList(),
                BrandNameFirstCharacter = indexable.BrandNameFirstCharacter?.ToLower().IfNotNullWrapInList(),
                BrandFacet = ($"{indexable.BrandName?.ToLower()}{Convert.ToChar(254)}" + $"{indexable.BrandName}{Convert.ToChar(254)}" + $"{indexable.BrandId}{Convert.ToChar(254)}" + $"{indexable.BrandSortOrder}").IfNotNullWrapInList(),
                ProductLineFacet = (indexable.ProductLineName?.ToLower() + indexable.ProductLineName + indexable.ProductLineId).IfNotNullWrapInList(),
                BrandProductLineFacet = (indexable.BrandId + indexable.ProductLineId?.ToString()).IfNotNullWrapInList(),
                BrandUrlSegment = indexable.BrandUrlSegment.IfNotNullWrapInList(),
                BrandSearchBoost = indexable.BrandSearchBoost.IfNotNullWrapInList(),
                BrandIsSponsored = indexable.BrandIsSponsored.IfNotNullWrapInList(),
                BrandManufacturer = indexable.BrandManufacturer.IfNotNullWrapInList(),
                ProductLineId = indexable.ProductLineId.IfNotNullWrapInList(),
                ProductLineName = indexable.ProductLineName.IfNotNullWrapInList(),
                ProductLineUrlSegment = indexable.ProductLineUrlSegment.IfNotNullWrapInList(),
                ProductLineSearchBoost = indexable.ProductLineSearchBoost.IfNotNullWrapInList(),
                ProductLineIsFeatured = indexable.ProductLineIsFeatured.IfNotNullWrapInList(),
                ProductLineIsSponsored = indexable.ProductLineIsSponsored.IfNotNullWrapInList(),
                DocumentNames = SearchIndexableProduct.ExtractList(indexable.DocumentNames, true),
                ImageAltText = SearchIndexableProduct.ExtractList(indexable.ImageAltText, true),
                CustomersFrequentlyPurchased = SearchIndexableProduct.ExtractList(indexable.CustomersFrequentlyPurchased, true),
                CustomersLessFrequentlyPurchased = SearchIndexableProduct.ExtractList(indexable.CustomersLessFrequentlyPurchased, true),
                ConfigurationType = (indexable.ConfigurationType ?? string.Empty).WrapInList(),
                StyleClassId = indexable.StyleClassId.IfNotNullWrapInList(),
                TrackInventory = indexable.TrackInventory.IfNotNullWrapInList(),
                IsDiscontinued = indexable.IsDiscontinued.IfNotNullWrapInList(),
                BrandLogoSmallImagePath = (indexable.BrandLogoSmallImagePath ?? string.Empty).WrapInList(),
                BrandLogoLargeImagePath = (indexable.BrandLogoLargeImagePath ?? string.Empty).WrapInList(),
                BrandLogoSmallImagePathExists = (!string.IsNullOrWhiteSpace(indexable.BrandLogoSmallImagePath)).WrapInList(),
                BrandLogoAltText = (indexable.BrandLogoAltText ?? string.Empty).WrapInList(),
                ProductUnitOfMeasures = SearchIndexableProduct.ExtractList(indexable.ProductUnitOfMeasures, false),
                SalePriceLabel = (indexable.SalePriceLabel ?? string.Empty).WrapInList(),
                CantBuy = indexable.CantBuy.WrapInList(),
                AllowZeroPricing = indexable.AllowZeroPricing.WrapInList(),
                StockedWarehouses = SearchIndexableProduct.ExtractList(indexable.StockedWarehouses, false)
            };

            // The "customProperty_" and "attribute_" key prefixes keep a custom property and an
            // attribute of the same name apart; for example, "Color" becomes
            // "customProperty_Color" and "attribute_Color".
            foreach (var customProperty in SearchIndexableProduct.ExtractCustomProperties(indexable.CustomProperties))
            {
                searchProduct.ExtensionProperties[$"customProperty_{customProperty.Key}"] = customProperty.Value.WrapInList();
            }

            foreach (var attribute in SearchIndexableProduct.ExtractAttributes(indexable.Attributes))
            {
                searchProduct.ExtensionProperties[$"attribute_{attribute.Key}"] = attribute.Value.WrapInList();
            }

            (List<string> customerNames, List<string> customerNamesDisplay, List<string> customerUnitOfMeasures) = indexable.ExtractCustomerSpecificData();

            // Customer names, their display form and customer units of measure are deconstructed
            // from one tuple, so ExtractCustomerSpecificData runs once for all three.
            searchProduct.CustomerNames = customerNames;
            searchProduct.CustomerNamesDisplay = customerNamesDisplay;
            searchProduct.CustomerUnitOfMeasures = customerUnitOfMeasures;
            // Writing into the incoming result and returning it hands the document to
            // SetSpellingCorrection, which reads result.SearchProduct.
            result.SearchProduct = searchProduct;

            return result;
        }
    }
}
