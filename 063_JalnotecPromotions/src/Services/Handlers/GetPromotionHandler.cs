/*
 * Returns a single promotion applied to a cart, looked up by the CustomerOrderPromotion Id given
 * in the parameter. It loads the cart and returns the cart service's error unchanged on failure.
 * It answers NotFound when no entry matches or the entry has no Promotion. Otherwise it fills a
 * PromotionDto with a translated name and the applied amount, raw and formatted, then passes the
 * result to the next handler.
 */
using System;
using System.Linq;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Translation;
using Jalnotec.Promotions.Services.Results;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Providers;

namespace Jalnotec.Promotions.Services.Handlers
{
    [DependencyName("GetPromotionHandler")]
    public class GetPromotionHandler : HandlerBase<GetPromotionParameter, GetPromotionResult>
    {
		protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IPromotionAmountProvider PromotionProvider;
		protected readonly ICartService CartService;
        protected readonly IEntityTranslationService EntityTranslationService;

        public GetPromotionHandler(ICurrencyFormatProvider currencyFormatProvider, IPromotionAmountProvider promotionProvider, ICartService cartService)
        {
            CurrencyFormatProvider = currencyFormatProvider;
            PromotionProvider = promotionProvider;
			CartService = cartService;
            // The translation service is taken from DependencyLocator when the handler is
            // constructed instead of arriving as a constructor argument.
            EntityTranslationService = DependencyLocator.Current.GetInstance<IEntityTranslationService>();
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetPromotionResult Execute(IUnitOfWork unitOfWork, GetPromotionParameter parameter, GetPromotionResult result)
        {
			GetCartResult getCartResult = CartService.GetCart(new GetCartParameter() { CartId = parameter.CartId });
			if (getCartResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<GetPromotionResult>(result, getCartResult.SubCode, getCartResult.Message);
			}

			var cart = getCartResult.Cart;

            // Matching is on the CustomerOrderPromotion's own Id, while the returned DTO carries
            // the Promotion's Id, so the id passed in and the Id returned need not be equal.
            var customerOrderPromotion = cart.CustomerOrderPromotions.FirstOrDefault(p => p.Id.Equals(parameter.PromotionId));
            if (customerOrderPromotion?.Promotion == null)
            {
                // "Promotion" is inserted into the Not_Found message template.
                return this.CreateErrorServiceResult<GetPromotionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Promotion"));
            }
            string displayMessage = this.EntityTranslationService.TranslateProperty<Data.Entities.Promotion>(customerOrderPromotion.Promotion, o => o.DisplayMessage);
            string name = this.EntityTranslationService.TranslateProperty<Data.Entities.Promotion>(customerOrderPromotion.Promotion, o => o.Name);

            result.Promotion = new PromotionDto()
            {
                Id = customerOrderPromotion.Promotion.Id,
                PromotionCode = customerOrderPromotion.Promotion.PromoCode,
                Name = displayMessage.IsBlank() ? name : displayMessage,
                Amount = PromotionProvider.GetAppliedAmount(customerOrderPromotion),
				AmountDisplay = CurrencyFormatProvider.GetString(PromotionProvider.GetAppliedAmount(customerOrderPromotion), cart.Currency)
            };

            // The populated result continues down the handler chain.
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
