/*
 * Turns a wish list's product rows into line results with product details attached. It returns at
 * once when there are no rows. Otherwise it uses a product result supplied by the caller, or
 * fetches one for the distinct product ids, with one price request per row. A failed product
 * result ends the pipe with an error. Each row then gets a line result: its quantity prefers the
 * override map, its product is matched by id and unit of measure with a fallback to the default
 * unit, and its visibility is checked.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Pipelines.Results;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.WishLists.Services.Pipelines.Pipes.CreateGetWishListLineResults
{
    public sealed class CreateGetWishListLineResults : IPipe<CreateGetWishListLineResultsParameter, CreateGetWishListLineResultsResult>
    {
        /// <summary>
        /// Resolved on first use inside the loop, so an empty row list or a failed product fetch
        /// never creates it.
        /// </summary>
        private Lazy<IProductUtilities> ProductUtilities { get; }
        private IProductService ProductService { get; }

        public CreateGetWishListLineResults(Lazy<IProductUtilities> productUtilities, IProductService productService)
        {
            ProductUtilities = productUtilities;
            ProductService = productService;
        }

        public int Order => 100;

        public CreateGetWishListLineResultsResult Execute(IUnitOfWork unitOfWork, CreateGetWishListLineResultsParameter parameter, CreateGetWishListLineResultsResult result)
        {
            // With no rows the result comes back untouched: GetProductCollectionResult stays unset
            // and no product query runs.
            if (parameter.WishListProducts.Count == 0)
            {
                return result;
            }

            // Product ids are deduplicated, but each row gets its own price request at its own
            // unit and quantity. For example, rows of product A in EA qty 2 and CS qty 1 give one
            // id and two price requests. An override in ChangedSharedListLinesQuantities for a
            // row's id replaces its stored quantity. Top-3 mode turns off prices, availability and
            // custom properties.
            result.GetProductCollectionResult = parameter.GetProductCollectionResult ?? ProductService.GetProductCollection(
                new GetProductCollectionParameter
                {
                    EnforceRestrictions = false,
                    ProductIds = parameter.WishListProducts.Select(p => p.ProductId).Distinct().ToList(),
                    PriceParameters = parameter.WishListProducts
                        .Select(p =>
                            new GetProductPriceParameter(p.ProductId, p.UnitOfMeasure, parameter.ChangedSharedListLinesQuantities.TryGetValue(p.Id, out var qtyOrdered) ? qtyOrdered : p.QtyOrdered)).ToList(),
                    GetHiddenProducts = parameter.GetHiddenProducts,
                    GetPrices = !parameter.Top3Products,
                    ExcludeAvailability = parameter.Top3Products,
                    ExcludeCustomProperties = parameter.Top3Products,
                    GetBrand = true,
                    GetBadges = true,
                    GetReplacementProduct = parameter.GetReplacementProduct
                });

            // This also checks a result supplied by the caller, so a failed one passed in stops
            // the pipe as well.
            if (result.GetProductCollectionResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, result.GetProductCollectionResult.SubCode, result.GetProductCollectionResult.Message);
            }

            var productCollection = result.GetProductCollectionResult.ProductDtos;

            foreach (var wishListProduct in parameter.WishListProducts)
            {
                var unitOfMeasure = wishListProduct.UnitOfMeasure;
                // Falls back to the default unit of measure for the current bill-to when no
                // product entry for this row has the row's unit, compared ignoring case. All is
                // true on an empty sequence, so a product missing from the collection also takes
                // this path.
                if (productCollection.Where(p => p.Id == wishListProduct.ProductId).All(p => !string.Equals(p.UnitOfMeasure, wishListProduct.UnitOfMeasure, StringComparison.InvariantCultureIgnoreCase)))
                {
                    unitOfMeasure = unitOfWork.GetTypedRepository<IProductRepository>().GetDefaultUnitOfMeasure(wishListProduct.Product, SiteContext.Current.BillTo);
                }

                // Can still be null if no entry has the chosen unit. UnitOfMeasure and its display
                // then stay null, and break prices are skipped.
                var product = productCollection.FirstOrDefault(p => p.Id == wishListProduct.ProductId && string.Equals(p.UnitOfMeasure, unitOfMeasure, StringComparison.InvariantCultureIgnoreCase));
                // Falls back to the remembered profile. IsSharedLine needs a creator id that
                // differs from this profile's id, so with no profile at all, any line with a
                // creator counts as shared.
                var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
                // The quantity uses the same override rule as the price request, so the shown
                // quantity matches the priced one.
                var wishListLineResult = new GetWishListLineResult
                {
                    MicroSite = SiteContext.Current.Microsite,
                    LineId = wishListProduct.Id,
                    QtyOrdered = parameter.ChangedSharedListLinesQuantities.TryGetValue(wishListProduct.Id, out var qty) ? qty : wishListProduct.QtyOrdered,
                    ProductDto = product,
                    UnitOfMeasure = product?.UnitOfMeasure,
                    UnitOfMeasureDisplay = product?.UnitOfMeasureDisplay,
                    WishListLine = wishListProduct,
                    CreatedOn = wishListProduct.CreatedOn,
                    Notes = wishListProduct.Notes,
                    CreatedBy = wishListProduct.CreatedByUserProfile,
                    IsSharedLine = wishListProduct.CreatedByUserProfileId.HasValue && wishListProduct.CreatedByUserProfileId != userProfileDto?.Id,
                    SortOrder = wishListProduct.SortOrder
                };

                // Break prices are copied only when pricing was loaded, and top-3 mode turns
                // pricing off.
                if (product?.Pricing != null)
                {
                    wishListLineResult.BreakPrices = product.Pricing.UnitRegularBreakPrices;
                }

                // Visibility comes from the product entity, so it is set even when no product
                // entry matched.
                wishListLineResult.IsVisible = ProductUtilities.Value.IsVisible(wishListProduct.Product, true);
                // Lines are added in the same order as WishListProducts.
                result.GetWishListLineResults.Add(wishListLineResult);
            }

            return result;
        }
    }
}
