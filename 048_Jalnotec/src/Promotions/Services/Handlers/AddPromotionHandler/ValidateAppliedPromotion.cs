/*
 * Confirms that an entered code produced a promotion on the cart. When a matching
 * CustomerOrderPromotion exists, it is stored on the result and the chain continues. Otherwise the
 * code is taken off the order and the handler returns an error. The error's reason comes from
 * GetInvalidPromotionCodeReason, which reads the failing rule types that a per-request cache
 * records for each promotion id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.AddPromotionHandler
{
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("ValidateAppliedPromotion")]
    public sealed class ValidateAppliedPromotion : HandlerBase<AddPromotionParameter, AddPromotionResult>
    {
        private readonly IPerRequestCacheManager perRequestCache;

        public ValidateAppliedPromotion(IPerRequestCacheManager perRequestCacheManager)
        {
            perRequestCache = perRequestCacheManager;
        }

        private string InvalidRuleTypeDictionaryKey
        {
            get { return "Promotion_InvalidRuleTypes"; }
        }

        private string PromotionCustomerLimitRuleType
        {
            get { return "PromotionCustomerLimit"; }
        }

        private string PromotionLimitRuleType
        {
            get { return "PromotionLimit"; }
        }

        private string OrderTotalRuleType
        {
            get { return "OrderTotal"; }
        }

        public override int Order
        {
            get { return 800; }
        }

        public override AddPromotionResult Execute(
            IUnitOfWork unitOfWork,
            AddPromotionParameter parameter,
            AddPromotionResult result)
        {
            // A match whose Promotion is null counts as no match and falls through to the error
            // path.
            result.CustomerOrderPromotion = result.Cart.CustomerOrderPromotions.FirstOrDefault(p => p.Promotion.PromoCode.EqualsIgnoreCase(parameter.PromotionCode));

            if (result.CustomerOrderPromotion?.Promotion != null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A code that yields no promotion is removed from the cart's collection, deleted
            // through the repository and saved, so the error response does not leave the code
            // stored on the order.
            OrderPromotionCode orderPromotionCode = result.Cart.OrderPromotionCodes.FirstOrDefault(o => o.Code.EqualsIgnoreCase(parameter.PromotionCode));
            if (orderPromotionCode != null)
            {
                result.Cart.OrderPromotionCodes.Remove(orderPromotionCode);

                IRepository<OrderPromotionCode> orderPromotionCodeRepository = unitOfWork.GetRepository<OrderPromotionCode>();
                orderPromotionCodeRepository.Delete(orderPromotionCode);

                unitOfWork.Save();
            }

            string invalidPromotionCodeReason = this.GetInvalidPromotionCodeReason(result.PromotionCodePromotion);

            // The chain stops here; NextHandler is not called.
            return this.CreateErrorServiceResult(result, SubCode.PromotionCodeIsInvalid, invalidPromotionCodeReason);
        }

        /// <summary>
        /// Any missing piece (no cache entry, a null promotion, or no entry for its id) falls back
        /// to the generic invalid-code text.
        /// </summary>
        internal string GetInvalidPromotionCodeReason(Promotion promotionCodePromotion)
        {
            if (!this.perRequestCache.Contains(this.InvalidRuleTypeDictionaryKey) || promotionCodePromotion == null)
            {
                return MessageProvider.Current.Promotion_InvalidCode;
            }

            string invalidRuleTypes;
            if (!this.perRequestCache.Get<Dictionary<Guid, string>>(this.InvalidRuleTypeDictionaryKey).TryGetValue(
                promotionCodePromotion.Id,
                out invalidRuleTypes))
            {
                return MessageProvider.Current.Promotion_InvalidCode;
            }

            // Rule types are separated by semicolons and compared exactly, and the limit rules
            // outrank the order-total rule. For example, "OrderTotal;PromotionLimit" gives the
            // not-available message, "OrderTotal" alone gives the order-total message, and any
            // other list gives the generic one.
            string[] ruleTypes = invalidRuleTypes.Split(';');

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
