/*
 * In the promotion-collection handler chain, turns every promotion applied to the cart into a
 * display record, formatted in the cart's currency. It relies on result.Cart being set before it
 * runs, and it hands the finished list to the next handler.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.GetPromotionCollectionHandler
{
    [DependencyName(nameof(CreatePromotionDtos))]
    public sealed class CreatePromotionDtos : HandlerBase<GetPromotionCollectionParameter, GetPromotionCollectionResult>
    {
        private readonly ICurrencyFormatProvider currencyFormatProvider;
        private readonly IPromotionAmountProvider promotionProvider;
        private readonly IEntityTranslationService entityTranslationService;

        public CreatePromotionDtos(
            ICurrencyFormatProvider currencyFormatProvider,
            IPromotionAmountProvider promotionProvider,
            IEntityTranslationService entityTranslationService)
        {
            this.currencyFormatProvider = currencyFormatProvider;
            this.promotionProvider = promotionProvider;
            this.entityTranslationService = entityTranslationService;
        }

        public override int Order => 600;

        public override GetPromotionCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetPromotionCollectionParameter parameter,
            GetPromotionCollectionResult result)
        {
            // An empty CustomerOrderPromotions collection gives an empty list, not null. Each
            // record is built through the shared PromotionDto constructor.
            result.Promotions = result.Cart.CustomerOrderPromotions
                .Select(o => new PromotionDto(o, this.currencyFormatProvider, this.promotionProvider, this.entityTranslationService, result.Cart.Currency))
                .ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
