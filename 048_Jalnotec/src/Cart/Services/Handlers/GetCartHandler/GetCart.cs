/*
 * Puts the cart on the result, with the lowest Order (500) of the get-cart handlers shown here. An
 * explicit cart id loads that order directly. Otherwise a cart order provider finds the current
 * cart, or finds or creates it. If that still gives no cart, a new CustomerOrder with status
 * "Cart" is built from the site context's user, website, bill-to and ship-to. Any failure returns
 * an error result instead of calling the next handler.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    [DependencyName("GetCart")]
    public sealed class GetCart : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly ICartOrderProviderFactory cartOrderProviderFactory;
        private readonly Pipelines.ICartPipeline cartPipeline;

        public GetCart(ICartOrderProviderFactory cartOrderProviderFactory, Pipelines.ICartPipeline cartPipeline)
        {
            this.cartOrderProviderFactory = cartOrderProviderFactory;
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 500;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            // An explicit id bypasses the provider and the site context entirely, and a missing
            // order is a NotFound error, never a fallback to a new cart.
            if (parameter.CartId.HasValue)
            {
                result.Cart = unitOfWork.GetRepository<CustomerOrder>().Get(parameter.CartId.Value);
                if (result.Cart == null)
                {
                    return CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Cart_CartNotFound);
                }

                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cartOrderProvider = this.cartOrderProviderFactory.GetCartOrderProvider();
            // CreateIfNotFound picks GetOrCreateCartOrder or GetCartOrder. A null from either
            // sends control to the fallback below.
            result.Cart = parameter.CreateIfNotFound ? cartOrderProvider.GetOrCreateCartOrder() : cartOrderProvider.GetCartOrder();
            if (result.Cart != null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A logged-in profile wins over a remembered one. With neither, the new cart has no
            // placing user, a null profile id and an empty user name.
            var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            var placedByUserProfile = userProfile != null ? unitOfWork.GetRepository<UserProfile>().Get(userProfile.Id) : null;

            // The fallback cart is built in memory; this handler does not add it to any
            // repository.
            result.Cart = new CustomerOrder
            {
                Status = "Cart",
                PlacedByUserProfile = placedByUserProfile,
                PlacedByUserProfileId = userProfile?.Id,
                PlacedByUserName = userProfile?.UserName ?? string.Empty
            };

            // Both the Website entity and its id are set, so the cart carries the navigation
            // property and the key together.
            if (SiteContext.Current.WebsiteDto != null)
            {
                result.Cart.Website = unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id);
                result.Cart.WebsiteId = SiteContext.Current.WebsiteDto.Id;
            }

            // Bill-to is applied before ship-to, and each goes through the cart pipeline rather
            // than setting fields directly. A failed step returns that step's sub code and message
            // and skips the rest.
            if (SiteContext.Current.BillTo != null)
            {
                var setBillToResult = this.cartPipeline.SetBillTo(new Pipelines.Parameters.SetBillToParameter
                {
                    Cart = result.Cart,
                    BillTo = SiteContext.Current.BillTo
                });

                if (setBillToResult.ResultCode != ResultCode.Success)
                {
                    return CreateErrorServiceResult(result, setBillToResult.SubCode, setBillToResult.Message);
                }
            }

            if (SiteContext.Current.ShipTo != null)
            {
                var setShipToResult = this.cartPipeline.SetShipTo(new Pipelines.Parameters.SetShipToParameter
                {
                    Cart = result.Cart,
                    ShipTo = SiteContext.Current.ShipTo
                });

                if (setShipToResult.ResultCode != ResultCode.Success)
                {
                    return CreateErrorServiceResult(result, setShipToResult.SubCode, setShipToResult.Message);
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
