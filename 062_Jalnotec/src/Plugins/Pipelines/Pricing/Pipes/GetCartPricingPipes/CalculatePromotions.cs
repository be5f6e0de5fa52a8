/*
 * Applies promotions to the cart in place during cart pricing, except for carts whose Type is
 * "Quote" or "Job". In every case it points the result at the parameter's cart.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Pipelines.PromotionEngine;
using Jalnotec.Core.Plugins.PromotionEngine;

namespace Jalnotec.Plugins.Pipelines.Pricing.Pipes.GetCartPricingPipes
{
    public sealed class CalculatePromotions : IPipe<GetCartPricingParameter, GetCartPricingResult>
    {
        /// <summary>
        /// Lazy, so the promotion engine is created only when a cart that needs promotions arrives.
        /// </summary>
        private readonly Lazy<IPromotionEngine> promotionEngine;

        public CalculatePromotions(Lazy<IPromotionEngine> promotionEngine)
        {
            this.promotionEngine = promotionEngine;
        }

        public int Order
        {
            get
            {
                return 300;
            }
        }

        public GetCartPricingResult Execute(IUnitOfWork unitOfWork, GetCartPricingParameter parameter, GetCartPricingResult result)
        {
            switch (parameter.Cart.Type)
            {
                // Matching is exact and case-sensitive, so a Type of "quote" would still get
                // promotions.
                case "Quote":
                case "Job":
                    break;

                default:
                    this.promotionEngine.Value.ApplyPromotions(parameter.Cart);
                    break;
            }

            result.Cart = parameter.Cart;
            return result;
        }
    }
}
