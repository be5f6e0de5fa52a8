/*
 * Applies a promotion code to a cart as one handler in a chain. It loads the cart, rejects codes
 * that are already applied or that the promotion engine does not match to a valid promotion, then
 * either attaches a matching active gift card or records the code on the order. It then reruns the
 * promotion engine and saves. If the engine produced no promotion for the code, it removes the
 * recorded code and returns an error chosen from rule-failure data held in the per-request cache.
 * On success it fills a PromotionDto with the translated name and the applied and formatted
 * amounts, then passes control to the next handler.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Translation;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

using Jalnotec.Core.Providers;
using Jalnotec.Common.Providers;

namespace Jalnotec.Promotions.Services.Handlers
{
    [DependencyName("AddPromotionHandler")]
    public class AddPromotionHandler : HandlerBase<AddPromotionParameter, AddPromotionResult>
    {
		protected readonly ICartService CartService;
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IEntityTranslationService EntityTranslationService;
        protected readonly IPromotionEngine PromotionEngine;
        protected readonly IPromotionAmountProvider PromotionAmountProvider;
        protected readonly ITranslationLocalizer TranslationLocalizer;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        /// <summary>
        /// Per-request cache key for a dictionary that maps a promotion Id to a semicolon-separated
        /// list of failed rule types; GetInvalidPromotionCodeReason reads it.
        /// </summary>
        protected virtual string InvalidRuleTypeDictionaryKey
        {
            get { return "Promotion_InvalidRuleTypes"; }
        }

        protected virtual string PromotionCustomerLimitRuleType
        {
            get { return "PromotionCustomerLimit"; }
        }

        protected virtual string PromotionLimitRuleType
        {
            get { return "PromotionCustomerLimit"; }
        }

        protected virtual string OrderTotalRuleType
        {
            get { return "OrderTotal"; }
        }


		public AddPromotionHandler(IPromotionEngine promotionEngine, ICurrencyFormatProvider currencyFormatProvider, IPromotionAmountProvider promotionAmountProvider, ICartService cartService, IEntityTranslationService entityTranslationService, ITranslationLocalizer translationLocalizer, IPerRequestCacheManager perRequestCacheManager)
        {
            PromotionEngine = promotionEngine;
            CurrencyFormatProvider = currencyFormatProvider;
            PromotionAmountProvider = promotionAmountProvider;
			CartService = cartService;
            EntityTranslationService = entityTranslationService;
            TranslationLocalizer = translationLocalizer;
            PerRequestCacheManager = perRequestCacheManager;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override AddPromotionResult Execute(IUnitOfWork unitOfWork, AddPromotionParameter parameter, AddPromotionResult result)
        {
			// The cart is resolved by CartId through the cart service, and any non-success result
			// is passed back with its SubCode and message unchanged.
			GetCartResult getCartResult = CartService.GetCart(new GetCartParameter() { CartId = parameter.CartId });
			if (getCartResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<AddPromotionResult>(result, getCartResult.SubCode, getCartResult.Message);
			}

            CustomerOrder cart = getCartResult.Cart;

            // Case-insensitive match against codes that already yield a promotion on the cart, so
            // reapplying a code returns Promotion_AlreadyApplied instead of adding it twice.
            if (cart.CustomerOrderPromotions.Any(p => p.Promotion.PromoCode.EqualsIgnoreCase(parameter.PromotionCode)))
            {
                return this.CreateErrorServiceResult<AddPromotionResult>(result, SubCode.Promotion_InvalidCode, MessageProvider.Current.Promotion_AlreadyApplied);
            }

            // This check runs before the gift card lookup, so a code must resolve to a valid
            // promotion to reach either branch below.
            Promotion promotionCodePromotion = PromotionEngine.GetValidPromotionForPromotionCode(parameter.PromotionCode);

            if (promotionCodePromotion == null)
            {
                return this.CreateErrorServiceResult<AddPromotionResult>(result, SubCode.Promotion_InvalidCode, MessageProvider.Current.Promotion_InvalidCode);
            }

            // Gift card numbers and promotion codes arrive in the same field and are matched
            // case-insensitively.
            GiftCard giftCard = unitOfWork.GetRepository<GiftCard>().GetTable()
                .FirstOrDefault(c => c.GiftCardNumber.Equals(parameter.PromotionCode, StringComparison.OrdinalIgnoreCase));

            if (giftCard != null)
            {
                // A card is attached only if it has a positive balance, is active, and has either
                // no expiry or an expiry after today. In the gift card branch no
                // OrderPromotionCode is recorded, whether or not the card qualifies.
                if (giftCard.Amount > 0 && giftCard.IsActive && (giftCard.ExpiresOn ?? DateTimeOffset.MaxValue) > DateTime.Today)
                {
                    cart.GiftCards.Add(giftCard);
                }
            }
            else
            {
                var orderPromotionCode = new OrderPromotionCode()
                {
                    Code = parameter.PromotionCode
                };
                this.AddPromotionCode(unitOfWork, cart, orderPromotionCode);
            }

            // Runs the engine on the changed cart so that CustomerOrderPromotions reflects the new
            // code before the save.
            PromotionEngine.ApplyPromotions(cart);
            unitOfWork.Save();


            // A code counts as applied only if the engine produced a promotion carrying it; being
            // listed in OrderPromotionCodes is not enough.
            CustomerOrderPromotion customerOrderPromotion = cart.CustomerOrderPromotions.FirstOrDefault(p => p.Promotion.PromoCode.EqualsIgnoreCase(parameter.PromotionCode));
            if (customerOrderPromotion?.Promotion == null)
            {
                // Removes the code that AddPromotionCode recorded, from both the order's
                // collection and the repository, and saves again, so a rejected code does not stay
                // on the order.
                var orderPromotionCode = cart.OrderPromotionCodes.FirstOrDefault(o => o.Code.EqualsIgnoreCase(parameter.PromotionCode));
                if (orderPromotionCode != null)
                {
                    cart.OrderPromotionCodes.Remove(orderPromotionCode);
                    unitOfWork.GetRepository<OrderPromotionCode>().Delete(orderPromotionCode);
                    unitOfWork.Save();
                }

                string invalidPromotionCodeReason = this.GetInvalidPromotionCodeReason(promotionCodePromotion);
                return this.CreateErrorServiceResult<AddPromotionResult>(result, SubCode.Promotion_InvalidCode, invalidPromotionCodeReason);
            }

            string displayMessage = this.EntityTranslationService.TranslateProperty<Promotion>(customerOrderPromotion.Promotion, o => o.DisplayMessage);
            string name = this.EntityTranslationService.TranslateProperty<Promotion>(customerOrderPromotion.Promotion, o => o.Name);
            result.Promotion = new PromotionDto()
            {
                Id = customerOrderPromotion.Promotion.Id,
                PromotionCode = customerOrderPromotion.Promotion.PromoCode,
                Name = displayMessage.IsBlank() ? name : displayMessage,
                Amount = this.PromotionAmountProvider.GetAppliedAmount(customerOrderPromotion)
            };
            result.Promotion.AmountDisplay = this.CurrencyFormatProvider.GetString(result.Promotion.Amount, cart.Currency);
            // When a display message exists, it is followed by a trailing space. Otherwise the
            // localized "Applied" label is appended to the name, as in "Spring Sale Applied".
            result.Messages.Add(new ResultMessage()
            {
                Message = result.Promotion.Name + " " + (displayMessage.IsBlank() ? this.TranslationLocalizer.TranslateLabel("Applied") : string.Empty)
            });

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns without change if the engine already finds the code among the order's codes.
        /// When the website disallows multiple promotions, every existing code is deleted and saved
        /// first, so the new code replaces them. Finally the code is linked to the order, inserted,
        /// and the order is flagged so that promotions, shipping and tax are recalculated.
        /// </summary>
        protected virtual void AddPromotionCode(IUnitOfWork unitOfWork, CustomerOrder customerOrder, OrderPromotionCode orderPromotionCode)
        {
            if (this.PromotionEngine.ListContainsPromotionCode(customerOrder.OrderPromotionCodes.Select(o => o.Code), orderPromotionCode.Code))
            {
                return;
            }

            IRepository<OrderPromotionCode> repository = unitOfWork.GetRepository<OrderPromotionCode>();

            if (!SiteContext.Current.WebsiteDto.AllowMultiplePromotions)
            {
                // Iterates over a snapshot taken by ToList rather than over the live collection.
                foreach (OrderPromotionCode customerOrderPromotionCode in customerOrder.OrderPromotionCodes.ToList())
                {
                    repository.Delete(customerOrderPromotionCode);
                }

                unitOfWork.Save();
            }

            orderPromotionCode.CustomerOrder = customerOrder;
            customerOrder.OrderPromotionCodes.Add(orderPromotionCode);
            repository.Insert(orderPromotionCode);
            customerOrder.RecalculatePromotions = true;
            customerOrder.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
            customerOrder.RecalculateTax = true;
        }

        /// <summary>
        /// Chooses the error message for a code that matched a promotion but was not applied. It
        /// splits the cached entry for the promotion Id on ';' and checks the rule types in
        /// priority order. A customer-limit rule gives Promotion_Not_Available; failing that, an
        /// OrderTotal rule gives Promotion_Unavailable_OrderTotal. For example,
        /// "OrderTotal;PromotionCustomerLimit" yields Promotion_Not_Available. A missing cache
        /// entry, a null promotion or an absent Id falls back to Promotion_InvalidCode.
        /// </summary>
        protected virtual string GetInvalidPromotionCodeReason(Promotion promotionCodePromotion)
        {
            if (!this.PerRequestCacheManager.Contains(this.InvalidRuleTypeDictionaryKey) || promotionCodePromotion == null)
                return MessageProvider.Current.Promotion_InvalidCode;

            Dictionary<Guid, string> dictionary = this.PerRequestCacheManager.Get<Dictionary<Guid, string>>(this.InvalidRuleTypeDictionaryKey);
            if (!dictionary.ContainsKey(promotionCodePromotion.Id))
                return MessageProvider.Current.Promotion_InvalidCode;

            string[] strArray = dictionary[promotionCodePromotion.Id].Split(';');
            if (((IEnumerable<string>)strArray).Any<string>((Func<string, bool>)(o =>
            {
                if (!(o == PromotionCustomerLimitRuleType))
                    return o == PromotionLimitRuleType;
                return true;
            })))
                return MessageProvider.Current.Promotion_Not_Available;
            if (((IEnumerable<string>)strArray).Any<string>((Func<string, bool>)(o => o == OrderTotalRuleType)))
                return MessageProvider.Current.Promotion_Unavailable_OrderTotal;
            return MessageProvider.Current.Promotion_InvalidCode;
        }
    }
}
