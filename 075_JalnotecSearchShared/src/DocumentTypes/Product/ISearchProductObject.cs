/*
 * Describes the read-only shape of an indexed product document. Besides identity and display data,
 * it exposes one value as several separate properties: the ERP number as plain, sort, n-gram and
 * n-gram-without-special-characters fields, and name, short description and brand name with sort
 * variants. Facet fields cover price, brand and product line. Lists scope the document to
 * websites, personas, customers, restriction groups and stocked warehouses, and child products
 * carry their own restriction and attribute-filter data.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Product
{
    public interface ISearchProductObject : ISearchObject
    {
        Guid ProductId { get; }

        string ErpNumber { get; }

        List<string> StyledChildren { get; }

        /// <summary>
        /// Child products use the child interface, which declares restriction groups, default
        /// visibility and attribute filters with setters, while this interface exposes its own
        /// copies read-only.
        /// </summary>
        List<ISearchChildProductObject> ChildProducts { get; }

        List<string> Categories { get; }

        List<string> CategoryNames { get; }

        List<string> CategoryTree { get; }

        List<string> CustomerNames { get; }

        List<string> CustomerNamesDisplay { get; }

        List<string> CustomerUnitOfMeasures { get; }

        List<string> Customers { get; }

        bool IsSponsored { get; }

        string ErpNumberSort { get; }

        string ErpNumberNgram { get; }

        string ErpNumberNgramWithoutSpecialCharacters { get; }

        List<string> FilterNames { get; }

        List<string> Filters { get; }

        List<string> WebsiteFilters { get; }

        List<string> AttributeFilters { get; }

        List<string> WebsiteAttributeFilters { get; }

        string LanguageCode { get; }

        string ManufacturerItemNgram { get; }

        string ManufacturerItemNgramWithoutSpecialCharacters { get; }

        string Name { get; }

        string NameSort { get; }

        /// <summary>
        /// Price is a non-nullable decimal and defaults to zero, while PriceFacet is a nullable
        /// int, so the facet value can be absent even though a price is always present.
        /// </summary>
        decimal Price { get; }

        int? PriceFacet { get; }

        string ProductUrlSegment { get; }

        List<string> RestrictionGroups { get; }

        string DefaultVisibility { get; }

        string ShortDescription { get; }

        string ShortDescriptionSort { get; }

        int SortOrder { get; }

        string SpellingCorrection { get; }

        bool IsStocked { get; }

        bool IsStockedAtWarehouseLevel { get; }

        string BrandName { get; }

        string BrandNameSort { get; }

        string BrandNameFirstCharacter { get; }

        string BrandFacet { get; }
        
        string ProductLineFacet { get; }

        string BrandProductLineFacet { get; }

        /// <summary>
        /// Brand and product line identifiers and flags are nullable, so a product without a brand
        /// or product line can leave them null; BrandSortOrder is a plain int and defaults to zero.
        /// </summary>
        Guid? BrandId { get; }

        string BrandUrlSegment { get; }

        bool? BrandIsSponsored { get; }

        string BrandManufacturer { get; }

        int BrandSortOrder { get; }

        Guid? ProductLineId { get; }

        string ProductLineName { get; }

        string ProductLineUrlSegment { get; }

        bool? ProductLineIsFeatured { get; }

        bool? ProductLineIsSponsored { get; }

        List<string> DocumentNames { get; }

        List<string> ImageAltText { get; }

        /// <summary>
        /// Version is a Guid, so it supports equality checks but carries no ordering.
        /// </summary>
        Guid Version { get; }

        List<string> Websites { get; }

        List<string> Personas { get; }

        List<string> CustomersFrequentlyPurchased { get; }

        List<string> CustomersLessFrequentlyPurchased { get; }

        bool BrandLogoSmallImagePathExists { get; }

        List<string> ProductUnitOfMeasures { get; }

        string SalePriceLabel { get; }

        bool CantBuy { get; }

        bool AllowZeroPricing { get; }

        List<string> StockedWarehouses { get; }
    }
}
