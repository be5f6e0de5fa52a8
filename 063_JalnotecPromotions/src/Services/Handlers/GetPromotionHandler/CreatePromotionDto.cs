/*
 * Builds the single PromotionDto for a get-promotion request from the cart that an earlier handler
 * placed on the result. It finds the order's promotion entry whose own Id equals the requested
 * PromotionId. It returns NotFound if there is no such entry, or if the entry has no linked
 * Promotion. Otherwise it wraps the entry in a DTO and continues the chain. The DTO is given the
 * cart's currency along with the injected currency-format, amount and translation services.
 */
using System.Linq;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.GetPromotionHandler
{
  [DependencyName(nameof (CreatePromotionDto))]
  public sealed class CreatePromotionDto : HandlerBase<GetPromotionParameter, GetPromotionResult>
  {
    /// <summary>
    /// The injected services are not used here; they are handed to the PromotionDto constructor.
    /// </summary>
    private ICurrencyFormatProvider currencyFormatProvider;
    private IPromotionAmountProvider promotionAmountProvider;
    private IEntityTranslationService entityTranslationService;

    public CreatePromotionDto(ICurrencyFormatProvider currencyFormatProvider, IPromotionAmountProvider promotionProvider, IEntityTranslationService entityTranslationService)
    {
      this.currencyFormatProvider = currencyFormatProvider;
      this.promotionAmountProvider = promotionProvider;
      this.entityTranslationService = entityTranslationService;
    }

    /// <summary>
    /// 600 puts this after the GetCart handler (500) that fills result.Cart, which this handler
    /// reads without a null check.
    /// </summary>
    public override int Order => 600;

    public override GetPromotionResult Execute(IUnitOfWork unitOfWork, GetPromotionParameter parameter, GetPromotionResult result)
    {
      // The match is on the CustomerOrderPromotion's Id, not on its PromotionId, so callers must
      // pass the id of the order's promotion entry.
      CustomerOrderPromotion customerOrderPromotion = result.Cart.CustomerOrderPromotions.FirstOrDefault(o => o.Id.Equals(parameter.PromotionId));
      // Both a missing entry and an entry whose Promotion navigation is null give the same
      // NotFound error.
      if (customerOrderPromotion?.Promotion == null)
        return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Promotion"));
      // The DTO is given the cart's currency so that the amounts it shows use the order's
      // currency.
      result.Promotion = new PromotionDto(customerOrderPromotion, this.currencyFormatProvider, this.promotionAmountProvider, this.entityTranslationService, result.Cart.Currency);
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
