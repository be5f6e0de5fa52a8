/*
 * Turns wish list product entities into GetWishListLineResult items. It first obtains a product
 * collection result, either one supplied on the parameter or one requested from IProductService
 * for the distinct product ids. It then walks the lines in their given order and matches each to a
 * product DTO by product id and unit of measure, falling back to the product's default unit when
 * the line's unit has no match. Quantity overrides replace a line's stored quantity both for
 * pricing and in the result, and each built line result is appended to
 * result.GetWishListLineResults.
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
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Pipelines.Results;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Pipelines.Pipes.CreateGetWishListLineResults
{
    public sealed class CreateGetWishListLineResults : IPipe<CreateGetWishListLineResultsParameter, CreateGetWishListLineResultsResult>
    {
        /// <summary>
        /// Wrapped in Lazy, so its value is only obtained on first use, when the first line's
        /// visibility is checked.
        /// </summary>
        private readonly Lazy<IProductUtilities> productUtilities;
        private readonly IProductService productService;

        public CreateGetWishListLineResults(Lazy<IProductUtilities> productUtilities, IProductService productService)
        {
            this.productUtilities = productUtilities;
            this.productService = productService;
        }

        public int Order => 100;

        public CreateGetWishListLineResultsResult Execute(IUnitOfWork unitOfWork, CreateGetWishListLineResultsParameter parameter, CreateGetWishListLineResultsResult result)
        {
            // An empty list returns the result untouched, with no product service call and no
            // lines added.
            if (parameter.WishListProducts.Count == 0)
            {
                return result;
            }

            // A supplied result is used as is, even a failed one, which then meets the error check
            // below. For a fresh request, ProductIds are distinct but PriceParameters keep one
            // entry per line, so two lines of one product in different units each get a price
            // request. The priced quantity is the override for the line id when present, else
            // QtyOrdered: a line with QtyOrdered 2 and an override of 5 is priced at 5.
            // Top3Products turns off prices, availability and custom properties.
            result.GetProductCollectionResult = parameter.GetProductCollectionResult ?? this.productService.GetProductCollection(new GetProductCollectionParameter
                                                                                     {
                                                                                         EnforceRestrictions = false,
                                                                                         ProductIds = parameter.WishListProducts.Select(p => p.ProductId).Distinct().ToList(),
                                                                                         PriceParameters = parameter.WishListProducts
                                                                                                              .Select(
                                                                                                                  p =>
                                                                                                                      new GetProductPriceParameter(p.ProductId,
                                                                                                                                                   p.UnitOfMeasure,
                                                                                                                                                   parameter.ChangedSharedListLinesQuantities
                                                                                                                                                       .TryGetValue(
                                                                                                                                                           p.Id,
                                                                                                                                                           out var changedQty)
                                                                                                                                                       ? changedQty
                                                                                                                                                       : p.QtyOrdered))
                                                                                                              .ToList(),
                                                                                         GetHiddenProducts = parameter.GetHiddenProducts,
                                                                                         GetPrices = !parameter.Top3Products,
                                                                                         ExcludeAvailability = parameter.Top3Products,
                                                                                         ExcludeCustomProperties = parameter.Top3Products,
                                                                                         GetBrand = true,
                                                                                         GetBadges = true,
                                                                                         GetReplacementProduct =
                                                                                             parameter
                                                                                                 .GetReplacementProduct
                                                                                     });

            // Any non-success code, from a supplied or a fetched result, ends the pipe with an
            // error result carrying its sub-code and message, and no lines are added.
            if (result.GetProductCollectionResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateGetWishListLineResultsResult>(result, result.GetProductCollectionResult.SubCode, result.GetProductCollectionResult.Message);
            }

            var productDtos = result.GetProductCollectionResult.ProductDtos;
            foreach (var wishListProduct in parameter.WishListProducts)
            {
                var unitOfMeasure = wishListProduct.UnitOfMeasure;
                // All is true for an empty set, so the fallback also runs when no DTO exists for
                // the product at all. The comparison ignores case: a line unit "ea" matches a DTO
                // unit "EA" and is kept.
                if (productDtos.Where(p => p.Id == wishListProduct.ProductId)
                    .All(p => !string.Equals(p.UnitOfMeasure, wishListProduct.UnitOfMeasure, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // Takes the product's default unit from the product repository, using the
                    // line's product and the current bill-to.
                    unitOfMeasure = unitOfWork.GetTypedRepository<IProductRepository>().GetDefaultUnitOfMeasure(wishListProduct.Product, SiteContext.Current.BillTo);
                }

                // Null when no DTO has both the product id and the chosen unit, even after the
                // fallback; the unit fields then stay null and break prices are not set.
                var productDto =
                    productDtos.FirstOrDefault(
                        p => p.Id == wishListProduct.ProductId && string.Equals(p.UnitOfMeasure, unitOfMeasure, StringComparison.InvariantCultureIgnoreCase));

                // Uses the current user profile, or the remembered one when that is null; it is
                // used only for IsSharedLine.
                var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
                // IsSharedLine is false for a line with no creator id. It is true when the creator
                // differs from the current profile, including when there is no profile at all.
                // QtyOrdered applies the same override as the price request.
                var wishListLineResult = new GetWishListLineResult
                                             {
                                                 MicroSite = SiteContext.Current.Microsite,
                                                 LineId = wishListProduct.Id,
                                                 QtyOrdered = parameter.ChangedSharedListLinesQuantities.TryGetValue(wishListProduct.Id, out var changedQty) ? changedQty : wishListProduct.QtyOrdered,
                                                 ProductDto = productDto,
                                                 UnitOfMeasure = productDto?.UnitOfMeasure,
                                                 UnitOfMeasureDisplay = productDto?.UnitOfMeasureDisplay,
                                                 WishListLine = wishListProduct,
                                                 CreatedOn = wishListProduct.CreatedOn,
                                                 Notes = wishListProduct.Notes,
                                                 CreatedBy = wishListProduct.CreatedByUserProfile,
                                                 IsSharedLine = wishListProduct.CreatedByUserProfileId.HasValue ? wishListProduct.CreatedByUserProfileId != userProfileDto?.Id : false,
                                                 SortOrder = wishListProduct.SortOrder
                                             };

                if (productDto?.Pricing != null)
                {
                    wishListLineResult.BreakPrices = productDto.Pricing.UnitRegularBreakPrices;
                }
                // Visibility is checked per line against the entity's Product, whether or not a
                // DTO was found.
                wishListLineResult.IsVisible = this.productUtilities.Value.IsVisible(wishListProduct.Product, true);
                // Requires result.GetWishListLineResults to be non-null when the pipe runs; lines
                // keep the order of WishListProducts.
                result.GetWishListLineResults.Add(wishListLineResult);
            }

            return result;
        }
    }

}
