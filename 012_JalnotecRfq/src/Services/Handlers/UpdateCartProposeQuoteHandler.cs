/*
 * Moves a cart to QuoteProposed on a cart update, which only a salesperson may do. It reprices the
 * order lines, gives non-job quotes a default expiration date and clears promotions, then calls
 * the next handler. At order 950 it runs after UpdateCartRequestQuoteHandler and before
 * UpdateCartJobAcceptedHandler.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System;
    using Jalnotec.Cart.Services.Handlers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("UpdateCartPostQuoteHandler")]
    public class UpdateCartProposeQuoteHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        protected readonly IOrderLineUtilities OrderLineUtilities;

        protected readonly IPromotionEngine PromotionEngine;
        
        protected readonly RfqSettings RfqSettings;

        protected readonly IPricingPipeline PricingPipeline;

        protected readonly CartSettings CartSettings;

        public UpdateCartProposeQuoteHandler(
            IHandlerFactory handlerFactory,
            IPromotionEngine promotionEngine,
            IOrderLineUtilities orderLineUtilities,
            RfqSettings rfqSettings,
            IPricingPipeline pricingPipeline,
            CartSettings cartSettings)
        {
            this.HandlerFactory = handlerFactory;
            this.PromotionEngine = promotionEngine;
            this.OrderLineUtilities = orderLineUtilities;
            this.RfqSettings = rfqSettings;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order => 950;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;

            // Passes through when another status is requested. It also passes through when the
            // cart's status already ends with QuoteProposed, so proposing again does no repricing
            // and keeps the expiration date.
            if (!parameter.Status.EqualsIgnoreCase(Core.Constants.Order.Statuses.QuoteProposed) || cart.Status.EndsWithIgnoreCase(Core.Constants.Order.Statuses.QuoteProposed))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A missing user profile, or one without a salesperson record, gets Forbidden and
            // leaves the cart unchanged.
            if (SiteContext.Current.UserProfile == null ||
                unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(SiteContext.Current.UserProfile.Id) == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            cart.Status = parameter.Status;
            var pricingParameter = new GetCartPricingParameter(cart) { CalculateOrderLines = true, CalculateOrderTotal = false };
            this.PricingPipeline.GetCartPricing(pricingParameter);

            // An existing expiration date is kept, and job quotes never get one here.
            if (!cart.QuoteExpirationDate.HasValue && cart.Type != Core.Constants.Order.Types.Job)
            {
                var expireDays = this.RfqSettings.QuoteExpireDays;
                // The date lands one minute before midnight UTC after the expire-day count. With
                // 30 days and a run at any time on day D: D 00:00 plus 31 days minus one minute
                // gives D+30 at 23:59 UTC.
                cart.QuoteExpirationDate = DateTime.UtcNow.Date.AddDays(expireDays + 1).AddMinutes(-1);
            }

            this.PromotionEngine.ClearPromotions(cart);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
