/*
 * Adds product suggestions to an autocomplete result as one step in a chain of handlers, and hands
 * the result on through NextHandler. It skips the search when product autocomplete is turned off
 * in settings or in the parameter, when the query is blank, or when the current user may not see
 * products. Before searching, it reads the product settings. If that call fails, it returns an
 * error result and does not call the rest of the chain. Each search hit becomes an item with an
 * image, an ERP number and a URL that point to the chosen style variant when there is one.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Catalog.SystemSettings;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetAutocompleteHandler;

/// <summary>
/// Populates the Products property in the <see cref="GetAutocompleteResult" />.
/// </summary>
[DependencyName("GetAutocompleteProductResults")]
public sealed class GetAutocompleteProductResults :
    HandlerBase<GetAutocompleteParameter, GetAutocompleteResult>
{
    private readonly AutocompleteSettings autocompleteSettings;
    private readonly CatalogGeneralSettings catalogGeneralSettings;
    private readonly ICatalogPathBuilder catalogPathBuilder;
    private readonly IProductSearchProvider productSearchProvider;
    private readonly IProductService productService;

    /// <summary>
    /// These are the fixed bounds for how many products are asked for. Nothing in this class
    /// changes them, so the configured limit is always clamped to the range 1 to 10.
    /// </summary>
    private int MinimumAutocompleteResults { get; set; } = 1;
    private int MaximumAutocompleteResults { get; set; } = 10;

    public GetAutocompleteProductResults(
        AutocompleteSettings autocompleteSettings,
        CatalogGeneralSettings catalogGeneralSettings,
        ICatalogPathBuilder catalogPathBuilder,
        IProductSearchProvider productSearchProvider,
        IProductService productService)
    {
        this.autocompleteSettings = autocompleteSettings;
        this.catalogGeneralSettings = catalogGeneralSettings;
        this.catalogPathBuilder = catalogPathBuilder;
        this.productSearchProvider = productSearchProvider;
        this.productService = productService;

        this.catalogPathBuilder = catalogPathBuilder;
    }

    public override int Order => 500;

    public override GetAutocompleteResult Execute(
        IUnitOfWork unitOfWork,
        GetAutocompleteParameter parameter,
        GetAutocompleteResult result)
    {
        // All three conditions must pass for a search to run. Otherwise the result goes on
        // unchanged, and Products is not touched.
        if (!this.autocompleteSettings.ProductEnabled || !parameter.ProductEnabled || parameter.Query.IsBlank())
        {
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        // Lookup product settings to see if this user is allowed to see products prior to executing search
        var productSettingsResult = productService.GetSettings(new GetSettingsParameter());

        // A failed settings lookup ends the chain here. The error's sub-code and message are
        // carried into the returned result.
        if (productSettingsResult.ResultCode != ResultCode.Success)
        {
            return CreateErrorServiceResult(result, productSettingsResult.SubCode, productSettingsResult.Message);
        }

        // CanSeeProducts is stored on the result even when it is false, so later handlers and the
        // caller can see why Products is empty.
        result.CanSeeProducts = productSettingsResult.CanSeeProducts;

        if (!result.CanSeeProducts)
        {
            // if the user is not allowed to see products, skip the call to the search provider
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        // The configured ProductLimit is clamped to the bounds above. A limit of 25 gives
        // min(25,10)=10, and max(10,1)=10. A limit of 0 or less gives min(0,10)=0, which max
        // raises to 1.
        var numberProductsToReturn = Math.Max(Math.Min(this.autocompleteSettings.ProductLimit, this.MaximumAutocompleteResults), this.MinimumAutocompleteResults);
        var searchResult = this.productSearchProvider.GetAutocompleteSearchResults(parameter.Query, numberProductsToReturn);

        // For a styled variant hit, the item Id is the variant's id and StyleParentId is the hit's
        // own id. For a plain product, Id is the product id and StyleParentId is null. The image
        // falls back from the small image to the medium image, then to the configured not-found
        // small image. The URL is the canonical path of the hit's product, plus "?option=" and the
        // variant ERP number when a variant is present.
        result.Products = searchResult.Products.Select(o => new GetProductAutocompleteItemResult
                                {
                                    Id = o.StyledProductId ?? o.Id,
                                    StyleParentId = o.StyledProductId.HasValue ? o.Id : (Guid?)null,
                                    Image =
                                        o.SmallImagePath.IsNotBlank() ? o.SmallImagePath :
                                        o.MediumImagePath.IsNotBlank() ? o.MediumImagePath :
                                        this.catalogGeneralSettings.NotFoundSmallImagePath,
                                    IsNameCustomerOverride = o.IsNameCustomerOverride,
                                    ManufacturerItemNumber = o.ManufacturerItemNumber,
                                    Name = o.Name,
                                    ErpNumber = o.StyledProductERPNumber.IsBlank() ? o.ERPNumber : o.StyledProductERPNumber,
                                    Title = o.ShortDescription,
                                    BrandName = o.BrandName,
                                    BrandDetailPagePath = !o.BrandUrlSegment.IsBlank() ? this.catalogPathBuilder.MakeBrandDetailUrlPath(o.BrandUrlSegment, null, null) : null,
                                    Url = this.catalogPathBuilder.MakeCanonicalProductUrlPath(new Product { Id = o.Id, UrlSegment = o.UrlSegment }, null) + (o.StyledProductERPNumber.IsBlank() ? string.Empty : "?option=" + o.StyledProductERPNumber)
                                }).ToList();
        return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
}
