/*
 * Flattens one CustomerOrderPromotion into display values: the constructor copies the promotion's
 * id and code, picks a translated name, asks the amount provider for the applied amount, formats
 * that amount in the given currency, and records the order line and result type. All values are
 * computed once, at construction.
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
        public PromotionDto(CustomerOrderPromotion customerOrderPromotion, ICurrencyFormatProvider currencyFormatProvider, IPromotionAmountProvider promotionAmountProvider, IEntityTranslationService entityTranslationService, ICurrency currency)
        {
            this.Id = customerOrderPromotion.Promotion.Id;
            this.PromotionCode = customerOrderPromotion.Promotion.PromoCode;
            // A non-blank DisplayMessage takes priority over Name, and in both cases the
            // translated property is used, not the raw field.
            this.Name = !customerOrderPromotion.Promotion.DisplayMessage.IsBlank()
                ? entityTranslationService.TranslateProperty<Promotion>(customerOrderPromotion.Promotion, o => o.DisplayMessage)
                : entityTranslationService.TranslateProperty<Promotion>(customerOrderPromotion.Promotion, o => o.Name);
            this.Amount = promotionAmountProvider.GetAppliedAmountForCustomerOrderPromotion(customerOrderPromotion, customerOrderPromotion.PromotionResult?.PromotionResultType);
            // All returns true for an empty PromotionResults, so a promotion with no results also
            // shows the free-product text. A promotion with a free-product result and a discount
            // result gets the formatted Amount.
            this.AmountDisplay = customerOrderPromotion.Promotion.PromotionResults.All(o => o.PromotionResultType == "AddFreeProduct") ? MessageProvider.Current.Promotion_FreeProduct : currencyFormatProvider.GetString(this.Amount, currency);
            this.OrderLineId = customerOrderPromotion.OrderLineId;
            // This is an empty string, not null, when the order promotion has no result.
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
