/*
 * Checks, after the promotion engine has run, whether the requested code produced a promotion on
 * the cart. When it did, the matching order promotion is stored for the DTO step and control moves
 * on. Otherwise the code is removed from the cart and the database, and an error is returned. The
 * error message is picked from a per-request cache that maps promotion ids to the rule types they
 * failed.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Plugins.Caching;

namespace Jalnotec.Promotions.Services.Handlers.AddPromotionHandler
{
    [DependencyName(nameof(ValidateAppliedPromotion))]
    public sealed class ValidateAppliedPromotion : HandlerBase<AddPromotionParameter, AddPromotionResult>
    {
        private readonly IPerRequestCacheManager perRequestCacheManager;

        /// <summary>
        /// Cache key for a Dictionary of promotion id to a semicolon-separated list of failed rule
        /// types.
        /// </summary>
        private string InvalidRuleTypeDictionaryKey => "Promotion_InvalidRuleTypes";

        private string PromotionCustomerLimitRuleType => "PromotionCustomerLimit";

        private string PromotionLimitRuleType => "PromotionLimit";

        private string OrderTotalRuleType => "OrderTotal";

        public ValidateAppliedPromotion(IPerRequestCacheManager perRequestCacheManager)
        {
            this.perRequestCacheManager = perRequestCacheManager;
        }

        public override int Order => 800;

        public override AddPromotionResult Execute(IUnitOfWork unitOfWork, AddPromotionParameter parameter, AddPromotionResult result)
        {
            // Matching is case-insensitive, so a code entered as "spring10" finds a promotion with
            // code "SPRING10".
            result.CustomerOrderPromotion = result.Cart.CustomerOrderPromotions.FirstOrDefault(p => p.Promotion.PromoCode.EqualsIgnoreCase(parameter.PromotionCode));

            // Both the order promotion and its Promotion must be present to count as applied.
            if (result.CustomerOrderPromotion?.Promotion != null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var orderPromotionCode = result.Cart.OrderPromotionCodes.FirstOrDefault(o => o.Code.EqualsIgnoreCase(parameter.PromotionCode));

            // Removes the code that did not apply so it does not stay attached to the cart.
            if (orderPromotionCode != null)
            {
                result.Cart.OrderPromotionCodes.Remove(orderPromotionCode);
                unitOfWork.GetRepository<OrderPromotionCode>().Delete(orderPromotionCode);
                unitOfWork.Save();
            }

            // PromotionCodePromotion is set by ValidatePromotionCode. When it is null, the generic
            // invalid-code message results.
            var invalidPromotionCodeReason = this.GetInvalidPromotionCodeReason(result.PromotionCodePromotion);

            // Every failure here is reported with SubCode.AlreadyExists. Only the message text
            // differs.
            return this.CreateErrorServiceResult(result, SubCode.AlreadyExists, invalidPromotionCodeReason);
        }

        /// <summary>
        /// Limit rules take precedence over the order-total rule. For example,
        /// "OrderTotal;PromotionLimit" yields the not-available message and "OrderTotal" yields the
        /// order-total message. A missing cache entry, a null promotion or an unknown rule type
        /// falls back to the invalid-code message.
        /// </summary>
        internal string GetInvalidPromotionCodeReason(Promotion promotionCodePromotion)
        {
            if (!this.perRequestCacheManager.Contains(this.InvalidRuleTypeDictionaryKey) || promotionCodePromotion == null)
            {
                return MessageProvider.Current.Promotion_InvalidCode;
            }

            var promotionInvalidRuleTypeDictionary = this.perRequestCacheManager.Get<Dictionary<Guid, string>>(this.InvalidRuleTypeDictionaryKey);

            if (!promotionInvalidRuleTypeDictionary.TryGetValue(promotionCodePromotion.Id, out var ruleTypeString))
            {
                return MessageProvider.Current.Promotion_InvalidCode;
            }

            // The parts are neither trimmed nor compared case-insensitively. So in "OrderTotal;
            // PromotionLimit" the second part is " PromotionLimit" and matches no rule type.
            var ruleTypes = ruleTypeString.Split(new[] { ';' });

            if (ruleTypes.Any(o => o == this.PromotionCustomerLimitRuleType || o == this.PromotionLimitRuleType))
            {
                return MessageProvider.Current.Promotion_Not_Available;
            }

            if (ruleTypes.Any(o => o == this.OrderTotalRuleType))
            {
                return MessageProvider.Current.Promotion_Unavailable_OrderTotal;
            }

            return MessageProvider.Current.Promotion_InvalidCode;
        }
    }
}
