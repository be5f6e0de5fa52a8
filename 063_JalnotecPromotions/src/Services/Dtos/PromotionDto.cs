/*
 * Turns one promotion applied to a customer order into a display-ready record. The constructor
 * fills every property at once from the order promotion and its injected translation, amount and
 * currency services. After that, the properties are plain settable values. Both the add-promotion
 * flow and the promotion-collection flow build their output through this constructor.
 */
using System;
using System.Linq;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Promotions.Services.Dtos
{
    public class PromotionDto
    {
        public PromotionDto(
            CustomerOrderPromotion customerOrderPromotion,
            ICurrencyFormatProvider currencyFormatProvider,
            IPromotionAmountProvider promotionAmountProvider,
            IEntityTranslationService entityTranslationService,
            ICurrency currency)
        {
            this.Id = customerOrderPromotion.Promotion.Id;
            this.PromotionCode = customerOrderPromotion.Promotion.PromoCode;
            // The translated display message wins when the untranslated one is non-blank.
            // Otherwise the translated promotion name is used.
            this.Name = !customerOrderPromotion.Promotion.DisplayMessage.IsBlank()
                ? entityTranslationService.TranslateProperty(customerOrderPromotion.Promotion, o => o.DisplayMessage)
                : entityTranslationService.TranslateProperty(customerOrderPromotion.Promotion, o => o.Name);
            // When the order promotion has no PromotionResult, a null result type is passed
            // through to the amount provider.
            this.Amount = promotionAmountProvider.GetAppliedAmountForCustomerOrderPromotion(customerOrderPromotion, customerOrderPromotion.PromotionResult?.PromotionResultType);
            // All returns true on an empty PromotionResults collection. So a promotion with no
            // results shows the free-product label, just as one whose results are all
            // AddFreeProduct does. Any other mix, such as one AddFreeProduct plus one discount,
            // formats Amount in the cart currency.
            this.AmountDisplay = customerOrderPromotion.Promotion.PromotionResults.All(o => o.PromotionResultType == "AddFreeProduct") ? MessageProvider.Current.Promotion_FreeProduct : currencyFormatProvider.GetString(this.Amount, currency);
            this.OrderLineId = customerOrderPromotion.OrderLineId;
            // Falls back to an empty string so callers never see null here.
            this.PromotionResultType = customerOrderPromotion.PromotionResult?.PromotionResultType ?? string.Empty;
        }

        public Guid Id { get; set; }

        public string PromotionCode { get; set; }

        public string Name { get; set; }

        public decimal Amount { get; set; }

        public string AmountDisplay { get; set; }

        public Guid? OrderLineId { get; set; }
        
        public string PromotionResultType { get; set; }
    }
}
