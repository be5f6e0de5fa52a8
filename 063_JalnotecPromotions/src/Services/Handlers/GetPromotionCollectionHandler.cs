/*
 * Lists every promotion currently applied to a cart. It loads the cart by id and returns the cart
 * service's error unchanged on failure. Otherwise it maps each CustomerOrderPromotion to a
 * PromotionDto with a translated name, the applied amount, display text, order line and result
 * type, then passes the result on to the next handler.
 */
using System.Linq;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Translation;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using Jalnotec.Core.Providers;

namespace Jalnotec.Promotions.Services.Handlers
{
    [DependencyName("GetPromotionCollectionHandler")]
    public class GetPromotionCollectionHandler : HandlerBase<GetPromotionCollectionParameter, GetPromotionCollectionResult>
    {
		protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IPromotionAmountProvider PromotionProvider;
		protected readonly ICartService CartService;
        protected readonly IEntityTranslationService EntityTranslationService;
		public GetPromotionCollectionHandler(ICurrencyFormatProvider currencyFormatProvider, IPromotionAmountProvider promotionProvider, ICartService cartService, IEntityTranslationService entityTranslationService)
        {
            CurrencyFormatProvider = currencyFormatProvider;
            PromotionProvider = promotionProvider;
			CartService = cartService;
            EntityTranslationService = entityTranslationService;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetPromotionCollectionResult Execute(IUnitOfWork unitOfWork, GetPromotionCollectionParameter parameter, GetPromotionCollectionResult result)
        {
			GetCartResult getCartResult = CartService.GetCart(new GetCartParameter() { CartId = parameter.CartId });
			if (getCartResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<GetPromotionCollectionResult>(result, getCartResult.SubCode, getCartResult.Message);
			}

			var cart = getCartResult.Cart;

            // ToList materializes the mapping here, so the translation and amount lookups run once
            // per promotion at this point, not when the result is read later.
            result.Promotions = cart.CustomerOrderPromotions.Select(p =>
            {
                string displayMessage = EntityTranslationService.TranslateProperty<Data.Entities.Promotion>(p.Promotion, o => o.DisplayMessage);
                string name = EntityTranslationService.TranslateProperty<Data.Entities.Promotion>(p.Promotion, o => o.Name);
                // The name prefers a non-blank display message. AmountDisplay shows the
                // free-product message when every result of the promotion is AddFreeProduct,
                // which, because All is true on an empty sequence, also covers a promotion with no
                // results. Otherwise it shows the applied amount formatted in the cart currency.
                // PromotionResultType takes the first result's type, or null when there are none.
                // Id here is PromotionId, not the CustomerOrderPromotion's own Id.
                return new PromotionDto()
                {
                    Id = p.PromotionId,
                    PromotionCode = p.Promotion.PromoCode,
                    Name = displayMessage.IsBlank() ? name : displayMessage,
                    Amount = PromotionProvider.GetAppliedAmount(p),
                    AmountDisplay = p.Promotion.PromotionResults.All(x => x.PromotionResultType == "AddFreeProduct") ? MessageProvider.Current.Promotion_FreeProduct : CurrencyFormatProvider.GetString(PromotionProvider.GetAppliedAmount(p), cart.Currency),
                    OrderLineId = p.OrderLineId,
                    PromotionResultType = p.Promotion.PromotionResults.FirstOrDefault()?.PromotionResultType
                };
            }).ToList();

            // The populated result is handed to the next handler in the chain, which may add to it
            // further.
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
