/*
 * Turns a HawksearchProduct, whose fields each hold a list of values, into a
 * ProductSearchResultDto by copying the first element of each list onto the matching DTO property.
 * A null or empty list gives that type's default: null for strings and nullable values, 0 for
 * numbers, and false for flags. The call runs in two phases. First it maps the shared fields, then
 * it uses the site context's bill-to to replace the name and unit of measure with
 * customer-specific values. The second phase overwrites Name, so it must stay after the shared
 * mapping. The two small generic helpers at the end wrap a single value in a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product
{
    /// <summary>
    /// Extension methods that move between the list-valued HawksearchProduct shape and the
    /// single-valued DTO shape.
    /// </summary>
    public static class HawksearchProductExtensions
    {
        /// <summary>
        /// Builds one result DTO per product. A null score becomes 0, and isSponsored is copied as
        /// given, so the caller decides ranking and sponsorship. Each list-valued field passes
        /// through a null check and then FirstOrDefault, so a missing field and an empty list end
        /// up the same. The customer override at the end reads siteContext.BillTo.
        /// </summary>
        public static ProductSearchResultDto ToProductSearchResultDto(
          this HawksearchProduct hawksearchProduct,
          ISiteContext siteContext,
          double? score,
          bool isSponsored = false)
        {
            // Id is read with FirstOrDefault without a null check on ProductId. An empty ProductId
            // list gives the default Guid.
            ProductSearchResultDto searchResultDto = new ProductSearchResultDto()
            {
                Score = score.GetValueOrDefault(),
                Id = hawksearchProduct.ProductId.FirstOrDefault<Guid>()
            };
            ProductSearchResultDto productSearchResultDto1 = searchResultDto;
            // From here on each block repeats one pattern. It reads the list, returns null if the
            // list is null, and otherwise takes the first element. Only index 0 is used; any
            // further values in a list are ignored.
            List<string> name = hawksearchProduct.Name;
            productSearchResultDto1.Name = name != null ? name.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto2 = searchResultDto;
            List<string> shortDescription = hawksearchProduct.ShortDescription;
            productSearchResultDto2.ShortDescription = shortDescription != null ? shortDescription.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto3 = searchResultDto;
            List<string> smallImagePath = hawksearchProduct.SmallImagePath;
            productSearchResultDto3.SmallImagePath = smallImagePath != null ? smallImagePath.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto4 = searchResultDto;
            List<string> mediumImagePath = hawksearchProduct.MediumImagePath;
            productSearchResultDto4.MediumImagePath = mediumImagePath != null ? mediumImagePath.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto5 = searchResultDto;
            List<string> largeImagePath = hawksearchProduct.LargeImagePath;
            productSearchResultDto5.LargeImagePath = largeImagePath != null ? largeImagePath.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto6 = searchResultDto;
            List<string> manufacturerItem = hawksearchProduct.ManufacturerItem;
            productSearchResultDto6.ManufacturerItemNumber = manufacturerItem != null ? manufacturerItem.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto7 = searchResultDto;
            // For decimal lists, a null or empty list gives 0m, so a DTO price of 0 cannot tell
            // "no price indexed" from "price is zero".
            List<decimal> basicListPrice = hawksearchProduct.BasicListPrice;
            decimal num1 = basicListPrice != null ? basicListPrice.FirstOrDefault<decimal>() : new Decimal();
            productSearchResultDto7.BasicListPrice = num1;
            ProductSearchResultDto productSearchResultDto8 = searchResultDto;
            List<decimal> basicSalePrice = hawksearchProduct.BasicSalePrice;
            decimal num2 = basicSalePrice != null ? basicSalePrice.FirstOrDefault<decimal>() : new Decimal();
            productSearchResultDto8.BasicSalePrice = num2;
            ProductSearchResultDto productSearchResultDto9 = searchResultDto;
            List<DateTime?> basicSaleStartDate = hawksearchProduct.BasicSaleStartDate;
            DateTime? nullable1;
            // A null list, an empty list and a null first element all give a null start date. The
            // rewrap in the else branch only copies the first element, so it gives the same result
            // as the shorter form used for the end date below.
            if (basicSaleStartDate == null)
            {
                nullable1 = new DateTime?();
            }
            else
            {
                DateTime? nullable2 = basicSaleStartDate.FirstOrDefault<DateTime?>();
                nullable1 = nullable2.HasValue ? new DateTime?(nullable2.GetValueOrDefault()) : new DateTime?();
            }
            productSearchResultDto9.BasicSaleStartDate = nullable1;
            ProductSearchResultDto productSearchResultDto10 = searchResultDto;
            List<DateTime?> basicSaleEndDate = hawksearchProduct.BasicSaleEndDate;
            productSearchResultDto10.BasicSaleEndDate = basicSaleEndDate != null ? basicSaleEndDate.FirstOrDefault<DateTime?>() : new DateTime?();
            ProductSearchResultDto productSearchResultDto11 = searchResultDto;
            List<string> unitOfMeasure = hawksearchProduct.UnitOfMeasure;
            productSearchResultDto11.UnitOfMeasure = unitOfMeasure != null ? unitOfMeasure.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto12 = searchResultDto;
            List<string> erpNumber = hawksearchProduct.ErpNumber;
            productSearchResultDto12.ERPNumber = erpNumber != null ? erpNumber.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto13 = searchResultDto;
            List<string> productUrlSegment = hawksearchProduct.ProductUrlSegment;
            productSearchResultDto13.UrlSegment = productUrlSegment != null ? productUrlSegment.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto14 = searchResultDto;
            List<string> categories = hawksearchProduct.Categories;
            // Each category entry must begin with a 36-character hyphenated Guid, such as the D
            // format "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx". Any text after character 36 is
            // discarded. An entry shorter than 36 characters makes Substring throw, and a
            // malformed prefix makes the Guid constructor throw. A null list leaves CategoryIds
            // null rather than empty.
            List<Guid> list1 = categories != null ? categories.Select<string, Guid>((Func<string, Guid>)(o => new Guid(o.Substring(0, 36)))).ToList<Guid>() : (List<Guid>)null;
            productSearchResultDto14.CategoryIds = (ICollection<Guid>)list1;
            ProductSearchResultDto productSearchResultDto15 = searchResultDto;
            List<DateTime?> modifiedOn = hawksearchProduct.ModifiedOn;
            DateTime? nullable3;
            if (modifiedOn == null)
            {
                nullable3 = new DateTime?();
            }
            else
            {
                DateTime? nullable4 = modifiedOn.FirstOrDefault<DateTime?>();
                nullable3 = nullable4.HasValue ? new DateTime?(nullable4.GetValueOrDefault()) : new DateTime?();
            }
            // ModifiedOn becomes a DateTimeOffset only when the first value exists. Otherwise it
            // stays null.
            DateTime? nullable5 = nullable3;
            DateTimeOffset? nullable6;
            if (!nullable5.HasValue)
            {
                nullable6 = new DateTimeOffset?();
            }
            else
            {
                DateTime valueOrDefault = nullable5.GetValueOrDefault();
                // The DateTimeOffset(DateTime) constructor takes its offset from DateTime.Kind. A
                // Utc value gets a zero offset, while a Local or Unspecified value gets the local
                // machine's time zone offset. So the same stored time can come out with different
                // offsets on servers in different zones.
                nullable6 = new DateTimeOffset?(new DateTimeOffset(valueOrDefault));
            }
            productSearchResultDto15.ModifiedOn = nullable6;
            // Sponsorship is not read from the document. It comes only from the caller's argument,
            // which defaults to false.
            searchResultDto.IsSponsored = isSponsored;
            ProductSearchResultDto productSearchResultDto16 = searchResultDto;
            List<string> salePriceLabel = hawksearchProduct.SalePriceLabel;
            productSearchResultDto16.SalePriceLabel = salePriceLabel != null ? salePriceLabel.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto17 = searchResultDto;
            List<bool> cantBuy = hawksearchProduct.CantBuy;
            // The bool flags are mapped through 1/0 and back, but the result is the plain first
            // value. A null or empty list gives false, so a flag is true only when the document
            // explicitly holds true.
            int num3 = cantBuy != null ? (cantBuy.FirstOrDefault<bool>() ? 1 : 0) : 0;
            productSearchResultDto17.CantBuy = num3 != 0;
            ProductSearchResultDto productSearchResultDto18 = searchResultDto;
            List<bool> allowZeroPricing = hawksearchProduct.AllowZeroPricing;
            int num4 = allowZeroPricing != null ? (allowZeroPricing.FirstOrDefault<bool>() ? 1 : 0) : 0;
            productSearchResultDto18.AllowZeroPricing = num4 != 0;
            ProductSearchResultDto productSearchResultDto19 = searchResultDto;
            List<string> vendor = hawksearchProduct.Vendor;
            productSearchResultDto19.Vendor = vendor != null ? vendor.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto20 = searchResultDto;
            List<string> brandName = hawksearchProduct.BrandName;
            productSearchResultDto20.BrandName = brandName != null ? brandName.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto21 = searchResultDto;
            List<string> brandUrlSegment = hawksearchProduct.BrandUrlSegment;
            productSearchResultDto21.BrandUrlSegment = brandUrlSegment != null ? brandUrlSegment.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto22 = searchResultDto;
            // The nullable int and Guid fields keep null when the list is null or empty, unlike
            // MinimumOrderQty below, which falls back to 0.
            List<int?> priceFacet = hawksearchProduct.PriceFacet;
            int? nullable7;
            if (priceFacet == null)
            {
                nullable7 = new int?();
            }
            else
                nullable7 = priceFacet.FirstOrDefault<int?>();
            productSearchResultDto22.PriceFacet = nullable7;
            ProductSearchResultDto productSearchResultDto23 = searchResultDto;
            List<string> packDescription = hawksearchProduct.PackDescription;
            productSearchResultDto23.PackDescription = packDescription != null ? packDescription.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto24 = searchResultDto;
            List<string> imageAltText = hawksearchProduct.ImageAltText;
            string str1;
            // ImageAltText is the one string field that falls back to an empty string instead of
            // null. This covers a null list, an empty list and a null first element, so consumers
            // can use it without a null check.
            if (imageAltText == null)
                str1 = string.Empty;
            else
                str1 = imageAltText.FirstOrDefault<string>() ?? string.Empty;
            productSearchResultDto24.ImageAltText = str1;
            ProductSearchResultDto productSearchResultDto25 = searchResultDto;
            List<string> configurationType = hawksearchProduct.ConfigurationType;
            productSearchResultDto25.ConfigurationType = configurationType != null ? configurationType.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto26 = searchResultDto;
            List<bool> isDiscontinued = hawksearchProduct.IsDiscontinued;
            int num5 = isDiscontinued != null ? (isDiscontinued.FirstOrDefault<bool>() ? 1 : 0) : 0;
            productSearchResultDto26.IsDiscontinued = num5 != 0;
            ProductSearchResultDto productSearchResultDto27 = searchResultDto;
            List<bool> trackInventory = hawksearchProduct.TrackInventory;
            int num6 = trackInventory != null ? (trackInventory.FirstOrDefault<bool>() ? 1 : 0) : 0;
            productSearchResultDto27.TrackInventory = num6 != 0;
            ProductSearchResultDto productSearchResultDto28 = searchResultDto;
            List<Guid?> styleClassId = hawksearchProduct.StyleClassId;
            Guid? nullable8;
            if (styleClassId == null)
            {
                nullable8 = new Guid?();
            }
            else
                nullable8 = styleClassId.FirstOrDefault<Guid?>();
            productSearchResultDto28.StyleClassId = nullable8;
            ProductSearchResultDto productSearchResultDto29 = searchResultDto;
            List<string> metaDescription = hawksearchProduct.MetaDescription;
            productSearchResultDto29.MetaDescription = metaDescription != null ? metaDescription.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto30 = searchResultDto;
            List<string> metaKeywords = hawksearchProduct.MetaKeywords;
            productSearchResultDto30.MetaKeywords = metaKeywords != null ? metaKeywords.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto31 = searchResultDto;
            List<bool> isQuoteRequired = hawksearchProduct.IsQuoteRequired;
            int num7 = isQuoteRequired != null ? (isQuoteRequired.FirstOrDefault<bool>() ? 1 : 0) : 0;
            productSearchResultDto31.IsQuoteRequired = num7 != 0;
            ProductSearchResultDto productSearchResultDto32 = searchResultDto;
            List<int> minimumOrderQty = hawksearchProduct.MinimumOrderQty;
            // A missing or empty MinimumOrderQty list gives 0, the same as an explicit zero.
            int num8 = minimumOrderQty != null ? minimumOrderQty.FirstOrDefault<int>() : 0;
            productSearchResultDto32.MinimumOrderQty = num8;
            ProductSearchResultDto productSearchResultDto33 = searchResultDto;
            List<Guid?> brandId = hawksearchProduct.BrandId;
            Guid? nullable9;
            if (brandId == null)
            {
                nullable9 = new Guid?();
            }
            else
                nullable9 = brandId.FirstOrDefault<Guid?>();
            productSearchResultDto33.BrandId = nullable9;
            ProductSearchResultDto productSearchResultDto34 = searchResultDto;
            List<string> brandLogoSmallImagePath = hawksearchProduct.BrandLogoSmallImagePath;
            productSearchResultDto34.BrandLogoSmallImagePath = brandLogoSmallImagePath != null ? brandLogoSmallImagePath.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto35 = searchResultDto;
            List<string> brandLogoLargeImagePath = hawksearchProduct.BrandLogoLargeImagePath;
            productSearchResultDto35.BrandLogoLargeImagePath = brandLogoLargeImagePath != null ? brandLogoLargeImagePath.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto36 = searchResultDto;
            List<string> brandLogoAltText = hawksearchProduct.BrandLogoAltText;
            productSearchResultDto36.BrandLogoAltText = brandLogoAltText != null ? brandLogoAltText.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto37 = searchResultDto;
            List<Guid?> productLineId = hawksearchProduct.ProductLineId;
            Guid? nullable10;
            if (productLineId == null)
            {
                nullable10 = new Guid?();
            }
            else
                nullable10 = productLineId.FirstOrDefault<Guid?>();
            productSearchResultDto37.ProductLineId = nullable10;
            ProductSearchResultDto productSearchResultDto38 = searchResultDto;
            List<string> productLineName = hawksearchProduct.ProductLineName;
            productSearchResultDto38.ProductLineName = productLineName != null ? productLineName.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto39 = searchResultDto;
            List<string> measureDisplay = hawksearchProduct.UnitOfMeasureDisplay;
            productSearchResultDto39.UnitOfMeasureDisplay = measureDisplay != null ? measureDisplay.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto40 = searchResultDto;
            List<string> measureDescription = hawksearchProduct.UnitOfMeasureDescription;
            productSearchResultDto40.UnitOfMeasureDescription = measureDescription != null ? measureDescription.FirstOrDefault<string>() : (string)null;
            ProductSearchResultDto productSearchResultDto41 = searchResultDto;
            List<string> unitOfMeasures = hawksearchProduct.ProductUnitOfMeasures;
            // Each unit-of-measure string is passed whole to the SearchUnitOfMeasureDto
            // constructor, in document order.
            List<SearchUnitOfMeasureDto> list2 = unitOfMeasures != null ? unitOfMeasures.Select<string, SearchUnitOfMeasureDto>((Func<string, SearchUnitOfMeasureDto>)(o => new SearchUnitOfMeasureDto(o))).ToList<SearchUnitOfMeasureDto>() : (List<SearchUnitOfMeasureDto>)null;
            // The ?? fallback makes SearchUnitOfMeasures always a list, empty when the document
            // has none, while CategoryIds above can still be null.
            productSearchResultDto41.SearchUnitOfMeasures = (IList<SearchUnitOfMeasureDto>)(list2 ?? new List<SearchUnitOfMeasureDto>());

            // The customer-specific overrides apply only when the site context has a bill-to.
            // Without one, the shared Name and no CustomerUnitOfMeasure are kept.
            if (siteContext.BillTo != null)
            {
                // CustomerNamesDisplay entries are expected to be the bill-to Id's default Guid
                // string (36 characters) followed directly by the value. The first entry that
                // starts with the current Id wins, and Substring(36) removes that prefix. For
                // example, "<36-char id>Blue Valve Kit" gives "Blue Valve Kit". A null list or no
                // match gives an empty string.
                string customerName = hawksearchProduct.CustomerNamesDisplay?.FirstOrDefault(o => o.StartsWith(siteContext.BillTo.Id.ToString()))?.Substring(36) ?? string.Empty;
                // When the extracted name passes IsNotBlank, it replaces Name and is also kept in
                // CustomerName. IsNameCustomerOverride records that Name no longer holds the
                // shared value. An entry holding only the Id prefix leaves the shared name
                // unchanged.
                if (customerName.IsNotBlank())
                {
                    searchResultDto.Name = customerName;
                    searchResultDto.CustomerName = customerName;
                    searchResultDto.IsNameCustomerOverride = true;
                }
                // Same prefix-match and Substring(36) extraction as the customer name, against the
                // same bill-to Id. With no match, CustomerUnitOfMeasure is left unset, so the
                // DTO's own default stays in place.
                string customerUnitOfMeasure = hawksearchProduct.CustomerUnitOfMeasures?.FirstOrDefault(o => o.StartsWith(siteContext.BillTo.Id.ToString()))?.Substring(36) ?? string.Empty;
                if (customerUnitOfMeasure.IsNotBlank())
                {
                    searchResultDto.CustomerUnitOfMeasure = customerUnitOfMeasure;
                }
            }

            // The caller gets a new DTO on each call. The HawksearchProduct itself is only read,
            // never changed.
            return searchResultDto;
        }
        
        /// <summary>
        /// Gives null for a null reference or an empty nullable, and a one-element list otherwise.
        /// For a non-nullable value type the null test can never succeed, so
        /// 5.IfNotNullWrapInList() always gives [5].
        /// </summary>
        public static List<T> IfNotNullWrapInList<T>(this T obj) => obj != null ? obj.WrapInList<T>() : (List<T>) null;

        /// <summary>
        /// Always creates a new one-element list, even when obj is null: WrapInList on a null
        /// string gives a list with one null entry, not an empty list.
        /// </summary>
        public static List<T> WrapInList<T>(this T obj) => new List<T>()
        {
            obj
        };
    }
}
