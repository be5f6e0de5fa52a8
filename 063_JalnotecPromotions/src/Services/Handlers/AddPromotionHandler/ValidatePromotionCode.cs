/*
 * Rejects a code already applied to the cart, then asks the promotion engine for a valid promotion
 * for the code. Any promotion found is stored on the result for later handlers. Both failures
 * return an error and stop the chain before the code is attached to the cart.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.AddPromotionHandler
{
    [DependencyName(nameof(ValidatePromotionCode))]
    public sealed class ValidatePromotionCode : HandlerBase<AddPromotionParameter, AddPromotionResult>
    {
        internal static int LimitForValidRequestsInMs = 1000;

        private readonly IPromotionEngine promotionEngine;

        public ValidatePromotionCode(IPromotionEngine promotionEngine)
        {
            this.promotionEngine = promotionEngine;
        }

        public override int Order => 600;

        public override AddPromotionResult Execute(IUnitOfWork unitOfWork, AddPromotionParameter parameter, AddPromotionResult result)
        {
            // Tolerates a null cart or a null promotion collection. In either case the
            // already-applied check is skipped.
            if (result.Cart?.CustomerOrderPromotions != null && result.Cart.CustomerOrderPromotions.Any(o => o.Promotion.PromoCode.EqualsIgnoreCase(parameter.PromotionCode)))
            {
                return this.CreateErrorServiceResult(result, SubCode.AlreadyExists, MessageProvider.Current.Promotion_AlreadyApplied);
            }

            // The delay applies to every code that is not already applied, valid or not, and it
            // blocks the request thread for half a second.
            System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(500)); // slows down repeated attempts to guess a valid code

            // Stored so ValidateAppliedPromotion can choose a specific failure message if the code
            // later does not apply.
            result.PromotionCodePromotion = this.promotionEngine.GetValidPromotionForPromotionCode(parameter.PromotionCode);
            if (result.PromotionCodePromotion == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.AlreadyExists, MessageProvider.Current.Promotion_InvalidCode);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
