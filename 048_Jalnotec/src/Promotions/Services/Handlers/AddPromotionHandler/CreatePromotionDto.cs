/*
 * Builds the PromotionDto and the user-facing confirmation message for an applied code. It reads
 * result.CustomerOrderPromotion, which in this document is set by ValidateAppliedPromotion, and
 * the cart's currency, then adds one ResultMessage and calls the next handler.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.AddPromotionHandler
{
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("CreatePromotionDto")]
    public sealed class CreatePromotionDto : HandlerBase<AddPromotionParameter, AddPromotionResult>
    {
        private readonly ICurrencyFormatProvider currencyFormatProvider;

        private readonly IPromotionAmountProvider promotionAmountProvider;

        private readonly IEntityTranslationService entityTranslationService;

        private readonly ITranslationLocalizer translationLocalizer;

        public CreatePromotionDto(
            ICurrencyFormatProvider currencyFormatProvider,
            IPromotionAmountProvider promotionAmountProvider,
            IEntityTranslationService entityTranslationService,
            ITranslationLocalizer translationLocalizer)
        {
            this.currencyFormatProvider = currencyFormatProvider;
            this.promotionAmountProvider = promotionAmountProvider;
            this.entityTranslationService = entityTranslationService;
            this.translationLocalizer = translationLocalizer;
        }

        public override int Order
        {
            get { return 900; }
        }

        public override AddPromotionResult Execute(
            IUnitOfWork unitOfWork,
            AddPromotionParameter parameter,
            AddPromotionResult result)
        {
            result.Promotion = new PromotionDto(
                result.CustomerOrderPromotion,
                this.currencyFormatProvider,
                this.promotionAmountProvider,
                this.entityTranslationService,
                result.Cart.Currency);

            var translation = this.entityTranslationService.TranslateProperty<Promotion>(
                result.CustomerOrderPromotion.Promotion,
                o => o.DisplayMessage);

            // When the translated DisplayMessage is blank, the DTO name came from Name, so the
            // localized "Applied" label is appended; a display message is shown as it is. For
            // example, Name "Summer" with no display message gives "Summer Applied" if the label
            // translates to that.
            var message = result.Promotion.Name + (translation.IsBlank() ? " " + this.translationLocalizer.TranslateLabel("Applied") : string.Empty);

            if (!result.CustomerOrderPromotion.Promotion.IsLive)
            {
                // For a promotion that is not live yet, a period is added only if the message
                // lacks one, followed by a space and the not-live notice. For example, "Summer
                // Applied" becomes "Summer Applied." plus that notice.
                message += (message.EndsWith(".") ? string.Empty : ".") + " " + MessageProvider.Current.Promotion_Is_Not_Live_Yet;
            }

            result.Messages.Add(new ResultMessage { Message = message });

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
