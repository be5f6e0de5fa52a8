/*
 * Applies an update to a cart through three handlers that share an UpdateCartResult whose cart is
 * already in result.GetCartResult. SetShipTo (Order 800) runs the cart's ship-to through the cart
 * pipeline. It loads the ship-to through the customer service when the request names one that
 * differs, or when RecalculateCart is already set, and it raises RecalculateCart when the cart
 * needs recalculating. UpdateCart (900) copies the requested field values onto the cart, or
 * instead unassigns it and ends the chain. UpdateVatRates (950) refreshes each line's VAT rates
 * only when RecalculateCart is set. Failures return an error result without calling the next
 * handler.
 */
namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("SetShipTo")]
    public sealed class SetShipTo : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<ICustomerService> customerService;
        private readonly ICartPipeline cartPipeline;

        public SetShipTo(Lazy<ICustomerService> customerService, ICartPipeline cartPipeline)
        {
            this.customerService = customerService;
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 800;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;

            // A missing ShipToId, or the current one under an unchanged bill-to, counts as no
            // change, but the existing ship-to is still pushed through the cart pipeline below.
            if (parameter.ShipToId == null || (parameter.ShipToId == cart.ShipTo.Id && !result.RecalculateCart))
            {
                // A QuoteProposed status, matched case-insensitively, skips the pipeline call
                // entirely and leaves the ship-to as it is.
                if (parameter.Status.EqualsIgnoreCase("QuoteProposed"))
                {
                    return this.NextHandler.Execute(unitOfWork, parameter, result);
                }

                // The current ship-to is applied again, and a pipeline failure returns its error
                // result without calling the next handler.
                result = this.RunSetShipTo(cart, cart.ShipTo, result);
                if (result.ResultCode != ResultCode.Success)
                {
                    return result;
                }

                // RecalculateCart is raised only when the cart asks for both promotion and tax
                // recalculation; either flag alone leaves it as it was.
                if (cart.RecalculatePromotions && cart.RecalculateTax)
                {
                    result.RecalculateCart = true;
                }

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The ship-to is fetched with the cart's customer as BillToId, and a failed lookup
            // returns that lookup's sub-code and message.
            var getShipToResult = this.customerService.Value.GetShipTo(new GetShipToParameter
            {
                BillToId = cart.Customer.Id,
                ShipToId = parameter.ShipToId.Value
            });

            if (getShipToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getShipToResult.SubCode, getShipToResult.Message);
            }

            result = this.RunSetShipTo(cart, getShipToResult.ShipTo, result);
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            // A ship-to loaded here always flags recalculation, which makes UpdateVatRates refresh
            // every line's VAT rates.
            result.RecalculateCart = true;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private UpdateCartResult RunSetShipTo(Data.Entities.CustomerOrder cart, Data.Entities.Customer shipTo, UpdateCartResult result)
        {
            var pipelineResult = this.cartPipeline.SetShipTo(new SetShipToParameter
            {
                Cart = cart,
                ShipTo = shipTo
            });

            // The same result object comes back on success, so callers test its ResultCode to tell
            // the two outcomes apart.
            return pipelineResult.ResultCode == ResultCode.Success ? result : this.CreateErrorServiceResult(result, pipelineResult.SubCode, pipelineResult.Message);
        }
    }

    [DependencyName("UpdateCart")]
    public sealed class UpdateCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly ICustomerOrderUtilities customerOrderUtilities;
        private readonly ICookieManager cookieManager;
        private int? cartRetentionDays;

        public UpdateCart(ICustomerOrderUtilities customerOrderUtilities, ICookieManager cookieManager)
        {
            this.customerOrderUtilities = customerOrderUtilities;
            this.cookieManager = cookieManager;
        }

        public static string CartCookieName => SiteContext.Current.WebsiteDto.Id + "_Cart";

        /// <summary>
        /// The retention setting is read on first use and kept in cartRetentionDays for the life of
        /// this handler instance.
        /// </summary>
        private int CartRetentionDays => this.cartRetentionDays ?? (this.cartRetentionDays = SettingsGroupProvider.Current.Get<AbandonedCartsSettings>().RetentionDays).GetValueOrDefault();

        public override int Order => 900;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;

            // Each optional field keeps its current value when the parameter is null, so a request
            // overwrites only the fields it supplies.
            cart.OrderDate = parameter.OrderDate ?? cart.OrderDate;
            cart.Notes = parameter.Notes ?? cart.Notes;
            cart.AdditionalEmails = parameter.AdditionalEmails ?? cart.AdditionalEmails;
            cart.CustomerPO = parameter.PoNumber ?? cart.CustomerPO;
            cart.CustomerVatNumber = parameter.CustomerVatNumber ?? cart.CustomerVatNumber;
            cart.TermsCode = parameter.TermsCode ?? cart.TermsCode;
            // Dates have three cases: an empty string clears the date, null keeps it, and any
            // other string goes to DateTimeOffset.Parse, which throws on text it cannot parse.
            cart.RequestedDeliveryDate = parameter.RequestedDeliveryDate == string.Empty ? null : parameter.RequestedDeliveryDate == null ? cart.RequestedDeliveryDate : DateTimeOffset.Parse(parameter.RequestedDeliveryDate);
            cart.RequestedPickupDate = parameter.RequestedPickupDate == string.Empty ? null : parameter.RequestedPickupDate == null ? cart.RequestedPickupDate : DateTimeOffset.Parse(parameter.RequestedPickupDate);

            this.customerOrderUtilities.SetImpersonatedBy(cart);

            // Unassigning resets the owner fields and status, writes the cart cookie and returns
            // without calling the next handler, so UpdateVatRates does not run.
            if (parameter.UnassignCart)
            {
                cart.ModifiedBy = "Unknown";
                cart.InitiatedByUserProfileId = null;
                cart.PlacedByUserProfileId = null;
                cart.PlacedByUserName = string.Empty;
                cart.CustomerNumber = "ABANDONED CART";
                cart.Status = "Cart";
                cart.IsGuestOrder = false;

                // A retention of zero or less gives a null expiry. Otherwise the cookie expires
                // that many days after OrderDate, which may just have been set above; a retention
                // of 30, for example, gives an expiry 30 days after the order date.
                var cookieExpirationDate = this.CartRetentionDays <= 0 ? null : (DateTimeOffset?)cart.OrderDate.AddDays(this.CartRetentionDays);
                this.cookieManager.Add(CartCookieName, cart.Id.ToString(), cookieExpirationDate);

                return result;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("UpdateVatRates")]
    public sealed class UpdateVatRates : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly ICartPipeline cartPipeline;

        public UpdateVatRates(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 950;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // Unless RecalculateCart is set, the lines' VAT rates are left as they are.
            if (!result.RecalculateCart)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.GetCartResult.Cart;

            // Each order line, taken by position, is sent to the pipeline together with its cart.
            for (var i = 0; i < cart.OrderLines.Count; i++)
            {
                var cartLine = cart.OrderLines.ElementAt(i);

                this.cartPipeline.UpdateCartLineVatRates(
                    new UpdateCartLineVatRatesParameter
                    {
                        Cart = cart,
                        CartLine = cartLine
                    });
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
