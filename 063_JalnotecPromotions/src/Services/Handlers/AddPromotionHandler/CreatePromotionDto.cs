/*
 * Builds the outgoing promotion record and the user-facing confirmation message for an added code.
 * It needs result.CustomerOrderPromotion, which ValidateAppliedPromotion sets, and result.Cart.
 * The message is the DTO name, plus a localized "Applied" label when there is no translated
 * display message, plus a not-live notice when the promotion is not live.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.AddPromotionHandler
{
    [DependencyName(nameof(CreatePromotionDto))]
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

        public override int Order => 900;

        public override AddPromotionResult Execute(IUnitOfWork unitOfWork, AddPromotionParameter parameter, AddPromotionResult result)
        {
            // Uses the same constructor as the collection flow, so a single added promotion and
            // the listed promotions are formatted the same way.
            result.Promotion = new PromotionDto(
                result.CustomerOrderPromotion,
                this.currencyFormatProvider,
                this.promotionAmountProvider,
                this.entityTranslationService,
                result.Cart.Currency);

            var translatedPromotionMessage = this.entityTranslationService.TranslateProperty(result.CustomerOrderPromotion.Promotion, o => o.DisplayMessage);

            // With no translated display message, the DTO name comes from the promotion name. For
            // example, "Spring Sale" becomes "Spring Sale Applied", using the localized label. A
            // display message is shown as it stands.
            var message = result.Promotion.Name + (translatedPromotionMessage.IsBlank() ? " " + this.translationLocalizer.TranslateLabel("Applied") : string.Empty);

            if (!result.CustomerOrderPromotion.Promotion.IsLive)
            {
                // A period is added only when the message lacks one. "Spring Sale Applied" becomes
                // "Spring Sale Applied." followed by a space and the not-live text, while "Save
                // 10%." gets only the space and the text.
                message += (message.EndsWith(".") ? string.Empty : ".") + " " + MessageProvider.Current.Promotion_Is_Not_Live_Yet;
            }

            result.Messages.Add(new ResultMessage { Message = message });

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
