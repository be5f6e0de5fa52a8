/*
 * Acts only when a submitted update carries an alternate cart. It first clears the alternate cart
 * order. It then asks the cart order provider for the cart that is now current and copies that
 * cart's customer and ship-to ids into the site context. Each of its three dependencies is Lazy,
 * so none is resolved unless both guards pass.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using System;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    /// <summary>
    /// After an alternate cart is submitted, clears the alternate cart and restores the session
    /// bill-to and ship-to from the regular cart order.
    /// </summary>
    [DependencyName("ResetContextForAlternateCartAfterSubmit")]
    public sealed class ResetContextForAlternateCartAfterSubmit : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<ICartOrderProviderFactory> cartOrderProviderFactory;
        private readonly Lazy<ISiteContextServiceFactory> siteContextServiceFactory;
        private readonly Lazy<IAlternateCartOrderCreator> alternateCartOrderCreator;

        public ResetContextForAlternateCartAfterSubmit(Lazy<ICartOrderProviderFactory> cartOrderProviderFactory, Lazy<ISiteContextServiceFactory> siteContextServiceFactory, Lazy<IAlternateCartOrderCreator> alternateCartOrderCreator)
        {
            this.cartOrderProviderFactory = cartOrderProviderFactory;
            this.siteContextServiceFactory = siteContextServiceFactory;
            this.alternateCartOrderCreator = alternateCartOrderCreator;
        }

        public override int Order => 3800;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // Case-insensitive, so "submitted" also passes this guard.
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A submit of a regular cart leaves the session bill-to and ship-to as they are.
            if (!result.IsAlternateCart)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Clearing the alternate cart first makes the lookup below, and later requests, use the
            // regular cart again.
            alternateCartOrderCreator.Value.SetAlternateCartOrder(null);

            // A null cart is allowed for. In that case the alternate cart stays cleared but the
            // site context is not changed.
            var cart = cartOrderProviderFactory.Value.GetCartOrderProvider().GetCartOrder();

            if (cart == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var siteContextService = siteContextServiceFactory.Value.GetSiteContextService();
            // Reads cart.Customer.Id and cart.ShipTo.Id directly, so both must be loaded on the
            // cart returned by the provider.
            siteContextService.SetBillTo(cart.Customer.Id);
            siteContextService.SetShipTo(cart.ShipTo.Id);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
