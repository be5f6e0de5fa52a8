/*
 * After a submit whose ship-to is marked drop-ship, switches the session and the current cart
 * order back to the default ship-to. That default is looked up from the session's bill-to, user
 * profile id and website id. The new ship-to goes into the site context first. It is then applied
 * to the cart order through the cart pipeline. Other statuses and ship-tos that are not drop-ship
 * pass straight to the next handler.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using System;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("ResetOneTimeShipToAfterSubmit")]
    public sealed class ResetOneTimeShipToAfterSubmit : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<ICartOrderProviderFactory> cartOrderProviderFactory;
        private readonly Lazy<ICartPipeline> cartPipeline;
        private readonly Lazy<ICustomerRepository> customerRepository;
        private readonly Lazy<ISiteContextServiceFactory> siteContextServiceFactory;

        public ResetOneTimeShipToAfterSubmit(Lazy<ICartOrderProviderFactory> cartOrderProviderFactory, Lazy<ICartPipeline> cartPipeline, Lazy<ICustomerRepository> customerRepository, Lazy<ISiteContextServiceFactory> siteContextServiceFactory)
        {
            this.cartOrderProviderFactory = cartOrderProviderFactory;
            this.cartPipeline = cartPipeline;
            this.customerRepository = customerRepository;
            this.siteContextServiceFactory = siteContextServiceFactory;
        }

        public override int Order => 3700;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Reads the ship-to of the cart that GetCart loaded. A ship-to that is not marked
            // drop-ship is kept for the next cart.
            if (!result.GetCartResult.Cart.ShipTo.IsDropShip)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var siteContext = SiteContext.Current;
            // Dereferences UserProfileDto and WebsiteDto, and later newShipTo. GetCart stops
            // submits that have no user profile, but the repository must return a ship-to here.
            var newShipTo = customerRepository.Value.GetDefaultShipTo(siteContext.BillTo, siteContext.UserProfileDto.Id, siteContext.WebsiteDto.Id);

            // The context is switched before the cart order is fetched, so both end up on the same
            // ship-to.
            siteContextServiceFactory.Value.GetSiteContextService().SetShipTo(newShipTo.Id);

            // GetOrCreateCartOrder, unlike GetCartOrder, always gives a cart order that can
            // receive the default ship-to, even when none was current.
            var cartOrder = cartOrderProviderFactory.Value.GetCartOrderProvider().GetOrCreateCartOrder();
            cartPipeline.Value.SetShipTo(new SetShipToParameter
            {
                Cart = cartOrder,
                ShipTo = newShipTo
            });

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
