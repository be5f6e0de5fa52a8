/*
 * Turns a cart into a proposed quote when the update asks for "QuoteProposed". It checks that the
 * current user is a salesperson, sets the status, reprices the cart, fills in an expiration date
 * for non-job quotes and clears promotions. Requests for other statuses, or for a cart already
 * proposed, pass straight to the next handler, so proposing twice neither reprices nor moves the
 * expiration. The cart comes from GetCartResult, which must be loaded before this runs.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Rfq.Services.Handlers.UpdateCartProposeQuoteHandler
{
    [DependencyName("UpdateCartProposeQuote")]
    public sealed class UpdateCartProposeQuote : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        public override int Order => 2100;

        private readonly IPromotionEngine promotionEngine;

        private readonly RfqSettings rfqSettings;

        private readonly IPricingPipeline pricingPipeline;

        private readonly TaxesSettings taxesSettings;

        public UpdateCartProposeQuote(
            IPromotionEngine promotionEngine,
            RfqSettings rfqSettings,
            IPricingPipeline pricingPipeline,
            TaxesSettings taxesSettings)
        {
            this.promotionEngine = promotionEngine;
            this.rfqSettings = rfqSettings;
            this.pricingPipeline = pricingPipeline;
            this.taxesSettings = taxesSettings;
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;

            if (!parameter.Status.EqualsIgnoreCase("QuoteProposed") ||
                cart.Status.EqualsIgnoreCase("QuoteProposed"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A caller with no user profile, or whose profile has no salesperson record, is
            // refused with Forbidden before anything on the cart changes.
            if (SiteContext.Current.UserProfileDto == null ||
                unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(SiteContext.Current.UserProfileDto.Id) == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            cart.Status = parameter.Status;

            // Taxes and the order total are calculated only when VAT is enabled; otherwise only
            // the pricing without them runs.
            GetCartPricingResult cartPricingResult = this.pricingPipeline.GetCartPricing(new GetCartPricingParameter(cart)
            {
                CalculateTaxes = this.taxesSettings.IsVatEnabled(),
                CalculateOrderTotal = this.taxesSettings.IsVatEnabled()
            });
            if (cartPricingResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, cartPricingResult.SubCode, cartPricingResult.Message);
            }

            // Only quotes without an expiration get one, and job carts never do. The date is
            // today's UTC date plus QuoteExpireDays + 1 days, minus one minute, which is the last
            // minute of the final valid day. With QuoteExpireDays 30 and today D, D + 31 days at
            // 00:00 minus a minute gives 23:59 on D + 30.
            if ((cart.QuoteExpirationDate == null) && (cart.Type != "Job"))
            {
                cart.QuoteExpirationDate = new DateTime?(DateTime.UtcNow.Date.AddDays((rfqSettings.QuoteExpireDays + 1)).AddMinutes(-1.0));
            }

            // Promotions are cleared only after pricing has succeeded, so a failed proposal keeps
            // them.
            this.promotionEngine.ClearPromotions(cart);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
