/*
 * Declares cart, cart-line and wish-list-to-cart operations, each taking a single parameter object
 * and returning its own result type, plus settings access inherited from ISettingsService.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services
{
    /// <summary>
    /// Carries the same DependencyInterceptable marking as the other service contracts; the
    /// settings members come from ISettingsService closed over GetCartSettingsResult.
    /// </summary>
    [DependencyInterceptable]
    public interface ICartService : IDependency, ISettingsService<GetCartSettingsResult>
    {
        GetCartCollectionResult GetCartCollection(GetCartCollectionParameter parameter);

        GetCartResult GetCart(GetCartParameter parameter);

        UpdateCartResult UpdateCart(UpdateCartParameter parameter);

        RemoveCartResult RemoveCart(RemoveCartParameter parameter);

        GetCartLineCollectionResult GetCartLineCollection(GetCartLineCollectionParameter parameter);

        GetCartLineResult GetCartLine(GetCartLineParameter parameter);

        /// <summary>
        /// Single and batch line adding are separate members with separate parameter and result
        /// types, so an implementation must supply each one.
        /// </summary>
        AddCartLineResult AddCartLine(AddCartLineParameter parameter);

        AddCartLineCollectionResult AddCartLineCollection(AddCartLineCollectionParameter parameter);

        AddWishListToCartResult AddWishListToCart(AddWishListToCartParameter parameter);

        UpdateCartLineResult UpdateCartLine(UpdateCartLineParameter parameter);

        RemoveCartLineResult RemoveCartLine(RemoveCartLineParameter parameter);

        RemoveCartLineCollectionResult RemoveCartLineCollection(RemoveCartLineCollectionParameter parameter);

        AddCartResult AddCart(AddCartParameter parameter);
    }
}
